using MySqlConnector;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Clientes : Form
    {
        public Clientes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the active employees in cbVendedor as "E-" + id, the form Principal2 uses when it
        /// fills a client from an online request, and the receipt types of ncf for the client's
        /// usual one.
        /// </summary>
        private void Clientes_Load(object sender, EventArgs e)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("SELECT id FROM empleados WHERE Estado <> 'Cancelado' ORDER BY id", conexion);
                conexion.Open();
                MySqlDataReader lector = comando.ExecuteReader();
                // Cleared first so loading again does not duplicate the entries.
                cbVendedor.Items.Clear();
                while (lector.Read())
                {
                    cbVendedor.Items.Add("E-" + lector[0]);
                }
            }
            FuncionesPropias.MYSqlSetCombobox(ref comboBoxTipoNCF, "SELECT Descripcion FROM ncf", "");
        }

        /// <summary>
        /// A masked phone box with nothing typed still holds its literals; it is saved empty.
        /// </summary>
        private static string Telefono(MaskedTextBox caja)
        {
            // One digit is enough to keep the whole text as the box returns it. Only a box with no
            // digit at all is saved as an empty string.
            return caja.Text.Any(char.IsDigit) ? caja.Text : "";
        }

        /// <summary>
        /// Saves a new client into usuarios; the name is required.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            if (textBoxNombre.Text.Trim() == "")
            {
                MessageBox.Show("Escriba el nombre del cliente");
                return;
            }
            decimal maximo = 0;
            // A blank box saves 0. Anything else must parse in the current culture, or nothing is
            // written.
            if (textBoxMaxAcreditar.Text.Trim() != "" && !decimal.TryParse(textBoxMaxAcreditar.Text, out maximo))
            {
                MessageBox.Show("Maximo a acreditar invalido");
                return;
            }
            int facturasPermitidas = 0;
            // A blank box saves 0. Otherwise the text must be a whole number that fits in an int.
            if (textBoxFacturasPermitidas.Text.Trim() != "" && !int.TryParse(textBoxFacturasPermitidas.Text, out facturasPermitidas))
            {
                MessageBox.Show("Facturas permitidas invalido");
                return;
            }
            long id;
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("INSERT INTO usuarios (Nombre, Cedula, Direccion, Telefono, Nomb_de_Contacto, Tel_del_Contacto, Maximo_Acreditar, Tipo_de_NCF, Estado, vendedor, provincia, region, correo, facturasPermitidas) VALUES (@Nombre, @Cedula, @Direccion, @Telefono, @NombContacto, @TelContacto, @Maximo, @TipoNCF, 'Activo', @vendedor, @provincia, @region, @correo, @facturasPermitidas)", conexion);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text.Trim());
                comando.Parameters.AddWithValue("@Cedula", textBoxCedula.Text.Trim());
                comando.Parameters.AddWithValue("@Direccion", textBoxDIreccion.Text.Trim());
                comando.Parameters.AddWithValue("@Telefono", Telefono(maskedTextBoxTelefono));
                comando.Parameters.AddWithValue("@NombContacto", textBoxNombreContacto.Text.Trim());
                comando.Parameters.AddWithValue("@TelContacto", Telefono(maskedTextBoxTelContacto));
                comando.Parameters.AddWithValue("@Maximo", maximo);
                comando.Parameters.AddWithValue("@TipoNCF", comboBoxTipoNCF.Text);
                // Only text starting with "E-" is read as an employee id, so "E-12" saves 12.
                // Blank or any other text saves NULL. int.Parse throws if what follows the prefix
                // is not a whole number.
                comando.Parameters.AddWithValue("@vendedor", cbVendedor.Text.StartsWith("E-") ? (object)int.Parse(cbVendedor.Text.Substring(2)) : DBNull.Value);
                comando.Parameters.AddWithValue("@provincia", textBoxProvincia.Text.Trim());
                comando.Parameters.AddWithValue("@region", textBoxRegion.Text.Trim());
                comando.Parameters.AddWithValue("@correo", textBoxCorreo.Text.Trim());
                comando.Parameters.AddWithValue("@facturasPermitidas", facturasPermitidas);
                conexion.Open();
                comando.ExecuteNonQuery();
                id = comando.LastInsertedId;
            }
            // The audit entry takes the generated key as int; the user sees the same key with the
            // "C-" prefix.
            FuncionesPropias.InsertarRegistro((int)id, "INSERT", "usuarios");
            MessageBox.Show("Cliente guardado: C-" + id);
            // Only direct children of the form are cleared. Combo boxes, and boxes placed inside
            // containers, keep their values for the next client.
            foreach (Control control in Controls)
            {
                if (control is TextBox || control is MaskedTextBox)
                {
                    control.Text = "";
                }
            }
        }
    }
}
