using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de cotizaciones por cliente.
    /// </summary>
    public partial class HistorialCotizacion : Form
    {
        public HistorialCotizacion()
        {
            InitializeComponent();
        }

        public DataTable miTablaClientes = new DataTable();

        /// <summary>
        /// Llena el combo con "Todos" y los clientes (tabla usuarios).
        /// </summary>
        public void CargarUsuario()
        {
            miTablaClientes = new DataTable();
            new MySqlDataAdapter("SELECT id, nombre FROM usuarios ORDER BY ID DESC", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(miTablaClientes);
            comboBoxUsuario.Items.Clear();
            comboBoxUsuario.Items.Add("Todos");
            foreach (DataRow fila in miTablaClientes.Rows)
            {
                comboBoxUsuario.Items.Add(fila["nombre"].ToString());
            }
            comboBoxUsuario.SelectedIndex = 0;
        }

        /// <summary>
        /// Lista las cotizaciones (CTC-n), de todos los clientes o del escogido.
        /// </summary>
        public void cargar()
        {
            string sql = "SELECT CONCAT('CTC-', c.ID) AS Codigo, IFNULL(NULLIF(c.nombreCliente, ''), u.Nombre) AS Cliente, c.RNCCliente AS RNC, c.TelefonoCliente AS Telefono, c.DireccionCliente AS Direccion FROM cotizacion c LEFT JOIN usuarios u ON u.id = c.IDCliente";
            if (comboBoxUsuario.SelectedIndex > 0)
            {
                sql += " WHERE c.IDCliente = @id";
            }
            MySqlDataAdapter da = new MySqlDataAdapter(sql + " ORDER BY c.ID DESC", new MySqlConnection(ConexionDB.obtenerConexion()));
            if (comboBoxUsuario.SelectedIndex > 0)
            {
                da.SelectCommand.Parameters.AddWithValue("@id", miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"]);
            }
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
