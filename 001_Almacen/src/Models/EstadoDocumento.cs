/*
 * Document status row holding only a name; purchase and entry headers point to it through their
 * status id.
 */
using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    public class EstadoDocumento : BaseItemQuatera
    {
        string nombre;
        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; OnPropertyChanged(nameof(Nombre)); }
        }
    }
}
