using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Alerta de facturas vencidas: las facturas a credito aun no pagadas ni canceladas cuya fecha
    /// limite de pago ya paso. Se carga cada vez que se muestra.
    /// </summary>
    public partial class AlertaFacturaVencida : Form
    {
        public AlertaFacturaVencida()
        {
            InitializeComponent();
        }

        public void cargar()
        {
            // Only invoices due before today are listed, so an invoice due today is not yet
            // overdue and Dias vencida is at least 1. A new client's name comes from the invoice
            // itself. The left join keeps invoices that have no matching user.
            DataTable tabla = ReporteTabla.Llenar("SELECT CONCAT(f.Codigo, '-', f.IDFactura) AS Codigo, IF(f.ClienteNuevo = 'Y', f.NombreCliente, u.Nombre) AS Cliente, u.Telefono, f.FechaFactura AS Fecha, f.FechaLimitePago AS Vence, DATEDIFF(CURDATE(), f.FechaLimitePago) AS 'Dias vencida', FORMAT(f.Total, 2) AS Total, FORMAT(f.Pagado, 2) AS Pagado, FORMAT(f.Total - f.Pagado, 2) AS Pendiente FROM factura f LEFT JOIN usuarios u ON u.id = f.IDusuario WHERE f.TipoFactura = 'Credito' AND f.Estado <> 'pago' AND f.Estado <> 'Cancelado' AND f.FechaLimitePago < CURDATE() ORDER BY f.FechaLimitePago");
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Facturas vencidas : " + tabla.Rows.Count + "     Pendiente : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Pendiente"));
        }

        private void AlertaFacturaVencida_VisibleChanged(object sender, EventArgs e)
        {
            // The list reloads each time the form is shown, not when it is hidden.
            if (Visible)
            {
                cargar();
            }
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Facturas Vencidas", "Fecha: " + DateTime.Now.ToString("dd/MM/yyyy"), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row.
            if (e.RowIndex >= 0)
            {
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Codigo"].Value.ToString(), false);
            }
        }
    }
}
