using MySqlConnector;
using System;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Clientes : Form
    {
        public Clientes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the active employees in cbVendedor as "E-" + id, the form Principal2 uses when it
        /// fills a client from an online request.
        /// </summary>
        private void Clientes_Load(object sender, EventArgs e)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("SELECT id FROM empleados WHERE Estado <> 'Cancelado' ORDER BY id", conexion);
                conexion.Open();
                MySqlDataReader lector = comando.ExecuteReader();
                cbVendedor.Items.Clear();
                while (lector.Read())
                {
                    cbVendedor.Items.Add("E-" + lector[0]);
                }
            }
        }
    }
}
