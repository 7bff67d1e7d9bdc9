using MySqlConnector;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class CuentaPorPagar : Form
    {
        public CuentaPorPagar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the suppliers as "codigo - nombre", keeping proveedores.id as the value.
        /// </summary>
        public void CargarProveedor()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT id, CONCAT(codigo, ' - ', nombre) AS proveedor FROM proveedores ORDER BY nombre", conexion);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                comboBoxProveedor.DisplayMember = "proveedor";
                comboBoxProveedor.ValueMember = "id";
                comboBoxProveedor.DataSource = tabla;
            }
        }
    }
}
