using Rendara.StandardEntitiesBase;

namespace Almacen.Models.Interface
{
    /// <summary>
    /// A detail whose quantity is converted into a conversion unit; stock movements are stored in
    /// that unit. Conversion uses FactorConversion when it is linear, otherwise Formula and
    /// FormulaInversa.
    /// </summary>
    public interface IEntidadDocumentoDetalleUnidadMedida : IEntidadDocumentoDetalle
    {
        /// <summary>
        /// Identificador de la unidad de medida de la entidad
        /// </summary>
        int IdUnidadMedida { get; set; }

        /// <summary>
        /// Cantidad en la unidad de medida de conversión
        /// </summary>
        /// <remarks>En esta unidad de medida se almacenarán los movimientos en inventario</remarks>
        decimal? UnidadesConversion { get; set; }

        /// <summary>
        /// Identificador de la unidad de medida de conversión de la entidad
        /// </summary>
        int? IdUnidadMedidaConversion { get; set; }

        /// <summary>
        /// Formula de conversión a la unidad de medida de conversión
        /// </summary>
        string Formula { get; set; }

        /// <summary>
        /// Formula de conversión de la unidad de medida de conversión a la de la entidad
        /// </summary>
        string FormulaInversa { get; set; }

        /// <summary>
        /// Factor de conversión a aplicar a las unidades en caso de que la conversión entre ambas unidades de medida sea lineal
        /// </summary>
        decimal? FactorConversion { get; set; }
    }
}
