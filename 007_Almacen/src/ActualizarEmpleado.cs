using MySqlConnector;
using System.Windows.Forms;

namespace Almacen
{
    public partial class ActualizarEmpleado : Form
    {
        public ActualizarEmpleado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills comboBoxID with every employee as "E-" + id, the form Principal2 writes into it.
        /// </summary>
        public void cargar()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("SELECT id FROM empleados ORDER BY id", conexion);
                conexion.Open();
                MySqlDataReader lector = comando.ExecuteReader();
                comboBoxID.Items.Clear();
                while (lector.Read())
                {
                    comboBoxID.Items.Add("E-" + lector[0]);
                }
            }
        }
    }
}
