using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de facturas formales (con comprobante fiscal).
    /// </summary>
    public partial class HistoralFacturaRegimenEspecial : Form
    {
        public HistoralFacturaRegimenEspecial()
        {
            InitializeComponent();
            // Starts the range on the first day of the current month; on the 17th, AddDays(1 - 17)
            // moves back 16 days to the 1st.
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        /// <summary>
        /// Lista las facturas con comprobante fiscal (NCF) del periodo, sin las canceladas, de
        /// todos los tipos de comprobante o del escogido (factura.FacturaEspeciales guarda la
        /// descripcion del NCF).
        /// </summary>
        public void cargarCatos()
        {
            // The list is filled only once, so later searches keep the user's choice.
            if (comboBoxTipo.Items.Count == 0)
            {
                DataTable tipos = new DataTable();
                new MySqlDataAdapter("SELECT Descripcion FROM ncf", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(tipos);
                comboBoxTipo.Items.Add("Todos");
                foreach (DataRow fila in tipos.Rows)
                {
                    comboBoxTipo.Items.Add(fila[0].ToString());
                }
                comboBoxTipo.SelectedIndex = 0;
            }
            string sql = "SELECT CONCAT(f.Codigo,'-',f.IDFactura) AS Codigo, f.FechaFactura AS Fecha, f.NCF, f.FacturaEspeciales AS Comprobante, IF(f.ClienteNuevo = 'Y', f.NombreCliente, u.Nombre) AS Cliente, FORMAT(f.ITBIS, 2) AS ITBIS, FORMAT(f.Total, 2) AS Total, f.Estado FROM factura f LEFT JOIN usuarios u ON u.id = f.IDusuario WHERE f.NCF <> '' AND f.Estado <> 'Cancelado' AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta";
            if (comboBoxTipo.SelectedIndex > 0)
            {
                sql += " AND f.FacturaEspeciales = @tipo";
            }
            // Both ends are cut to the date alone so that BETWEEN, compared against
            // DATE(FechaFactura), includes the whole "Hasta" day.
            DataTable tabla = ReporteTabla.Llenar(sql + " ORDER BY f.IDFactura DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date, "@tipo", comboBoxTipo.Text);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Facturas : " + tabla.Rows.Count + "     ITBIS : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "ITBIS")) + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargarCatos();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Facturas Formales - " + comboBoxTipo.Text, ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives RowIndex -1.
            if (e.RowIndex >= 0)
            {
                // "Codigo" holds the concatenated Codigo-IDFactura value built in the query.
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Codigo"].Value.ToString(), false);
            }
        }
    }
}
