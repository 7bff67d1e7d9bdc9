using MySqlConnector;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Cotizacion : Form
    {
        public Cotizacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the client combo as Compras does: "Ninguno", "Nuevo Cliente", then every client
        /// that is not inactive as "C-" + id, newest first.
        /// </summary>
        public void CargarCLientes()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("SELECT ID FROM usuarios WHERE estado <> 'Inactivo' ORDER BY ID DESC", conexion);
                conexion.Open();
                MySqlDataReader lector = comando.ExecuteReader();
                comboBoxID.Items.Clear();
                comboBoxID.Items.Add("Ninguno");
                comboBoxID.Items.Add("Nuevo Cliente");
                while (lector.Read())
                {
                    comboBoxID.Items.Add("C-" + lector[0]);
                }
                comboBoxID.SelectedIndex = 1;
            }
        }
    }
}
