/*
 * Product family row with a single description that raises a change notification when set.
 */
using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    public class FamiliaProducto : BaseItemQuatera
    {
        private string _descripcion;

        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; OnPropertyChanged(nameof(Descripcion)); }
        }
    }
}
