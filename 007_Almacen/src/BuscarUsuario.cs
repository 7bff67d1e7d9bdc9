using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class BuscarUsuario : Form
    {
        public BuscarUsuario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills comboBoxID with every client as "C-" + id, the form Principal2 writes into it.
        /// </summary>
        public void Cargar()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("SELECT id FROM usuarios ORDER BY id DESC", conexion);
                conexion.Open();
                MySqlDataReader lector = comando.ExecuteReader();
                // Cleared on each call so reloading does not duplicate entries; the list shows the
                // highest id first.
                comboBoxID.Items.Clear();
                while (lector.Read())
                {
                    comboBoxID.Items.Add("C-" + lector[0]);
                }
            }
        }

        public void LimpiarCampos()
        {
            // Clearing this box fires comboBoxID_TextChanged, but an empty string fails the "C-"
            // check, so no query runs.
            comboBoxID.Text = "";
            textBoxNombre.Text = "";
            textBoxCedula.Text = "";
            textBoxDIreccion.Text = "";
            textBoxTelefono.Text = "";
            textBoxNombreContacto.Text = "";
            textBoxTelContacto.Text = "";
            textBoxMaxAcreditar.Text = "";
        }

        /// <summary>
        /// Shows the client whose "C-" + id is in comboBoxID; any other text leaves the fields as
        /// they are.
        /// </summary>
        private void comboBoxID_TextChanged(object sender, EventArgs e)
        {
            int id;
            // Runs on every keystroke, so typing "C-12" queries "C-1" first. Text without the
            // prefix or with a non-integer tail never reaches the database.
            if (!comboBoxID.Text.StartsWith("C-") || !int.TryParse(comboBoxID.Text.Substring(2), out id))
            {
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT * FROM usuarios WHERE id = @id", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                // When no client has this id, the fields keep the previous client's values rather
                // than being cleared.
                if (tabla.Rows.Count > 0)
                {
                    textBoxNombre.Text = tabla.Rows[0]["Nombre"].ToString();
                    textBoxCedula.Text = tabla.Rows[0]["Cedula"].ToString();
                    textBoxDIreccion.Text = tabla.Rows[0]["Direccion"].ToString();
                    textBoxTelefono.Text = tabla.Rows[0]["Telefono"].ToString();
                    textBoxNombreContacto.Text = tabla.Rows[0]["Nomb_de_Contacto"].ToString();
                    textBoxTelContacto.Text = tabla.Rows[0]["Tel_del_Contacto"].ToString();
                    textBoxMaxAcreditar.Text = tabla.Rows[0]["Maximo_Acreditar"].ToString();
                }
            }
        }

        /// <summary>
        /// Saves the changes to the client shown; the name is required.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            int id;
            if (!comboBoxID.Text.StartsWith("C-") || !int.TryParse(comboBoxID.Text.Substring(2), out id))
            {
                MessageBox.Show("Seleccione un cliente");
                return;
            }
            if (textBoxNombre.Text.Trim() == "")
            {
                MessageBox.Show("Escriba el nombre del cliente");
                return;
            }
            // A blank field saves 0. Any other text must parse as a decimal in the current
            // culture, with surrounding spaces allowed.
            decimal maximo = 0;
            if (textBoxMaxAcreditar.Text.Trim() != "" && !decimal.TryParse(textBoxMaxAcreditar.Text, out maximo))
            {
                MessageBox.Show("Maximo a acreditar invalido");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("UPDATE usuarios SET Nombre = @Nombre, Cedula = @Cedula, Direccion = @Direccion, Telefono = @Telefono, Nomb_de_Contacto = @NombContacto, Tel_del_Contacto = @TelContacto, Maximo_Acreditar = @Maximo WHERE id = @id", conexion);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text.Trim());
                comando.Parameters.AddWithValue("@Cedula", textBoxCedula.Text.Trim());
                comando.Parameters.AddWithValue("@Direccion", textBoxDIreccion.Text.Trim());
                comando.Parameters.AddWithValue("@Telefono", textBoxTelefono.Text.Trim());
                comando.Parameters.AddWithValue("@NombContacto", textBoxNombreContacto.Text.Trim());
                comando.Parameters.AddWithValue("@TelContacto", textBoxTelContacto.Text.Trim());
                // maximo is parsed from the untrimmed text, while the text fields are trimmed
                // before saving.
                comando.Parameters.AddWithValue("@Maximo", maximo);
                comando.Parameters.AddWithValue("@id", id);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            // Logged only when the UPDATE did not throw, after its connection is closed.
            FuncionesPropias.InsertarRegistro(id, "UPDATE", "usuarios");
            MessageBox.Show("Cliente guardado");
        }
    }
}
