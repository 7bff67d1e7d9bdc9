using System.Data;

namespace Almacen
{
    /// <summary>
    /// Historial de facturas de compra (facturacompra) por periodo y proveedor.
    /// </summary>
    public class HistorialFacturaCompra : HistorialProveedor
    {
        public HistorialFacturaCompra() : base("Historial Factura Compra", "Facturas de Compra", "Codigo")
        {
        }

        /// <summary>
        /// Lista las facturas de compra del periodo, sin las canceladas, de todos los proveedores o
        /// del escogido, con la suma del ITBIS y del total.
        /// </summary>
        public override void cargar()
        {
            DataTable tabla = Listar("SELECT CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Codigo, f.FechaFactura AS Fecha, p.nombre AS Proveedor, f.NoFactura, f.NCF, f.TipoFactura, FORMAT(f.CompraITBIS, 2) AS ITBIS, FORMAT(f.Total, 2) AS Total, f.estado AS Estado FROM facturacompra f JOIN proveedores p ON p.id = f.IDProveedor WHERE f.estado <> 'Cancelado' AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta", "f.IDProveedor", "f.idFacrturaCompra DESC");
            labelTotales.Text = "Facturas : " + tabla.Rows.Count + "     ITBIS : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "ITBIS")) + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }
    }
}
