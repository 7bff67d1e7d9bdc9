using Rendara.StandardEntitiesBase;

namespace Almacen.Models.Interface
{
    /// <summary>
    /// Conversion from an origin unit to a destination unit. When TieneFormulaConversion is true
    /// the formulas apply; otherwise Factor applies.
    /// </summary>
    public interface IUnidadMedidaConversion : IEntidadDominioBaseConId
    {
        /// <summary>
        /// Unidad de medida origen
        /// </summary>
        int IdUnidadMedidaOrigen { get; set; }

        /// <summary>
        /// Unidad de medida destino
        /// </summary>
        int IdUnidadMedidaDestino { get; set; }

        /// <summary>
        /// Factor de conversión
        /// </summary>
        decimal Factor { get; set; }

        /// <summary>
        /// Nombre de la conversión
        /// </summary>
        string Nombre { get; set; }

        /// <summary>
        /// Indica si la conversión tiene formula de conversión y de conversión
        /// inversa
        /// </summary>
        bool? TieneFormulaConversion { get; set; }

        /// <summary>
        /// La fórmula para realizar la conversión de la medida origen a la destino
        /// </summary>
        string FormulaConversion { get; set; }

        /// <summary>
        /// La fórmula para realizar la conversión de la medida destino a la origen
        /// </summary>

        string FormulaConversionInversa { get; set; }
    }
}
