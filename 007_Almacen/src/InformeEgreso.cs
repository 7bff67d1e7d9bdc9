/*
 * Merges the period's non-cancelled disbursements and supplier payments into one date-ordered
 * list, then totals each kind and the whole. Listar binds the dates, and the window reloads each
 * time it is shown.
 */
using System;
using System.Data;

namespace Almacen
{
    /// <summary>
    /// Informe de egresos, abierto desde el menu Informe: los desembolsos y los pagos a proveedores
    /// (recibos RE-n) no cancelados del periodo.
    /// </summary>
    public class InformeEgreso : HistorialPeriodo
    {
        public InformeEgreso() : base("Informe de Egreso", "Informe de Egresos")
        {
            VisibleChanged += InformeEgreso_VisibleChanged;
        }

        public override void cargar()
        {
            // UNION ALL keeps every row from both sources. The second SELECT takes its column
            // names from the first, so a payment's Detalle holds its receipt code followed by its
            // invoice code. LEFT JOIN keeps a payment whose supplier is missing.
            DataTable tabla = Listar("SELECT * FROM (SELECT d.Fecha, 'Desembolso' AS Tipo, d.Concepto AS Detalle, d.EntregadoA AS Beneficiario, FORMAT(d.Total, 2) AS Monto FROM desembolso d WHERE d.estado <> 'Cancelado' AND DATE(d.Fecha) BETWEEN @desde AND @hasta UNION ALL SELECT h.Fecha, 'Pago a proveedor', CONCAT(h.codigo, '-', h.ID, ' ', f.codigo, '-', f.idFacrturaCompra), p.nombre, FORMAT(h.Importe, 2) FROM historialabonoscuentaporpagar h JOIN facturacompra f ON f.idFacrturaCompra = h.IDFactura LEFT JOIN proveedores p ON p.id = f.IDProveedor WHERE h.Estado <> 'Cancelado' AND DATE(h.Fecha) BETWEEN @desde AND @hasta) egresos ORDER BY Fecha");
            labelTotales.Text = "Desembolsos : " + ReporteTabla.Monto(Sumar(tabla, "Desembolso")) + "     Pagos a proveedores : " + ReporteTabla.Monto(Sumar(tabla, "Pago a proveedor")) + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Monto"));
        }

        private void InformeEgreso_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the window hides, so only showing it reloads.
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
            // The rows are filtered by Tipo into a new table so the shared Sumar totals one kind
            // only.
            return ReporteTabla.Sumar(new DataView(tabla, "Tipo = '" + tipo + "'", "", DataViewRowState.CurrentRows).ToTable(), "Monto");
        }
    }
}
