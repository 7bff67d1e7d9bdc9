namespace Almacen
{
    /// <summary>
    /// The suppliers whose name or code contains the search text. Principal2 reads the column
    /// "ID" and cells 1 to 5 (codigo, nombre, RNC, direccion, telefono) by position.
    /// </summary>
    public class BuscarProvedor : BuscarRegistro
    {
        public BuscarProvedor() : base("Buscar Proveedor", "SELECT id AS ID, codigo, nombre, RNC, direccion, telefono FROM proveedores WHERE nombre LIKE @busqueda OR codigo LIKE @busqueda ORDER BY nombre")
        {
        }
    }
}
