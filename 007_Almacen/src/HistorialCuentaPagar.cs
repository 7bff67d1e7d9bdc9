using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Cuentas por pagar: facturas de compra con saldo pendiente, por proveedor y periodo.
    /// </summary>
    public partial class HistorialCuentaPagar : Form
    {
        public HistorialCuentaPagar()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public DataTable miTablaProveedores = new DataTable();

        /// <summary>
        /// Llena el combo con "Todos" y los proveedores; escoger "Todos" carga la lista.
        /// </summary>
        public void CargarProveedores()
        {
            miTablaProveedores = ReporteTabla.CargarProveedores(comboBoxProveedor);
        }

        /// <summary>
        /// Lista las facturas de compra del periodo, no canceladas, que aun tienen saldo pendiente,
        /// con la suma del total, lo pagado y lo pendiente.
        /// </summary>
        private void cargar()
        {
            string sql = "SELECT CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Codigo, f.FechaFactura AS Fecha, f.FechaLimitePago AS Vence, p.nombre AS Proveedor, f.NoFactura, f.NCF, FORMAT(f.Total, 2) AS Total, FORMAT(IFNULL(f.pagado, 0), 2) AS Pagado, FORMAT(f.Total - IFNULL(f.pagado, 0), 2) AS Pendiente FROM facturacompra f JOIN proveedores p ON p.id = f.IDProveedor WHERE f.estado <> 'Cancelado' AND f.Total - IFNULL(f.pagado, 0) > 0 AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta";
            if (comboBoxProveedor.SelectedIndex > 0)
            {
                sql += " AND f.IDProveedor = @id";
            }
            DataTable tabla = ReporteTabla.Llenar(sql + " ORDER BY f.idFacrturaCompra", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date,
                "@id", comboBoxProveedor.SelectedIndex > 0 ? miTablaProveedores.Rows[comboBoxProveedor.SelectedIndex - 1]["id"] : 0);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total")) + "     Pagado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Pagado")) + "     Pendiente : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Pendiente"));
        }

        private void comboBoxProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Cuentas por Pagar - " + comboBoxProveedor.Text, ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Codigo"].Value.ToString(), true);
            }
        }
    }
}
