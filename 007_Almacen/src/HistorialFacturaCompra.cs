using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de facturas de compra (facturacompra) por periodo y proveedor.
    /// </summary>
    public partial class HistorialFacturaCompra : Form
    {
        public HistorialFacturaCompra()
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
        /// Lista las facturas de compra del periodo, sin las canceladas, de todos los proveedores o
        /// del escogido, con la suma del ITBIS y del total.
        /// </summary>
        public void cargar()
        {
            string sql = "SELECT CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Codigo, f.FechaFactura AS Fecha, p.nombre AS Proveedor, f.NoFactura, f.NCF, f.TipoFactura, FORMAT(f.CompraITBIS, 2) AS ITBIS, FORMAT(f.Total, 2) AS Total, f.estado AS Estado FROM facturacompra f JOIN proveedores p ON p.id = f.IDProveedor WHERE f.estado <> 'Cancelado' AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta";
            if (comboBoxProveedor.SelectedIndex > 0)
            {
                sql += " AND f.IDProveedor = @id";
            }
            DataTable tabla = ReporteTabla.Llenar(sql + " ORDER BY f.idFacrturaCompra DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date,
                "@id", comboBoxProveedor.SelectedIndex > 0 ? miTablaProveedores.Rows[comboBoxProveedor.SelectedIndex - 1]["id"] : 0);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Facturas : " + tabla.Rows.Count + "     ITBIS : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "ITBIS")) + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Facturas de Compra - " + comboBoxProveedor.Text, ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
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
