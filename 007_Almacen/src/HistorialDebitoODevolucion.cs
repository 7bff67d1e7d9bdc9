using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de debitos o devoluciones a facturas de compra (tabla debitodevolucion) por
    /// periodo.
    /// </summary>
    public partial class HistorialDebitoODevolucion : Form
    {
        public HistorialDebitoODevolucion()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            DataTable tabla = ReporteTabla.Llenar("SELECT d.id AS No, d.fecha AS Fecha, CONCAT(f.codigo, '-', f.idFacrturaCompra) AS Factura, p.nombre AS Proveedor, FORMAT(d.total, 2) AS Total, d.estado AS Estado FROM debitodevolucion d JOIN facturacompra f ON f.idFacrturaCompra = d.IDFactura LEFT JOIN proveedores p ON p.id = f.IDProveedor WHERE d.estado <> 'Cancelado' AND DATE(d.fecha) BETWEEN @desde AND @hasta ORDER BY d.id DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Documentos : " + tabla.Rows.Count + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Historial de Debito o Devolucion", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Factura"].Value.ToString(), true);
            }
        }
    }
}
