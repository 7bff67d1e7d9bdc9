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
                // Each call replaces the grid's DataSource with a freshly filled table, sorted by
                // Nombre.
                dataGridView1.DataSource = tabla;
            }
        }

        /// <summary>
        /// Agrega un formato; el nombre es obligatorio y no se repite.
        /// </summary>
        private void buttonAgregar_Click(object sender, System.EventArgs e)
        {
            // Whitespace-only names are rejected. The same trimmed text is then used for both the
            // duplicate check and the insert, so leading or trailing spaces never reach the table.
            if (textBoxNombre.Text.Trim() == "")
            {
                MessageBox.Show("Escriba el nombre del formato");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand("SELECT COUNT(*) FROM formato WHERE Nombre = @Nombre", conexion);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text.Trim());
                if (System.Convert.ToInt32(comando.ExecuteScalar()) > 0)
                {
                    // A duplicate stops here and leaves the text box as typed, so the name can be
                    // corrected without retyping.
                    MessageBox.Show("Ese formato ya existe");
                    return;
                }
                comando = new MySqlCommand("INSERT INTO formato (Nombre) VALUES (@Nombre)", conexion);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text.Trim());
                comando.ExecuteNonQuery();
            }
            // The box is cleared and the grid reloaded only after a successful insert, so the new
            // name shows in its sorted place.
            textBoxNombre.Text = "";
            CargarFormatos();
        }
    }
}
