using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de notas de debito o devolucion (tabla debitodevolucion) por periodo.
    /// </summary>
    public partial class HistorialDebitoODevolucion : Form
    {
        public HistorialDebitoODevolucion()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT * FROM debitodevolucion WHERE DATE(fecha) BETWEEN @desde AND @hasta ORDER BY fecha DESC", new MySqlConnection(ConexionDB.obtenerConexion()));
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
