using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Ventas por vendedor, abierto desde Facturas: facturas, vendido y cobrado de cada vendedor
    /// (factura.vendedor) en las facturas no canceladas del periodo.
    /// </summary>
    public partial class frmVendedorVentas : Form
    {
        public frmVendedorVentas()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            DataTable tabla = ReporteTabla.Llenar("SELECT IFNULL(CONCAT(e.Nombre, ' ', e.Apellido), 'Sin vendedor') AS Vendedor, COUNT(*) AS Facturas, FORMAT(SUM(f.Total), 2) AS Vendido, FORMAT(SUM(f.Pagado), 2) AS Cobrado FROM factura f LEFT JOIN empleados e ON e.id = f.vendedor WHERE f.Estado <> 'Cancelado' AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta GROUP BY f.vendedor, e.Nombre, e.Apellido ORDER BY SUM(f.Total) DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Facturas : " + ReporteTabla.Sumar(tabla, "Facturas") + "     Vendido : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Vendido")) + "     Cobrado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Cobrado"));
        }

        private void frmVendedorVentas_VisibleChanged(object sender, EventArgs e)
        {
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
            ReporteTabla.Imprimir("Ventas por Vendedor", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
