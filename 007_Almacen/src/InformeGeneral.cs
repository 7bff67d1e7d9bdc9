using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Informe general: totales de ventas, compras, desembolsos y saldos pendientes.
    /// </summary>
    public partial class InformeGeneral : Form
    {
        public InformeGeneral()
        {
            InitializeComponent();
            // Sets the first day of the current month. On the 17th, for example, AddDays(1 - 17)
            // moves back 16 days to the 1st. Hasta keeps the picker's default value.
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        /// <summary>
        /// Suma las ventas, compras y desembolsos del periodo (sin lo cancelado) y los saldos
        /// pendientes de cobrar (total menos pagado de las facturas adeudadas, como
        /// HacerReciboIngreso) y de pagar.
        /// </summary>
        public void Cargar()
        {
            // DATE() with BETWEEN makes both ends inclusive and ignores the time of day. IFNULL
            // turns an empty sum into 0, so the Convert.ToDecimal calls below never see DBNull.
            // The last two totals ignore the date range and show current balances.
            string sql = "SELECT (SELECT IFNULL(SUM(Total), 0) FROM factura WHERE Estado <> 'Cancelado' AND DATE(FechaFactura) BETWEEN @desde AND @hasta), " +
                "(SELECT IFNULL(SUM(Total), 0) FROM facturacompra WHERE estado <> 'Cancelado' AND DATE(FechaFactura) BETWEEN @desde AND @hasta), " +
                "(SELECT IFNULL(SUM(Total), 0) FROM desembolso WHERE IFNULL(estado, '') <> 'Cancelado' AND DATE(Fecha) BETWEEN @desde AND @hasta), " +
                "(SELECT IFNULL(SUM(Total - Pagado), 0) FROM factura WHERE Estado = 'adeudado'), " +
                "(SELECT IFNULL(SUM(Total - IFNULL(pagado, 0)), 0) FROM facturacompra WHERE estado <> 'Cancelado' AND Total - IFNULL(pagado, 0) > 0)";
            MySqlDataAdapter da = new MySqlDataAdapter(sql, new MySqlConnection(ConexionDB.obtenerConexion()));
            // .Date drops the time, so the parameters compare as whole days against DATE().
            da.SelectCommand.Parameters.AddWithValue("@desde", dateTimePickerDesde.Value.Date);
            da.SelectCommand.Parameters.AddWithValue("@hasta", dateTimePickerHasta.Value.Date);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            // Results are read by position, so the order of the subqueries must match these five
            // boxes. N2 gives two decimals with group separators, e.g. 1234.5 becomes "1,234.50"
            // in an en-US culture.
            textBoxVentas.Text = Convert.ToDecimal(tabla.Rows[0][0]).ToString("N2");
            textBoxCompras.Text = Convert.ToDecimal(tabla.Rows[0][1]).ToString("N2");
            textBoxDesembolsos.Text = Convert.ToDecimal(tabla.Rows[0][2]).ToString("N2");
            textBoxPorCobrar.Text = Convert.ToDecimal(tabla.Rows[0][3]).ToString("N2");
            textBoxPorPagar.Text = Convert.ToDecimal(tabla.Rows[0][4]).ToString("N2");
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            Cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("Concepto");
            tabla.Columns.Add("Monto");
            foreach (Label etiqueta in new[] { labelTextBoxVentas, labelTextBoxCompras, labelTextBoxDesembolsos, labelTextBoxPorCobrar, labelTextBoxPorPagar })
            {
                // Every label is named "labelTextBox" plus a suffix. Substring(12) removes those
                // 12 characters, so "labelTextBoxVentas" maps to "textBoxVentas". If a label or
                // box is renamed, the lookup returns null and .Text throws.
                tabla.Rows.Add(etiqueta.Text, panelCampos.Controls["textBox" + etiqueta.Name.Substring(12)].Text);
            }
            // The amounts come from the boxes as they were last filled by Cargar. They are not
            // queried again here.
            ReporteTabla.Imprimir("Informe General", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), tabla, "");
        }
    }
}
