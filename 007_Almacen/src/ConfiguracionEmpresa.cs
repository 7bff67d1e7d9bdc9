using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class ConfiguracionEmpresa : Form
    {
        // Set by Principal2 from Configuracion.xml; MostrarDetalleFactura shows btnConvertir with it.
        public static bool convertirFactura = false;
        // Whether a sale asks for cash received and change (Compras) and the ticket prints them
        // (MostrarDetalleFactura): datosempresa.esperarVuelta, whose column default is 'True'. This
        // form sets it when it loads the row and when it saves it.
        public static bool esperarVuelta = true;

        public ConfiguracionEmpresa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the company data of the first datosempresa row, when there is one.
        /// </summary>
        private void ConfiguracionEmpresa_Load(object sender, EventArgs e)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT * FROM datosempresa LIMIT 1", conexion);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                if (tabla.Rows.Count > 0)
                {
                    textBoxNombre.Text = tabla.Rows[0]["Nombre"].ToString();
                    textBoxDireccion.Text = tabla.Rows[0]["Direccion"].ToString();
                    textBoxTelefono.Text = tabla.Rows[0]["Telefono"].ToString();
                    textBoxRNC.Text = tabla.Rows[0]["RNC"].ToString();
                    textBoxEslogan.Text = tabla.Rows[0]["eslogan"].ToString();
                    if (tabla.Rows[0]["fechaVencimientoComprobante"] != DBNull.Value)
                    {
                        dtpVencimientoComprobante.Value = Convert.ToDateTime(tabla.Rows[0]["fechaVencimientoComprobante"]);
                    }
                    ckMostrarInformacion.Checked = tabla.Rows[0]["mostrarInforacion"].ToString().ToLower() == "true";
                    ckEsperarVuelta.Checked = tabla.Rows[0]["esperarVuelta"].ToString().ToLower() == "true";
                    esperarVuelta = ckEsperarVuelta.Checked;
                }
            }
        }

        /// <summary>
        /// Writes the company data into datosempresa (a first row is inserted when the table is
        /// empty, as on the first start) and the stock setting into the configuration. Opened as a
        /// dialog by InicioSecc, it then closes with OK.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            if (textBoxNombre.Text == "")
            {
                MessageBox.Show("Escriba el nombre de la empresa");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                bool existe = Convert.ToInt32(new MySqlCommand("SELECT COUNT(*) FROM datosempresa", conexion).ExecuteScalar()) > 0;
                MySqlCommand comando = new MySqlCommand(existe
                    ? "UPDATE datosempresa SET Nombre = @Nombre, Direccion = @Direccion, Telefono = @Telefono, RNC = @RNC, eslogan = @eslogan, " +
                      "fechaVencimientoComprobante = @fechaVencimientoComprobante, mostrarInforacion = @mostrarInforacion, esperarVuelta = @esperarVuelta"
                    : "INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC, eslogan, fechaVencimientoComprobante, mostrarInforacion, esperarVuelta) " +
                      "VALUES (@Nombre, @Direccion, @Telefono, @RNC, @eslogan, @fechaVencimientoComprobante, @mostrarInforacion, @esperarVuelta)", conexion);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text);
                comando.Parameters.AddWithValue("@Direccion", textBoxDireccion.Text);
                comando.Parameters.AddWithValue("@Telefono", textBoxTelefono.Text);
                comando.Parameters.AddWithValue("@RNC", textBoxRNC.Text);
                comando.Parameters.AddWithValue("@eslogan", textBoxEslogan.Text);
                comando.Parameters.AddWithValue("@fechaVencimientoComprobante", dtpVencimientoComprobante.Value.Date);
                comando.Parameters.AddWithValue("@mostrarInforacion", ckMostrarInformacion.Checked.ToString());
                comando.Parameters.AddWithValue("@esperarVuelta", ckEsperarVuelta.Checked.ToString());
                comando.ExecuteNonQuery();
            }
            esperarVuelta = ckEsperarVuelta.Checked;
            FuncionesPropias.ModificarConfiguracion("ArticulosSinDisponivilidad", ckArticulosDisponibles.Checked);
            MessageBox.Show("Datos guardados");
            if (Modal)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
