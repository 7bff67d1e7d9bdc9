using Rendara.StandardEntitiesBase;

namespace Almacen.Models.Interface
{
    /// <summary>
    /// A document detail linked to one conversion variable and its value.
    /// </summary>
    public interface IDetalleVariableValorConversion : IEntidadDominioBaseConId
    {
        /// <summary>
        /// Identificar de la varible
        /// </summary>
        int IdVariableValorConversion { get; set; }

        /// <summary>
        /// Variable y su valor
        /// </summary>
        VariableValorConversion VariableValorConversion { get; set; }
    }
}
