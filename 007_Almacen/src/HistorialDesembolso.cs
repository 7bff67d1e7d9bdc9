using System;
using System.Data;

namespace Almacen
{
    /// <summary>
    /// Historial de desembolsos (gastos menores) por periodo; se recarga cada vez que se muestra.
    /// </summary>
    public class HistorialDesembolso : HistorialPeriodo
    {
        public HistorialDesembolso() : base("Historial Desembolso", "Reporte de Desembolsos")
        {
            // Reloads whenever the form is shown, so new disbursements appear without pressing
            // Buscar.
            VisibleChanged += HistorialDesembolso_VisibleChanged;
        }

        public override void cargar()
        {
            // Cancelled disbursements are left out. Employee columns may be null because of the
            // LEFT JOIN.
            DataTable tabla = Listar("SELECT d.Fecha, d.Concepto, d.EntregadoA AS 'Entregado a', d.TipoGasto AS 'Tipo de gasto', e.NombreUsuario AS Empleado, FORMAT(d.Total, 2) AS Total, d.estado AS Estado FROM desembolso d LEFT JOIN empleados e ON e.id = d.idempleado WHERE d.estado <> 'Cancelado' AND DATE(d.Fecha) BETWEEN @desde AND @hasta ORDER BY d.Fecha DESC");
            labelTotales.Text = "Desembolsos : " + tabla.Rows.Count + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        public void RecargarDatos()
        {
            cargar();
        }

        private void HistorialDesembolso_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide; only showing triggers a reload.
            if (Visible)
            {
                RecargarDatos();
            }
        }
    }
}
