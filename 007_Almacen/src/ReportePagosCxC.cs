using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Reporte de pagos de cuentas por cobrar, como ReportePagos: las facturas a credito no
    /// canceladas del periodo, de todos los clientes o del escogido, con lo pagado, el balance y la
    /// fecha del ultimo pago del cliente.
    /// </summary>
    public partial class ReportePagosCxC : Form
    {
        public ReportePagosCxC()
        {
            InitializeComponent();
            // Starts the period on the first day of the current month. On the 17th, AddDays(1 -
            // 17) moves back 16 days to the 1st.
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public DataTable miTablaClientes = new DataTable();

        /// <summary>
        /// Llena el combo con "Todos" y los clientes (tabla usuarios); escoger "Todos" carga el
        /// reporte.
        /// </summary>
        public void cargarUsuario()
        {
            miTablaClientes = new DataTable();
            new MySqlDataAdapter("SELECT id, nombre FROM usuarios ORDER BY ID DESC", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(miTablaClientes);
            comboBoxUsuario.Items.Clear();
            comboBoxUsuario.Items.Add("Todos");
            foreach (DataRow fila in miTablaClientes.Rows)
            {
                comboBoxUsuario.Items.Add(fila["nombre"].ToString());
            }
            // Items.Clear leaves the index at -1, so this assignment always raises
            // SelectedIndexChanged and loads the report.
            comboBoxUsuario.SelectedIndex = 0;
        }

        public void cargar()
        {
            // "Ultimo pago" is the client's latest non-cancelled payment across all of that
            // client's invoices, not the payment on this invoice. FORMAT returns text rather than
            // numbers.
            string sql = "SELECT CONCAT('C-', f.IDusuario) AS Cliente, u.Nombre, CONCAT(f.Codigo, '-', f.IDFactura) AS Codigo, f.FechaFactura AS Fecha, f.FechaLimitePago AS Vence, FORMAT(f.Total, 2) AS Deuda, FORMAT(f.Pagado, 2) AS Pagado, FORMAT(f.Total - f.Pagado, 2) AS Balance, (SELECT MAX(h.Fecha) FROM historialabonos h WHERE h.IDUsuraio = f.IDusuario AND h.Estado <> 'Cancelado') AS 'Ultimo pago' FROM factura f LEFT JOIN usuarios u ON u.id = f.IDusuario WHERE f.TipoFactura = 'Credito' AND f.Estado <> 'Cancelado' AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta";
            if (comboBoxUsuario.SelectedIndex > 0)
            {
                sql += " AND f.IDusuario = @id";
            }
            DataTable tabla = ReporteTabla.Llenar(sql + " ORDER BY u.Nombre, f.IDFactura", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date,
                "@id", comboBoxUsuario.SelectedIndex > 0 ? miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"] : 0);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "TOTAL Adeudado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Deuda")) + "     TOTAL Pagado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Pagado")) + "     Balance : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Balance"));
        }

        private void comboBoxUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Reporte de Pagos CxC - " + comboBoxUsuario.Text, ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Passes the "Codigo-IDFactura" text built in the query.
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Codigo"].Value.ToString(), false);
            }
        }
    }
}
