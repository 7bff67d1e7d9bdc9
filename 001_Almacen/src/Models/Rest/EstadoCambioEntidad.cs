using Almacen.Models.Enumerados;

namespace Almacen.Models.Rest
{
    /// <summary>
    /// How a product changed on the server since the device last confirmed its changes
    /// (Articulo.TipoCambio); the values are those of TipoCambio.
    /// </summary>
    public enum EstadoCambioEntidad
    {
        Eliminada = TipoCambio.Borrar
    }
}
