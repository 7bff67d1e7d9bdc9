using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Reporte de pagos de facturas de compra: los recibos de egreso (RE-n) no cancelados del
    /// periodo, de todos los empleados o del que hizo el pago (abonosEgreso.IDUsuraio).
    /// </summary>
    public partial class ReportePagosFacturaCompra : Form
    {
        public ReportePagosFacturaCompra()
        {
            InitializeComponent();
            // Starts the period on the first day of the current month. On the 17th, AddDays(1 -
            // 17) moves back 16 days to the 1st.
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        /// <summary>
        /// Llena el combo con "Todos" y los empleados activos; escoger "Todos" carga el reporte.
        /// </summary>
        public void CargarEmpleados()
        {
            DataTable tabla = new DataTable();
            new MySqlDataAdapter("SELECT nombreUsuario FROM empleados WHERE estado <> 'Cancelado' ORDER BY ID DESC", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(tabla);
            comboBoxEmpleados.Items.Clear();
            comboBoxEmpleados.Items.Add("Todos");
            foreach (DataRow fila in tabla.Rows)
            {
                comboBoxEmpleados.Items.Add(fila[0].ToString());
            }
            // Items.Clear leaves the index at -1, so this assignment always raises
            // SelectedIndexChanged and loads the report.
            comboBoxEmpleados.SelectedIndex = 0;
        }

        public void cargar()
        {
            // The inner JOIN leaves out payments whose facturacompra row does not exist.
            string sql = "SELECT CONCAT(h.codigo, '-', h.ID) AS Codigo, h.Fecha, p.nombre AS Proveedor, CONCAT(f.codigo, '-', f.idFacrturaCompra) AS Factura, h.tipo AS Tipo, e.NombreUsuario AS Empleado, FORMAT(h.Importe, 2) AS Importe FROM historialabonoscuentaporpagar h JOIN facturacompra f ON f.idFacrturaCompra = h.IDFactura LEFT JOIN proveedores p ON p.id = f.IDProveedor LEFT JOIN abonosEgreso a ON a.idabonosEgreso = h.idabonosEgreso LEFT JOIN empleados e ON e.id = a.IDUsuraio WHERE h.Estado <> 'Cancelado' AND DATE(h.Fecha) BETWEEN @desde AND @hasta";
            if (comboBoxEmpleados.SelectedIndex > 0)
            {
                // The combo holds only names, so this filters by name. Employees with the same
                // name all match. Payments without a linked abonosEgreso or employee drop out
                // whenever one employee is chosen.
                sql += " AND e.NombreUsuario = @empleado";
            }
            DataTable tabla = ReporteTabla.Llenar(sql + " ORDER BY h.ID", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date, "@empleado", comboBoxEmpleados.Text);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Pagos : " + tabla.Rows.Count + "     Total pagado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Importe"));
        }

        private void comboBoxEmpleados_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Reporte de Pagos de Facturas de Compra - " + comboBoxEmpleados.Text, ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
