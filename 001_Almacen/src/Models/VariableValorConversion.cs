using Almacen.Models.Interface;
using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    /// <summary>
    /// A variable of a conversion formula with its value, kept with the document line that uses
    /// it.
    /// </summary>
    public class VariableValorConversion : BaseItemNubbix, IVariableValorConversion
    {
        private string _nombre;
        private string _valor;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged(nameof(Nombre)); }
        }

        public string Valor
        {
            get { return _valor; }
            set { _valor = value; OnPropertyChanged(nameof(Valor)); }
        }
    }
}
