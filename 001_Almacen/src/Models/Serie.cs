using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    /// <summary>
    /// Purchase series, synchronized from the server. ImpuestosInclidos tells whether the prices of
    /// its documents include taxes.
    /// </summary>
    public class Serie : BaseItemNubbix
    {
        private string _nombre;
        private string _numero;
        private string _cIF;
        /// <summary>
        /// Three states: true, false or null. Code that reads it must pick what null means, since a
        /// test for true treats null like false.
        /// </summary>
        private bool? _impuestosInclidos;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged(nameof(Nombre)); }
        }

        public string Numero
        {
            get { return _numero; }
            set { _numero = value; OnPropertyChanged(nameof(Numero)); }
        }

        public string CIF
        {
            get { return _cIF; }
            set { _cIF = value; OnPropertyChanged(nameof(CIF)); }
        }

        public bool? ImpuestosInclidos
        {
            get { return _impuestosInclidos; }
            set { _impuestosInclidos = value; OnPropertyChanged(nameof(ImpuestosInclidos)); }
        }
    }
}
