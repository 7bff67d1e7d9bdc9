namespace Almacen.Models.Lista
{
    /// <summary>
    /// The stock of a product in one warehouse, as the stock page lists it.
    /// </summary>
    public class ProductoAlmacenStockEntity
    {
        public int IdProductoServicio { get; set; }

        public int IdAlmacen { get; set; }

        public decimal Stock { get; set; }

        public string NombreProducto { get; set; }

        public string NombreAlmacen { get; set; }
    }
}
