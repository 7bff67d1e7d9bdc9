using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de documentos anulados (historialanulado) por periodo.
    /// </summary>
    public partial class HistorialDocumentoCancelado : Form
    {
        public HistorialDocumentoCancelado()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT h.codigoDocumento AS 'Codigo Documento', h.Fecha, CONCAT(e.Nombre, ' ', e.Apellido) AS 'Cancelado Por', h.Motivo FROM historialanulado h LEFT JOIN empleados e ON e.id = h.usuario WHERE DATE(h.Fecha) BETWEEN @desde AND @hasta ORDER BY h.Fecha DESC", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@desde", dateTimePickerDesde.Value.Date);
            da.SelectCommand.Parameters.AddWithValue("@hasta", dateTimePickerHasta.Value.Date);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }
    }
}
