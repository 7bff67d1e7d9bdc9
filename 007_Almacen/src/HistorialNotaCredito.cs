using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de notas de credito (NT-n) por periodo; doble clic abre la factura acreditada.
    /// </summary>
    public class HistorialNotaCredito : HistorialPeriodo
    {
        public HistorialNotaCredito() : base("Historial Nota de Credito", "Historial de Notas de Credito")
        {
            dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick;
        }

        public override void cargar()
        {
            // The client comes from the invoice's own name only when ClienteNuevo is 'Y'.
            // Cancelled notes are left out.
            DataTable tabla = Listar("SELECT CONCAT('NT-', n.id) AS Codigo, n.Fecha, CONCAT(f.Codigo, '-', f.IDFactura) AS Factura, f.NCF, IF(f.ClienteNuevo = 'Y', f.NombreCliente, u.Nombre) AS Cliente, FORMAT(n.ITBIS, 2) AS ITBIS, FORMAT(n.total, 2) AS Total, n.estado AS Estado FROM notacredito n JOIN factura f ON f.IDFactura = n.IDFactura LEFT JOIN usuarios u ON u.id = f.IDusuario WHERE n.estado <> 'Cancelado' AND DATE(n.Fecha) BETWEEN @desde AND @hasta ORDER BY n.id DESC");
            // ITBIS and Total are summed separately from the formatted text columns.
            labelTotales.Text = "Notas : " + tabla.Rows.Count + "     ITBIS : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "ITBIS")) + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Factura holds the "Codigo-IDFactura" text from cargar; its alias and format must
                // match what AbrirFactura receives.
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Factura"].Value.ToString(), false);
            }
        }
    }
}
