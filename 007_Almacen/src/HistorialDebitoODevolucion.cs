using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de debitos o devoluciones a facturas de compra (tabla debitodevolucion) por
    /// periodo.
    /// </summary>
    public class HistorialDebitoODevolucion : HistorialPeriodo
    {
        public HistorialDebitoODevolucion() : base("Historial Debito o Devolucion", "Historial de Debito o Devolucion")
        {
            // Double-click opens the purchase invoice for the selected row.
            dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick;
        }

        public override void cargar()
        {
            // Cancelled documents are left out. DATE() drops the time part, so the whole "hasta"
            // day is included.
            DataTable tabla = Listar("SELECT d.id AS No, d.fecha AS Fecha, CONCAT(f.codigo, '-', f.idFacrturaCompra) AS Factura, p.nombre AS Proveedor, FORMAT(d.total, 2) AS Total, d.estado AS Estado FROM debitodevolucion d JOIN facturacompra f ON f.idFacrturaCompra = d.IDFactura LEFT JOIN proveedores p ON p.id = f.IDProveedor WHERE d.estado <> 'Cancelado' AND DATE(d.fecha) BETWEEN @desde AND @hasta ORDER BY d.id DESC");
            labelTotales.Text = "Documentos : " + tabla.Rows.Count + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Factura holds the "codigo-id" text built in cargar, so renaming that alias
                // breaks this lookup.
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Factura"].Value.ToString(), true);
            }
        }
    }
}
