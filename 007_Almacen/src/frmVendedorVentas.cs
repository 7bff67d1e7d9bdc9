using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Ventas por vendedor, abierto desde Facturas: facturas, vendido y cobrado de cada vendedor
    /// (factura.vendedor) en las facturas no canceladas del periodo, y el reporte de comision (RP-n)
    /// de un vendedor, que lista frmHistorialVentaVendedor y anula Anular.
    /// </summary>
    public partial class frmVendedorVentas : Form
    {
        public frmVendedorVentas()
        {
            InitializeComponent();
            // First day of the current month: on the 17th, AddDays(1 - 17) steps back 16 days to
            // the 1st.
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            // Los vendedores como los lista frmHistorialVentaVendedor.
            comboBoxVendedor.DisplayMember = "vendedor";
            comboBoxVendedor.ValueMember = "id";
            comboBoxVendedor.DataSource = ReporteTabla.Llenar("SELECT id, CONCAT('E-', nombre, ' ', apellido) AS vendedor FROM empleados WHERE estado <> 'Cancelado' AND cargo = 'Vendedor' ORDER BY id DESC");
        }

        public void cargar()
        {
            // The LEFT JOIN keeps invoices whose vendedor matches no employee, grouped under 'Sin
            // vendedor'. DATE() on FechaFactura and .Date on both pickers make the whole Hasta day
            // count.
            DataTable tabla = ReporteTabla.Llenar("SELECT IFNULL(CONCAT(e.Nombre, ' ', e.Apellido), 'Sin vendedor') AS Vendedor, COUNT(*) AS Facturas, FORMAT(SUM(f.Total), 2) AS Vendido, FORMAT(SUM(f.Pagado), 2) AS Cobrado FROM factura f LEFT JOIN empleados e ON e.id = f.vendedor WHERE f.Estado <> 'Cancelado' AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta GROUP BY f.vendedor, e.Nombre, e.Apellido ORDER BY SUM(f.Total) DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Facturas : " + ReporteTabla.Sumar(tabla, "Facturas") + "     Vendido : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Vendido")) + "     Cobrado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Cobrado"));
        }

        private void frmVendedorVentas_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                cargar();
            }
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        /// <summary>
        /// Escribe un reporte del vendedor para el periodo: lo facturado y lo cobrado en sus facturas no
        /// canceladas, la comision sobre lo cobrado y una fila de detalle por factura.
        /// </summary>
        private void buttonGenerarReporte_Click(object sender, EventArgs e)
        {
            decimal porcentaje;
            if (comboBoxVendedor.SelectedValue == null || !decimal.TryParse(textBoxComision.Text, out porcentaje))
            {
                MessageBox.Show("Seleccione el vendedor y escriba el porcentaje de comision");
                return;
            }
            // One shared filter, so the report header and its detail rows select the same
            // invoices.
            string facturas = "FROM factura WHERE vendedor = @idEmpleado AND Estado <> 'Cancelado' AND DATE(FechaFactura) BETWEEN @desde AND @hasta";
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                // Without HAVING, an aggregate over no invoices still yields one row of NULL sums;
                // with it nothing is inserted and ExecuteNonQuery returns 0. Commission example:
                // cobrado 2000 at 5 gives 2000 * 5 / 100 = 100.
                MySqlCommand comando = new MySqlCommand("INSERT INTO reporte_vendedores (fecha, estado, porcentajeComision, totalFacturaEmitidas, totalCobrado, totalCobradoComision, idEmpleado) SELECT NOW(), 'Activo', @porcentaje, SUM(Total), SUM(Pagado), SUM(Pagado) * @porcentaje / 100, @idEmpleado " + facturas + " HAVING COUNT(*) > 0", conexion);
                comando.Parameters.AddWithValue("@porcentaje", porcentaje);
                comando.Parameters.AddWithValue("@idEmpleado", comboBoxVendedor.SelectedValue);
                comando.Parameters.AddWithValue("@desde", dateTimePickerDesde.Value.Date);
                comando.Parameters.AddWithValue("@hasta", dateTimePickerHasta.Value.Date);
                if (comando.ExecuteNonQuery() == 0)
                {
                    MessageBox.Show("El vendedor no tiene facturas en el periodo");
                    return;
                }
                // The header's generated id. The command is reused, so @idEmpleado, @desde and
                // @hasta stay bound for the detail insert.
                long id = comando.LastInsertedId;
                comando.Parameters.AddWithValue("@id", id);
                comando.CommandText = "INSERT INTO detalle_reporte_vendedores (idreporte_vendedores, IDFactura) SELECT @id, IDFactura " + facturas;
                comando.ExecuteNonQuery();
                MessageBox.Show("Reporte RP-" + id + " guardado");
            }
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Ventas por Vendedor", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
