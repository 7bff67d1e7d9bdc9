using MySqlConnector;
using System;
using System.IO;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Dialogo de configuracion de la base local: servidor, usuario, contraseña y base de datos.
    /// Prueba la conexion, crea la base desde almacen.sql cuando esta vacia y guarda la conexion en
    /// config.json (conexionServidor). InicioSecc lo abre en cada inicio: con una conexion guardada
    /// que funciona y una base ya creada se cierra solo con OK.
    /// </summary>
    public partial class PrimerInicio : Form
    {
        public PrimerInicio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cadena de conexion con la que se abre el dialogo (InicioSecc pone la actual).
        /// </summary>
        public string connectionString = "";
        /// <summary>
        /// InicioSecc lo pone en false cuando el dialogo se abre a mano con el codigo de verificacion.
        /// </summary>
        public bool probar = true;

        private void PrimerInicio_Load(object sender, EventArgs e)
        {
            string conexion = connectionString != "" ? connectionString : ConexionDB.obtenerConexion();
            if (conexion == "")
            {
                return;
            }
            if (probar && BaseCreada(conexion))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MySqlConnectionStringBuilder datos = new MySqlConnectionStringBuilder(conexion);
            txtServidor.Text = datos.Server;
            txtUsuario.Text = datos.UserID;
            txtContrasena.Text = datos.Password;
            txtBaseDatos.Text = datos.Database;
        }

        private MySqlConnectionStringBuilder Datos()
        {
            return new MySqlConnectionStringBuilder
            {
                Server = txtServidor.Text,
                UserID = txtUsuario.Text,
                Password = txtContrasena.Text,
                Database = txtBaseDatos.Text,
                AllowUserVariables = true
            };
        }

        private static int Tablas(string conexion)
        {
            using (MySqlConnection con = new MySqlConnection(conexion))
            {
                con.Open();
                return Convert.ToInt32(new MySqlCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE()", con).ExecuteScalar());
            }
        }

        private static bool BaseCreada(string conexion)
        {
            try
            {
                return Tablas(conexion) > 0;
            }
            catch
            {
                return false;
            }
        }

        private void buttonProbar_Click(object sender, EventArgs e)
        {
            MySqlConnectionStringBuilder datos = Datos();
            datos.Database = "";
            try
            {
                using (MySqlConnection con = new MySqlConnection(datos.ConnectionString))
                {
                    con.Open();
                }
                MessageBox.Show("Conexión correcta");
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo conectar: " + ex.Message);
            }
        }

        /// <summary>
        /// Crea la base si no existe y, si no tiene tablas, la carga desde almacen.sql (junto al
        /// programa); el migrador de InicioSecc la lleva despues a la ultima version. La copia
        /// hospedada y el registro de clientes, si no tienen conexion guardada, quedan en el mismo
        /// servidor (almacen_online y registro_clientes, que crea setup.sh).
        /// </summary>
        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            MySqlConnectionStringBuilder datos = Datos();
            if (datos.Database == "")
            {
                MessageBox.Show("Escriba el nombre de la base de datos");
                return;
            }
            try
            {
                MySqlConnectionStringBuilder servidor = Datos();
                servidor.Database = "";
                using (MySqlConnection con = new MySqlConnection(servidor.ConnectionString))
                {
                    con.Open();
                    new MySqlCommand("CREATE DATABASE IF NOT EXISTS `" + datos.Database.Replace("`", "``") + "`", con).ExecuteNonQuery();
                }
                if (Tablas(datos.ConnectionString) == 0)
                {
                    using (MySqlConnection con = new MySqlConnection(datos.ConnectionString))
                    {
                        con.Open();
                        new MySqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "almacen.sql")), con).ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo preparar la base de datos: " + ex.Message);
                return;
            }
            ConexionDB.agregarConexion(datos.ConnectionString);
            if (ConexionDB.obtenerConexionOnline() == "")
            {
                datos.Database = "almacen_online";
                FuncionesPropias.ModificarConfiguracion("sqlConnectionOnline", datos.ConnectionString);
            }
            if (ConexionDB.sqlConnectionOnlineClietes == "")
            {
                datos.Database = "registro_clientes";
                FuncionesPropias.ModificarConfiguracion("sqlConnectionOnlineClientes", datos.ConnectionString);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
