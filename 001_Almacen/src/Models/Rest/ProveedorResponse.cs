namespace Almacen.Models.Rest
{
    /// <summary>
    /// A supplier as the server lists it for the synchronization; its Id is the server's.
    /// </summary>
    public class ProveedorResponse : Proveedor
    {
    }
}
