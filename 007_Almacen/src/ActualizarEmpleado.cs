using MySqlConnector;
using System;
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
                // Cleared on each call so that reloading does not duplicate entries.
                comboBoxID.Items.Clear();
                while (lector.Read())
                {
                    comboBoxID.Items.Add("E-" + lector[0]);
                }
            }
        }

        /// <summary>
        /// Guarda los datos que Principal2 cargo del empleado "E-" + id, como el modo editar de
        /// CrearEmpleado; el nombre de usuario no se toca aqui.
        /// </summary>
        private void buttonActualizar_Click(object sender, EventArgs e)
        {
            // A password is required only when the employee has a user, which is when "Empleado
            // sin Usuario" is unchecked. Cedula, address and the phone fields may stay empty.
            if (textBoxNombre.Text == "" || textBoxApellido.Text == "" || textBoxSueldo.Text == "" || textBoxCargo.Text == "" || (!checkBoxTipoUsuario.Checked && textBoxPassword.Text == ""))
            {
                MessageBox.Show("Debe llenar los campos vacios");
                return;
            }
            // For an employee without a user, both boxes were cleared by the checkbox handler, so
            // this check passes.
            if (textBoxPassword.Text != textBoxCorfirmarContrasena.Text)
            {
                MessageBox.Show("La contraseña no coincide");
                return;
            }
            // comboBoxID holds "E-" + id, so the id comes from the digits of its text; "E-42"
            // updates id 42.
            int id = int.Parse(FuncionesPropias.ExtraerNumeros(comboBoxID.Text));
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                // pass is always overwritten, and becomes empty for an employee without a user.
                // The username column is not part of this update.
                MySqlCommand comando = new MySqlCommand("UPDATE empleados SET Nombre = @Nombre, Apellido = @Apellido, Cedula = @Cedula, Direccion = @Direccion, Telefono = @Telefono, NombreContacto = @NombreContacto, TelContacto = @TelContacto, pass = @pass, Sueldo = @Sueldo, Cargo = @Cargo, TieneUsuario = @TieneUsuario, Estado = @Estado, app = @app WHERE id = @id", conexion);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text);
                comando.Parameters.AddWithValue("@Apellido", textBoxApellido.Text);
                comando.Parameters.AddWithValue("@Cedula", maskedTextBoxCedula.Text);
                comando.Parameters.AddWithValue("@Direccion", textBoxDIreccion.Text);
                comando.Parameters.AddWithValue("@Telefono", maskedTextBoxTel.Text);
                comando.Parameters.AddWithValue("@NombreContacto", textBoxNombreContacto.Text);
                comando.Parameters.AddWithValue("@TelContacto", maskedTextBoxTelContacto.Text);
                comando.Parameters.AddWithValue("@pass", textBoxPassword.Text);
                // Commas are stripped from the salary before it is stored.
                comando.Parameters.AddWithValue("@Sueldo", FuncionesPropias.QuitaCaracter(textBoxSueldo.Text, ','));
                comando.Parameters.AddWithValue("@Cargo", textBoxCargo.Text);
                // The checkbox is inverted: checked means the employee has no user, so "N" is
                // stored.
                comando.Parameters.AddWithValue("@TieneUsuario", checkBoxTipoUsuario.Checked ? "N" : "Y");
                comando.Parameters.AddWithValue("@Estado", comboBoxEstado.Text);
                comando.Parameters.AddWithValue("@app", App.Checked ? "Y" : "N");
                comando.Parameters.AddWithValue("@id", id);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            // The audit record is written only if the update did not throw.
            FuncionesPropias.InsertarRegistro(id, "UPDATE", "empleados");
            MessageBox.Show("Empleado Actualizado");
        }

        /// <summary>
        /// Un empleado sin usuario no lleva contraseña, como en CrearEmpleado.
        /// </summary>
        private void checkBoxTipoUsuario_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTipoUsuario.Checked)
            {
                // Clearing both boxes keeps them equal, so saving does not fail the password
                // match.
                textBoxPassword.Text = "";
                textBoxCorfirmarContrasena.Text = "";
            }
            textBoxPassword.ReadOnly = checkBoxTipoUsuario.Checked;
            textBoxCorfirmarContrasena.ReadOnly = checkBoxTipoUsuario.Checked;
        }
    }
}
