using MySqlConnector;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Almacen
{
    public partial class CrearAdministrador : Form
    {
        public CrearAdministrador()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the administrator as empleados id 1 (the id the rest of the program treats as
        /// the administrator), with its privilegios and ConfImpresora rows as CrearEmpleado does,
        /// every privilege granted ('Y', as for the Cargo 'Administrador'), and returns OK.
        /// InicioSecc only opens this dialog while empleados is empty, before the migrator has
        /// added its columns (app, ...), so only the base columns are written.
        /// </summary>
        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            if (textBoxNombre.Text == "" || textBoxUsuario.Text == "" || textBoxPassword.Text == "")
            {
                MessageBox.Show("Complete el nombre, el usuario y la contraseña");
                return;
            }
            if (textBoxPassword.Text != textBoxConfirmar.Text)
            {
                MessageBox.Show("Las contraseñas no coinciden");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand("INSERT INTO empleados (id, Nombre, Apellido, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado) " +
                    "VALUES (1, @Nombre, @Apellido, @pass, @NombreUsuario, NOW(), 0, 'Administrador', 0, 0, 'Y', 'Activo')", conexion);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text);
                comando.Parameters.AddWithValue("@Apellido", textBoxApellido.Text);
                comando.Parameters.AddWithValue("@pass", textBoxPassword.Text);
                comando.Parameters.AddWithValue("@NombreUsuario", textBoxUsuario.Text);
                comando.ExecuteNonQuery();
                new MySqlCommand("INSERT INTO privilegios (idEmpleado) VALUES (1)", conexion).ExecuteNonQuery();
                DataTable columnas = new DataTable();
                new MySqlDataAdapter("SHOW COLUMNS FROM privilegios WHERE Field NOT IN ('id', 'idEmpleado')", conexion).Fill(columnas);
                new MySqlCommand("UPDATE privilegios SET " + string.Join(", ", columnas.Rows.Cast<DataRow>().Select(c => "`" + c["Field"] + "` = 'Y'")) + " WHERE idEmpleado = 1", conexion).ExecuteNonQuery();
                new MySqlCommand("INSERT INTO ConfImpresora (IDEmpleados) VALUES (1)", conexion).ExecuteNonQuery();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
