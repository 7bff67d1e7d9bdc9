using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Lista de clientes, abierta desde Clientes.
    /// </summary>
    public partial class frmListaClientes : Form
    {
        public frmListaClientes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Los clientes cuyo nombre, cedula o codigo (C-n) contiene lo buscado.
        /// </summary>
        public void Cargar()
        {
            // The code is matched as its "C-n" text, so searching "C-12" finds client 12 and also
            // 120.
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT CONCAT('C-', id) AS Codigo, Nombre, Cedula, Direccion, Telefono, Nomb_de_Contacto AS Contacto, Tel_del_Contacto AS TelContacto, Maximo_Acreditar AS MaximoAcreditar, Tipo_de_NCF AS TipoNCF, Estado FROM usuarios WHERE Nombre LIKE @buscar OR Cedula LIKE @buscar OR CONCAT('C-', id) LIKE @buscar ORDER BY Nombre", new MySqlConnection(ConexionDB.obtenerConexion()));
            // Wrapping the text in % makes this a contains search, and one parameter serves all
            // three LIKEs. A % or _ typed by the user acts as a wildcard.
            da.SelectCommand.Parameters.AddWithValue("@buscar", "%" + textBoxBuscar.Text + "%");
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        private void frmListaClientes_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Cargar();
            }
        }

        private void textBoxBuscar_TextChanged(object sender, EventArgs e)
        {
            Cargar();
        }
    }
}
