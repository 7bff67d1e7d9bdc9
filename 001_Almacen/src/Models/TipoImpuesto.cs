using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    /// <summary>
    /// Tax type, synchronized from the server; the percentages are the tax and the surcharge rates
    /// a document line takes.
    /// </summary>
    public class TipoImpuesto : BaseItemNubbix
    {
        private string _nombre;
        private decimal _porcentajeImpuesto;
        private decimal _porcentajeRecargo;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged(nameof(Nombre)); }
        }

        public decimal PorcentajeImpuesto
        {
            get { return _porcentajeImpuesto; }
            set { _porcentajeImpuesto = value; OnPropertyChanged(nameof(PorcentajeImpuesto)); }
        }

        public decimal PorcentajeRecargo
        {
            get { return _porcentajeRecargo; }
            set { _porcentajeRecargo = value; OnPropertyChanged(nameof(PorcentajeRecargo)); }
        }
    }
}
