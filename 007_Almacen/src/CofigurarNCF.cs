using MySqlConnector;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class CofigurarNCF : Form
    {
        public CofigurarNCF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows every fiscal receipt sequence of the ncf table.
        /// </summary>
        public void cargar()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT * FROM ncf ORDER BY ID", conexion);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                dataGridView1.DataSource = tabla;
            }
        }
    }
}
