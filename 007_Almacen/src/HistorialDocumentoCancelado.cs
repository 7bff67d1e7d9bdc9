using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de documentos anulados (historialanulado) por periodo.
    /// </summary>
    public partial class HistorialDocumentoCancelado : Form
    {
        public HistorialDocumentoCancelado()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            DataTable tabla = ReporteTabla.Llenar("SELECT h.codigoDocumento AS 'Codigo Documento', h.Fecha, CONCAT(e.Nombre, ' ', e.Apellido) AS 'Cancelado Por', h.Motivo FROM historialanulado h LEFT JOIN empleados e ON e.id = h.usuario WHERE DATE(h.Fecha) BETWEEN @desde AND @hasta ORDER BY h.Fecha DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Documentos cancelados : " + tabla.Rows.Count;
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Documentos Cancelados", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
