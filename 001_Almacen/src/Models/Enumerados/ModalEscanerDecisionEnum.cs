using Plugin.Multilingual;

namespace Almacen.Models.Enumerados
{
    /// <summary>
    /// The choice made in the scanner popup when a barcode is read.
    /// </summary>
    public enum ModalEscanerDecisionEnum
    {
		/// <summary>
		/// Nuevo producto
		/// </summary>
		NuevoProducto,

		/// <summary>
		/// Nuevo producto 2N
		/// </summary>
		NuevoProducto2N,

		/// <summary>
		/// Nuevo código de barras a un producto del sistema
		/// </summary>
		NuevoCodigoBarrasProductoExistente
	}
}
