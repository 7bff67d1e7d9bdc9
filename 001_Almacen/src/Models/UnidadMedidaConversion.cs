using Almacen.Models.Interface;
using Rendara.XamarinSqliteBase.Model;
using SQLiteNetExtensions.Attributes;

namespace Almacen.Models
{
    /// <summary>
    /// Conversion between two units of measure, synchronized from the server: by Factor, or by
    /// the formulas when TieneFormulaConversion is true. The units are read with the record.
    /// </summary>
    public class UnidadMedidaConversion : BaseItemNubbix, IUnidadMedidaConversion
    {
        private int _idUnidadMedidaOrigen;
        private int _idUnidadMedidaDestino;
        private decimal _factor;
        private string _nombre;
        private bool? _tieneFormulaConversion;
        private string _formulaConversion;
        private string _formulaConversionInversa;
        private UnidadesMedida _unidadMedidaOrigen;
        private UnidadesMedida _unidadMedidaDestino;

        /// <summary>
        /// SQLiteNetExtensions links this id to UnidadMedidaOrigen. The relation below names this
        /// property by string, so renaming it without updating that string stops the unit from
        /// loading.
        /// </summary>
        [ForeignKey(typeof(UnidadesMedida))]
        public int IdUnidadMedidaOrigen
        {
            get { return _idUnidadMedidaOrigen; }
            set { _idUnidadMedidaOrigen = value; OnPropertyChanged(nameof(IdUnidadMedidaOrigen)); }
        }

        [ForeignKey(typeof(UnidadesMedida))]
        public int IdUnidadMedidaDestino
        {
            get { return _idUnidadMedidaDestino; }
            set { _idUnidadMedidaDestino = value; OnPropertyChanged(nameof(IdUnidadMedidaDestino)); }
        }

        public decimal Factor
        {
            get { return _factor; }
            set { _factor = value; OnPropertyChanged(nameof(Factor)); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged(nameof(Nombre)); }
        }

        public bool? TieneFormulaConversion
        {
            get { return _tieneFormulaConversion; }
            set { _tieneFormulaConversion = value; OnPropertyChanged(nameof(TieneFormulaConversion)); }
        }

        public string FormulaConversion
        {
            get { return _formulaConversion; }
            set { _formulaConversion = value; OnPropertyChanged(nameof(FormulaConversion)); }
        }

        public string FormulaConversionInversa
        {
            get { return _formulaConversionInversa; }
            set { _formulaConversionInversa = value; OnPropertyChanged(nameof(FormulaConversionInversa)); }
        }

        /// <summary>
        /// CascadeRead only: the unit is filled when the record is read with children, but it is
        /// not written when the record is saved. A change of unit must be made through
        /// IdUnidadMedidaOrigen.
        /// </summary>
        [OneToOne("IdUnidadMedidaOrigen", CascadeOperations = CascadeOperation.CascadeRead)]
        public UnidadesMedida UnidadMedidaOrigen
        {
            get { return _unidadMedidaOrigen; }
            set { _unidadMedidaOrigen = value; OnPropertyChanged(nameof(UnidadMedidaOrigen)); }
        }

        /// <summary>
        /// Same rule as UnidadMedidaOrigen, keyed by IdUnidadMedidaDestino.
        /// </summary>
        [OneToOne("IdUnidadMedidaDestino", CascadeOperations = CascadeOperation.CascadeRead)]
        public UnidadesMedida UnidadMedidaDestino
        {
            get { return _unidadMedidaDestino; }
            set { _unidadMedidaDestino = value; OnPropertyChanged(nameof(UnidadMedidaDestino)); }
        }
    }
}
