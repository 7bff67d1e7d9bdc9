namespace Almacen.Models.Rest
{
    /// <summary>
    /// A purchase series as the server lists it for the synchronization; its Id is the server's.
    /// </summary>
    public class SerieCompraResponse : Serie
    {
    }
}
