using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Grupos de ITBIS (tabla itbis).
    /// </summary>
    public partial class ITBIS : Form
    {
        public ITBIS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Muestra los grupos de ITBIS y su tasa.
        /// </summary>
        public void Cargaritbis()
        {
            // The connection is handed over unopened, because Fill opens and closes it by itself.
            // The grid columns take their names from the SELECT, Grupo and ITBIS.
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT Grupo, ITBIS FROM itbis", new MySqlConnection(ConexionDB.obtenerConexion()));
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        /// <summary>
        /// Agrega un grupo de ITBIS con su tasa; los dos son obligatorios y el grupo no se repite.
        /// </summary>
        private void buttonAgregar_Click(object sender, EventArgs e)
        {
            decimal tasa;
            // A blank group or a rate that does not parse with the current culture stops here,
            // before any database access.
            if (textBoxGrupo.Text.Trim() == "" || !decimal.TryParse(textBoxTasa.Text, out tasa))
            {
                MessageBox.Show("Escriba el grupo y su tasa");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                // The check and the insert both use the same trimmed text, so " A " and "A" count
                // as the same group.
                MySqlCommand comando = new MySqlCommand("SELECT COUNT(*) FROM itbis WHERE Grupo = @Grupo", conexion);
                comando.Parameters.AddWithValue("@Grupo", textBoxGrupo.Text.Trim());
                if (Convert.ToInt32(comando.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Ese grupo ya existe");
                    return;
                }
                comando = new MySqlCommand("INSERT INTO itbis (ITBIS, Grupo) VALUES (@ITBIS, @Grupo)", conexion);
                comando.Parameters.AddWithValue("@ITBIS", tasa);
                comando.Parameters.AddWithValue("@Grupo", textBoxGrupo.Text.Trim());
                comando.ExecuteNonQuery();
            }
            // The boxes are cleared only after a successful insert. A duplicate returns early and
            // keeps the input so it can be edited.
            textBoxGrupo.Text = "";
            textBoxTasa.Text = "";
            Cargaritbis();
        }
    }
}
