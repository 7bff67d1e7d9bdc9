using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de desembolsos (gastos menores) por periodo; se recarga cada vez que se muestra.
    /// </summary>
    public partial class HistorialDesembolso : Form
    {
        public HistorialDesembolso()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void RecargarDatos()
        {
            DataTable tabla = ReporteTabla.Llenar("SELECT d.Fecha, d.Concepto, d.EntregadoA AS 'Entregado a', d.TipoGasto AS 'Tipo de gasto', e.NombreUsuario AS Empleado, FORMAT(d.Total, 2) AS Total, d.estado AS Estado FROM desembolso d LEFT JOIN empleados e ON e.id = d.idempleado WHERE d.estado <> 'Cancelado' AND DATE(d.Fecha) BETWEEN @desde AND @hasta ORDER BY d.Fecha DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Desembolsos : " + tabla.Rows.Count + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void HistorialDesembolso_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                RecargarDatos();
            }
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            RecargarDatos();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Reporte de Desembolsos", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
