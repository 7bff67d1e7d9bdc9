using System.Data;

namespace Almacen
{
    /// <summary>
    /// Historial de egresos: pagos a facturas de compra (historialabonoscuentaporpagar).
    /// </summary>
    public class HistorialEgreso : HistorialProveedor
    {
        public HistorialEgreso() : base("Historial Egreso", "Historial de Egresos", "Factura")
        {
        }

        /// <summary>
        /// Lista los pagos no cancelados hechos a facturas de compra (recibos de egreso RE-n) en el
        /// periodo, de todos los proveedores o del escogido, con la suma de lo pagado.
        /// </summary>
        public override void cargar()
        {
            DataTable tabla = Listar("SELECT CONCAT(h.codigo,'-',h.ID) AS Codigo, h.Fecha, p.nombre AS Proveedor, CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Factura, FORMAT(h.Importe, 2) AS Importe, h.tipo AS Tipo, h.NoCheque, h.NombreBanco, h.Estado FROM historialabonoscuentaporpagar h JOIN facturacompra f ON f.idFacrturaCompra = h.IDFactura JOIN proveedores p ON p.id = f.IDProveedor WHERE h.Estado <> 'Cancelado' AND DATE(h.Fecha) BETWEEN @desde AND @hasta", "f.IDProveedor", "h.ID DESC");
            labelTotales.Text = "Pagos : " + tabla.Rows.Count + "     Total pagado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Importe"));
        }
    }
}
