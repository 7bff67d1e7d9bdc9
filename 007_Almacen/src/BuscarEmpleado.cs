namespace Almacen
{
    /// <summary>
    /// The employees whose name or surname contains the search text. The columns keep the order
    /// of empleados, because Principal2 reads the selected row by position (0 id to 16 Estado)
    /// and by the name "app". The pass column stays hidden.
    /// </summary>
    public class BuscarEmpleado : BuscarRegistro
    {
        public BuscarEmpleado() : base("Buscar Empleado", "SELECT * FROM empleados WHERE Nombre LIKE @busqueda OR Apellido LIKE @busqueda")
        {
        }

        protected override void Cargada()
        {
            dataGridViewArticulos.Columns["pass"].Visible = false;
        }
    }
}
