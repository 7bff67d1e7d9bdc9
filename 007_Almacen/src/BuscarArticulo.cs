namespace Almacen
{
    /// <summary>
    /// The articles whose name or code contains the search text. Column 0 is the article ID,
    /// which Principal2 reads from the selected row.
    /// </summary>
    public class BuscarArticulo : BuscarRegistro
    {
        public BuscarArticulo() : base("Buscar Articulo", "SELECT ID, Codigo, Nombre, Descripcion, Disponibles, PrecioDetalle FROM articulo WHERE Nombre LIKE @busqueda OR Codigo LIKE @busqueda ORDER BY Nombre")
        {
        }
    }
}
