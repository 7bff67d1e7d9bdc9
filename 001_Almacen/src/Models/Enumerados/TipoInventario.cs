using Plugin.Multilingual;

namespace Almacen.Models.Enumerados
{
    /// <summary>
    /// Members take their values from their position, so stored values depend on this order.
    /// </summary>
    public enum TipoInventario
    {
        /// <summary>
        /// Recuento
        /// </summary>
        Recuento,

        /// <summary>
        /// Regularización
        /// </summary>
        Regularizacion,

		/// <summary>
		/// Recuento valorado
		/// </summary>
		RecuentoValorado
	}
}
