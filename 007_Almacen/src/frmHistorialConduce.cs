using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de conduces (NC-n) por periodo; doble clic reimprime el conduce como frmConduce.
    /// </summary>
    public partial class frmHistorialConduce : Form
    {
        public frmHistorialConduce()
        {
            InitializeComponent();
            // Starts the period on the first of the current month. On the 17th, AddDays(1 - 17)
            // steps back 16 days to the 1st.
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            // Both bounds are plain dates and DATE() drops the time from c.fecha, so BETWEEN takes
            // in every conduce on the first and last day.
            DataTable tabla = ReporteTabla.Llenar("SELECT CONCAT('NC-', c.idconduce) AS Codigo, c.fecha AS Fecha, CONCAT(f.Codigo, '-', f.IDFactura) AS Factura, IF(f.ClienteNuevo = 'Y', f.NombreCliente, u.Nombre) AS Cliente, c.estado AS Estado FROM conduce c JOIN factura f ON f.IDFactura = c.IDFactura LEFT JOIN usuarios u ON u.id = f.IDusuario WHERE DATE(c.fecha) BETWEEN @desde AND @hasta ORDER BY c.idconduce DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Conduces : " + tabla.Rows.Count;
        }

        private void frmHistorialConduce_VisibleChanged(object sender, EventArgs e)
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

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Historial de Conduces", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                string codigo = dataGridView1.Rows[e.RowIndex].Cells["Factura"].Value.ToString();
                MostrarDetalleFactura imprimir = new MostrarDetalleFactura();
                // Factura reads "Codigo-IDFactura", and the id is whatever follows the last dash:
                // "A-12-345" gives 345.
                imprimir.IDFactura = int.Parse(codigo.Substring(codigo.LastIndexOf('-') + 1));
                // Drops the three-character "NC-" prefix the query adds: "NC-58" gives 58.
                imprimir.idconduce = int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Codigo"].Value.ToString().Substring(3));
                imprimir.conduce = true;
                imprimir.imprimirConduce(true);
            }
        }
    }
}
