using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Reporte de venta por articulo, abierto desde Informe: lo vendido de cada articulo (por
    /// formato) en las facturas no canceladas del periodo.
    /// </summary>
    public partial class frmMovimientoMercancia : Form
    {
        public frmMovimientoMercancia()
        {
            InitializeComponent();
            // Desde starts on the first day of the current month: on the 17th, AddDays(1 - 17)
            // goes back 16 days to the 1st.
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            // FORMAT turns Total into text, so the sort uses SUM(d.Total) to stay numeric. DATE()
            // with .Date makes both ends whole, inclusive days.
            DataTable tabla = ReporteTabla.Llenar("SELECT d.ArticuloCodigo AS Codigo, d.ArticuloNombre AS Articulo, d.Formato, SUM(d.Cantidad) AS Cantidad, FORMAT(SUM(d.Total), 2) AS Total FROM detatalleventa d JOIN factura f ON f.IDFactura = d.IDFactura WHERE f.Estado <> 'Cancelado' AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta GROUP BY d.IDArticulo, d.ArticuloCodigo, d.ArticuloNombre, d.Formato ORDER BY SUM(d.Total) DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Articulos : " + tabla.Rows.Count + "     Total vendido : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void frmMovimientoMercancia_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide; reload only when shown.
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
            ReporteTabla.Imprimir("Reporte de Venta por Articulo", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
