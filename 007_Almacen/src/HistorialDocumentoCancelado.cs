using System.Data;

namespace Almacen
{
    /// <summary>
    /// Historial de documentos anulados (historialanulado) por periodo.
    /// </summary>
    public class HistorialDocumentoCancelado : HistorialPeriodo
    {
        public HistorialDocumentoCancelado() : base("Historial Documentos Cancelados", "Documentos Cancelados")
        {
        }

        public override void cargar()
        {
            // No estado filter here, because every row is already an annulment. There is no
            // amount, so only a count is shown.
            DataTable tabla = Listar("SELECT h.codigoDocumento AS 'Codigo Documento', h.Fecha, CONCAT(e.Nombre, ' ', e.Apellido) AS 'Cancelado Por', h.Motivo FROM historialanulado h LEFT JOIN empleados e ON e.id = h.usuario WHERE DATE(h.Fecha) BETWEEN @desde AND @hasta ORDER BY h.Fecha DESC");
            labelTotales.Text = "Documentos cancelados : " + tabla.Rows.Count;
        }
    }
}
