using MySqlConnector;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Almacen
{
    public partial class AgregarProvedor : Form
    {
        public AgregarProvedor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves a new supplier into proveedores; the name is required.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            // Only the name is required; a name of only spaces counts as empty.
            if (textBoxNombre.Text.Trim() == "")
            {
                MessageBox.Show("Escriba el nombre del proveedor");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("INSERT INTO proveedores (codigo, nombre, RNC, direccion, telefono) VALUES (@codigo, @nombre, @RNC, @direccion, @telefono)", conexion);
                comando.Parameters.AddWithValue("@codigo", textBoxCodigo.Text.Trim());
                comando.Parameters.AddWithValue("@nombre", textBoxNombre.Text.Trim());
                comando.Parameters.AddWithValue("@RNC", textBoxRNC.Text.Trim());
                comando.Parameters.AddWithValue("@direccion", textBoxDIreccion.Text.Trim());
                // When no digit was typed, an empty string is stored instead of the mask's literal
                // characters.
                comando.Parameters.AddWithValue("@telefono", maskedTextBoxTel.Text.Any(char.IsDigit) ? maskedTextBoxTel.Text : "");
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            MessageBox.Show("Proveedor guardado");
            // The form is cleared only after a successful insert, ready for the next supplier.
            textBoxCodigo.Text = "";
            textBoxNombre.Text = "";
            textBoxRNC.Text = "";
            textBoxDIreccion.Text = "";
            maskedTextBoxTel.Text = "";
        }
    }
}
