using System;
using System.Data;

namespace Almacen
{
    /// <summary>
    /// Cuentas por pagar: facturas de compra con saldo pendiente, por proveedor y periodo.
    /// </summary>
    public class HistorialCuentaPagar : HistorialProveedor
    {
        public HistorialCuentaPagar() : base("Historial Cuenta por Pagar", "Cuentas por Pagar", "Codigo")
        {
            comboBoxProveedor.SelectedIndexChanged += comboBoxProveedor_SelectedIndexChanged;
        }

        /// <summary>
        /// Llena el combo con "Todos" y los proveedores; escoger "Todos" carga la lista.
        /// </summary>
        public void CargarProveedores()
        {
            CargarProveedor();
        }

        /// <summary>
        /// Lista las facturas de compra del periodo, no canceladas, que aun tienen saldo pendiente,
        /// con la suma del total, lo pagado y lo pendiente.
        /// </summary>
        public override void cargar()
        {
            DataTable tabla = Listar("SELECT CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Codigo, f.FechaFactura AS Fecha, f.FechaLimitePago AS Vence, p.nombre AS Proveedor, f.NoFactura, f.NCF, FORMAT(f.Total, 2) AS Total, FORMAT(IFNULL(f.pagado, 0), 2) AS Pagado, FORMAT(f.Total - IFNULL(f.pagado, 0), 2) AS Pendiente FROM facturacompra f JOIN proveedores p ON p.id = f.IDProveedor WHERE f.estado <> 'Cancelado' AND f.Total - IFNULL(f.pagado, 0) > 0 AND DATE(f.FechaFactura) BETWEEN @desde AND @hasta", "f.IDProveedor", "f.idFacrturaCompra");
            labelTotales.Text = "Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total")) + "     Pagado : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Pagado")) + "     Pendiente : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Pendiente"));
        }

        private void comboBoxProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargar();
        }
    }
}
