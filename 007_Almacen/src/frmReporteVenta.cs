using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Reporte de ventas, abierto desde Informe: las facturas no canceladas del periodo con sus
    /// totales de contado, credito e ITBIS.
    /// </summary>
    public partial class frmReporteVenta : Form
    {
        public frmReporteVenta()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            DataTable tabla = ReporteTabla.Llenar("SELECT CONCAT(f.Codigo, '-', f.IDFactura) AS Codigo, f.FechaFactura AS Fecha, IF(f.ClienteNuevo = 'Y', f.NombreCliente, u.Nombre) AS Cliente, f.TipoFactura AS Tipo, f.NCF, FORMAT(f.Descuento, 2) AS Descuento, FORMAT(f.ITBIS, 2) AS ITBIS, FORMAT(f.Total, 2) AS Total FROM factura f LEFT JOIN usuarios u ON u.id = f.IDusuario WHERE f.Estado <> 'Cancelado' AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta ORDER BY f.IDFactura", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Facturas : " + tabla.Rows.Count + "     Contado : " + ReporteTabla.Monto(Sumar(tabla, "Contado")) + "     Credito : " + ReporteTabla.Monto(Sumar(tabla, "Credito")) + "     ITBIS : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "ITBIS")) + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void frmReporteVenta_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                cargar();
            }
        }

        /// <summary>
        /// Suma la columna Total de las facturas de un tipo.
        /// </summary>
        private static decimal Sumar(DataTable tabla, string tipo)
        {
            return ReporteTabla.Sumar(new DataView(tabla, "Tipo = '" + tipo + "'", "", DataViewRowState.CurrentRows).ToTable(), "Total");
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Reporte de Ventas", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells["Codigo"].Value.ToString(), false);
            }
        }
    }
}
