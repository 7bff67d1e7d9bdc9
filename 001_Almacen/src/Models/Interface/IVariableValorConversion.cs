using Rendara.StandardEntitiesBase;

namespace Almacen.Models.Interface
{
    /// <summary>
    /// Valor is a string and is only read as a number when it is put into a formula.
    /// </summary>
    public interface IVariableValorConversion : IEntidadDominioBaseConId
    {
        /// <summary>
        /// Nombre de la variable
        /// </summary>
        string Nombre { get; set; }

        /// <summary>
        /// Valor de la variable
        /// </summary>
        string Valor { get; set; }
    }
}
