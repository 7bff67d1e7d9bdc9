namespace Almacen
{
    /// <summary>
    /// Una fila del CSV de precios de articulos que lee InicioSecc.LeerCSV (campos separados por ';').
    /// </summary>
    public class ArticuloCSV
    {
        public string CODIGO { get; set; }
        public string Nombre { get; set; }
        public double PrecioCompra { get; set; }
        public double PrecioDetalle { get; set; }
        public double precioMinimo { get; set; }
    }
}
