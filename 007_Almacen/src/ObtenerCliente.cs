using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Dialogo para escoger un cliente; los llamadores leen la fila escogida de dataGridView1.
    /// </summary>
    public partial class ObtenerCliente : Form
    {
        public ObtenerCliente()
        {
            InitializeComponent();
        }

        private void ObtenerCliente_Load(object sender, EventArgs e)
        {
            cargar();
            dataGridView1.Columns["id"].Visible = false;
        }

        /// <summary>
        /// Lista los clientes (usuarios) cuyo nombre contiene el texto buscado. La columna 0 lleva
        /// el codigo "C-id"; las columnas id, nombre, Cedula, Direccion y Telefono las leen los
        /// llamadores por nombre.
        /// </summary>
        private void cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT CONCAT('C-', id) AS Codigo, id, Nombre AS nombre, Cedula, Direccion, Telefono FROM usuarios WHERE Nombre LIKE @nombre ORDER BY Nombre", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@nombre", "%" + textBoxBuscar.Text + "%");
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        private void textBoxBuscar_TextChanged(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            buttonAceptar_Click(sender, e);
        }
    }
}
