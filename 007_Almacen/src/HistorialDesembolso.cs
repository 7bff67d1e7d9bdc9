using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de desembolsos (gastos menores) por periodo.
    /// </summary>
    public partial class HistorialDesembolso : Form
    {
        public HistorialDesembolso()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        private void HistorialDesembolso_Load(object sender, EventArgs e)
        {
            RecargarDatos();
        }

        public void RecargarDatos()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT Fecha, Concepto, EntregadoA AS 'Entregado a', TipoGasto AS 'Tipo de gasto', FORMAT(Total, 2) AS Total, estado AS Estado FROM desembolso WHERE DATE(Fecha) BETWEEN @desde AND @hasta ORDER BY Fecha DESC", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@desde", dateTimePickerDesde.Value.Date);
            da.SelectCommand.Parameters.AddWithValue("@hasta", dateTimePickerHasta.Value.Date);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            RecargarDatos();
        }
    }
}
