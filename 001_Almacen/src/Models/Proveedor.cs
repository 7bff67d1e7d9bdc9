using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    /// <summary>
    /// Supplier account, synchronized from the server or created on the device and sent to it.
    /// </summary>
    public class Proveedor : BaseItemNubbix
    {
        /// <summary>
        /// Every setter raises OnPropertyChanged with its own name, even when the value is
        /// unchanged, so bindings to these properties refresh on each assignment.
        /// </summary>
        private string _codigo;
        private string _nombre;
        private string _nombreFiscal;
        private string _nif;

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; OnPropertyChanged(nameof(Codigo)); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged(nameof(Nombre)); }
        }

        public string NombreFiscal
        {
            get { return _nombreFiscal; }
            set { _nombreFiscal = value; OnPropertyChanged(nameof(NombreFiscal)); }
        }

        public string Nif
        {
            get { return _nif; }
            set { _nif = value; OnPropertyChanged(nameof(Nif)); }
        }
    }
}
