using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de notas de credito (NT-n) por periodo.
    /// </summary>
    public partial class HistorialNotaCredito : Form
    {
        public HistorialNotaCredito()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT CONCAT('NT-', n.id) AS Codigo, n.Fecha, CONCAT(f.Codigo, '-', f.IDFactura) AS Factura, f.NCF, FORMAT(n.total, 2) AS Total, n.estado AS Estado FROM notacredito n LEFT JOIN factura f ON f.IDFactura = n.IDFactura WHERE DATE(n.Fecha) BETWEEN @desde AND @hasta ORDER BY n.id DESC", new MySqlConnection(ConexionDB.obtenerConexion()));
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
