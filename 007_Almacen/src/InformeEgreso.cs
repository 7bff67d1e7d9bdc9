using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Informe de egresos, abierto desde el menu Informe: los desembolsos y los pagos a proveedores
    /// (recibos RE-n) no cancelados del periodo.
    /// </summary>
    public partial class InformeEgreso : Form
    {
        public InformeEgreso()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            DataTable tabla = ReporteTabla.Llenar("SELECT * FROM (SELECT d.Fecha, 'Desembolso' AS Tipo, d.Concepto AS Detalle, d.EntregadoA AS Beneficiario, FORMAT(d.Total, 2) AS Monto FROM desembolso d WHERE d.estado <> 'Cancelado' AND DATE(d.Fecha) BETWEEN @desde AND @hasta UNION ALL SELECT h.Fecha, 'Pago a proveedor', CONCAT(h.codigo, '-', h.ID, ' ', f.codigo, '-', f.idFacrturaCompra), p.nombre, FORMAT(h.Importe, 2) FROM historialabonoscuentaporpagar h JOIN facturacompra f ON f.idFacrturaCompra = h.IDFactura LEFT JOIN proveedores p ON p.id = f.IDProveedor WHERE h.Estado <> 'Cancelado' AND DATE(h.Fecha) BETWEEN @desde AND @hasta) egresos ORDER BY Fecha", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Desembolsos : " + ReporteTabla.Monto(Sumar(tabla, "Desembolso")) + "     Pagos a proveedores : " + ReporteTabla.Monto(Sumar(tabla, "Pago a proveedor")) + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Monto"));
        }

        private void InformeEgreso_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                cargar();
            }
        }

        /// <summary>
        /// Suma la columna Monto de los egresos de un tipo.
        /// </summary>
        private static decimal Sumar(DataTable tabla, string tipo)
        {
            return ReporteTabla.Sumar(new DataView(tabla, "Tipo = '" + tipo + "'", "", DataViewRowState.CurrentRows).ToTable(), "Monto");
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Informe de Egresos", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
