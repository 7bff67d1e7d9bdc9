using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    /// <summary>
    /// Unit of measure, synchronized from the server. Only the units with UsoEstocaje are offered
    /// for a product's stock.
    /// </summary>
    public class UnidadesMedida : BaseItemNubbix
    {
        /// <summary>
        /// Setters raise OnPropertyChanged on every assignment, equal value or not.
        /// </summary>
        private string _nombre;
        private string _abreviatura;
        private string _sistemaMedida;
        private bool? _usoEstocaje;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged(nameof(Nombre)); }
        }

        public string Abreviatura
        {
            get { return _abreviatura; }
            set { _abreviatura = value; OnPropertyChanged(nameof(Abreviatura)); }
        }

        public string SistemaMedida
        {
            get { return _sistemaMedida; }
            set { _sistemaMedida = value; OnPropertyChanged(nameof(SistemaMedida)); }
        }

        /// <summary>
        /// Three states: true, false or null. A filter that tests for true leaves out both false
        /// and null.
        /// </summary>
        public bool? UsoEstocaje
        {
            get { return _usoEstocaje; }
            set { _usoEstocaje = value; OnPropertyChanged(nameof(UsoEstocaje)); }
        }
    }
}
