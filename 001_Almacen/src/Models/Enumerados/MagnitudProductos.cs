using Plugin.Multilingual;
using System.Runtime.CompilerServices;

namespace Almacen.Models.Enumerados
{
    /// <summary>
    /// Members take their values from their position, so reordering changes any stored values.
    /// </summary>
    public enum MagnitudProductos
    {
        /// <summary>
        /// Unidades
        /// </summary>
        Unidades,

        /// <summary>
        /// Subunidades
        /// </summary>
        Subunidades,

        /// <summary>
        /// Peso
        /// </summary>
        Peso,

        /// <summary>
        /// Unidades x caja
        /// </summary>
        UnidadesPorCaja
    }
}
