namespace Almacen.Models.Rest
{
    /// <summary>
    /// A document state as the server lists it for the synchronization; its Id is the server's.
    /// </summary>
    public class EstadosDocumentoResponse : EstadoDocumento
    {
    }
}
