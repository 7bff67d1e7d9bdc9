using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Lista de proveedores.
    /// </summary>
    public partial class frmListaProveedores : Form
    {
        public frmListaProveedores()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Los proveedores cuyo nombre, codigo o RNC contiene lo buscado.
        /// </summary>
        public void Cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT p.codigo AS Codigo, p.nombre AS Nombre, p.RNC, p.direccion AS Direccion, p.telefono AS Telefono FROM proveedores p WHERE p.nombre LIKE @buscar OR p.codigo LIKE @buscar OR p.RNC LIKE @buscar ORDER BY p.nombre", new MySqlConnection(ConexionDB.obtenerConexion()));
            // Wrapping the text in % makes this a contains search on name, code and RNC. An empty
            // box matches every row where any of them is non-null.
            da.SelectCommand.Parameters.AddWithValue("@buscar", "%" + textBoxBuscar.Text + "%");
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        private void frmListaProveedores_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Cargar();
            }
        }

        private void textBoxBuscar_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke runs a new query.
            Cargar();
        }
    }
}
