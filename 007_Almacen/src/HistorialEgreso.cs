using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de egresos: pagos a facturas de compra (historialabonoscuentaporpagar).
    /// </summary>
    public partial class HistorialEgreso : Form
    {
        public HistorialEgreso()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public DataTable miTablaProveedores = new DataTable();

        /// <summary>
        /// Llena el combo con "Todos" y los proveedores.
        /// </summary>
        public void CargarProveedor()
        {
            miTablaProveedores = ReporteTabla.CargarProveedores(comboBoxProveedor);
        }

        /// <summary>
        /// Lista los pagos no cancelados hechos a facturas de compra (recibos de egreso RE-n) en el
        /// periodo, de todos los proveedores o del escogido, con la suma de lo pagado.
        /// </summary>
        public void cargar()
        {
            string sql = "SELECT CONCAT(h.codigo,'-',h.ID) AS Codigo, h.Fecha, p.nombre AS Proveedor, CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Factura, FORMAT(h.Importe, 2) AS Importe, h.tipo AS Tipo, h.NoCheque, h.NombreBanco, h.Estado FROM historialabonoscuentaporpagar h JOIN facturacompra f ON f.idFacrturaCompra = h.IDFactura JOIN proveedores p ON p.id = f.IDProveedor WHERE h.Estado <> 'Cancelado' AND DATE(h.Fecha) BETWEEN @desde AND @hasta";
            if (comboBoxProveedor.SelectedIndex > 0)
            {
                sql += " AND f.IDProveedor = @id";
            }
            DataTable tabla = ReporteTabla.Llenar(sql + " ORDER BY h.ID DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date,
                "@id", comboBoxProveedor.SelectedIndex > 0 ? miTablaProveedores.Rows[comboBoxProveedor.SelectedIndex - 1]["id"] : 0);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Pagos : " + tabla.Rows.Count + "     Total pagado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Importe"));
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Historial de Egresos - " + comboBoxProveedor.Text, ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        /// <summary>
        /// Abre la factura de compra que paga el recibo.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Factura"].Value.ToString(), true);
            }
        }
    }
}
