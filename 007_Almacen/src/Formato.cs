using MySqlConnector;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Formato : Form
    {
        public Formato()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the purchase/sale formats (units such as box or unit) of the formato table.
        /// </summary>
        public void CargarFormatos()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT Nombre FROM formato ORDER BY Nombre", conexion);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                dataGridView1.DataSource = tabla;
            }
        }
    }
}
