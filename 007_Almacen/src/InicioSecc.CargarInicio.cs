/*
 * Runs the start-up sequence of the login form, together with the helpers that sequence calls.
 * Form1_Load works through its steps in a fixed order: local app settings, promotion of temp_
 * files, first-run dialogs that make sure an administrator, company data and NCF rows exist, a
 * version check against the configuracion table, the account state check, and filling the user
 * list. It then starts clienteOnline on a background thread. That thread gives this installation
 * an identifier from GenerateCode and keeps its state in step with a remote clientes table.
 * Several steps swallow their exceptions, so a failure there lets the later steps run.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using Newtonsoft.Json;

namespace Almacen
{
    public partial class InicioSecc : Form
    {
        /// <summary>
        /// Returns the machine's public address as plain text from the service that config.json
        /// urlIP names; with no service set nothing is asked and the address stays empty. Any
        /// network failure is rethrown with its message prefixed.
        /// </summary>
        private static string ObtenerDireccionIPPública()
        {
            string ipPublica = string.Empty;
            string url = FuncionesPropias.LeerConfiguracion<string>("urlIP");
            if (url == "")
            {
                return ipPublica;
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    // DownloadString returns the response body unchanged, so whatever the service
                    // sends, including any trailing newline, becomes the stored address.
                    ipPublica = client.DownloadString(url);
                }
            }
            catch (Exception ex)
            {
                // Maneja errores (sin conexión a Internet, etc.)
                throw new Exception("Error al obtener la dirección IP pública: " + ex.Message);
            }

            return ipPublica;
        }

        /// <summary>
        /// Writes the key into the executable's own .config file. It adds the key when it is absent
        /// and overwrites it otherwise.
        /// </summary>
        public static void AddOrUpdateAppSetting(string key, string value)
        {
            System.Configuration.Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationCollection settings = configFile.AppSettings.Settings;

            // Si la clave no existe, la agregamos; si existe, actualizamos el valor
            if (settings[key] == null)
            {
                settings.Add(key, value);
            }
            else
            {
                settings[key].Value = value;
            }

            // Guardamos los cambios
            configFile.Save(ConfigurationSaveMode.Modified);
            // The refresh drops the cached appSettings section, so a later GetAppSetting call
            // reads the value just saved instead of the one loaded at start-up.
            ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
        }
        /// <summary>
        /// A missing key comes back as "", so callers can test for "not set" by comparing with "".
        /// Null is returned only when the configuration file itself cannot be read.
        /// </summary>
        public static string GetAppSetting(string key)
        {
            try
            {
                // Intenta obtener el valor de la clave
                string value = ConfigurationManager.AppSettings[key];

                // Si el valor es null, devuelve un valor predeterminado
                return value ?? "";
            }
            catch (ConfigurationErrorsException ex)
            {
                // Maneja errores al leer el archivo
                Console.WriteLine("Error al leer la configuración: " + ex.Message);
                return null;
            }
        }
        void VerificarNCF()
        {
        }

        /// <summary>
        /// Seeds the ncf table only when it is completely empty; a table that already has any row
        /// is left as it is. After a successful seed, and also after any database error, the
        /// CofigurarNCF form is loaded with cargar() and shown modally.
        /// </summary>
        public void VerificarYCrearNCF()
        {
            CofigurarNCF cofigurarNCF = new CofigurarNCF();
            using (MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                try
                {
                    connection.Open();

                    // Verificar si la tabla NCF tiene registros
                    string countQuery = "SELECT COUNT(*) FROM ncf";
                    MySqlCommand countCommand = new MySqlCommand(countQuery, connection);
                    int count = Convert.ToInt32(countCommand.ExecuteScalar());

                    // The seed is seven rows with IDs 1 to 5, 7 and 8, so no row gets ID 6. Each
                    // row starts with zero counters and the mask '00000000'.
                    if (count == 0)
                    {
                        // Si no tiene registros, insertar los valores
                        string insertQuery = @"
                        INSERT INTO ncf (ID, SecuenciaFija, SecuenciaVariable, NoActual, Mascara, Autorizados, Descripcion, Alertar)
                        VALUES
                        (1, 'B02', 0, 0, '00000000', 0, 'CONSUMIDOR FINAL', 0),
                        (2, 'B14', 0, 0, '00000000', 0, 'FACTURA CON REGIMEN ESPECIAL', 0),
                        (3, 'B15', 0, 0, '00000000', 0, 'EMPRESAS GUBERNAMENTALES', 0),
                        (4, 'B04', 0, 0, '00000000', 0, 'NOTA DE CREDITO', 0),
                        (5, 'B03', 0, 0, '00000000', 0, 'DEBITO O DEVOLUCION', 0),
                        (7, 'B01', 0, 0, '00000000', 0, 'FACTURA CON VALOR FISCAL', 0),
                        (8, '000', 0, 0, '00000000', 0, 'FACTURA', 0);
                    ";

                        MySqlCommand insertCommand = new MySqlCommand(insertQuery, connection);
                        insertCommand.ExecuteNonQuery();

                        Console.WriteLine("Registros NCF insertados correctamente.");
                        cofigurarNCF.cargar();
                        cofigurarNCF.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                        cofigurarNCF.WindowState = FormWindowState.Normal;
                        cofigurarNCF.ShowDialog();
                    }
                    else
                    {
                        Console.WriteLine("Ya existen registros en la tabla NCF, no se requiere inserción.");
                    }
                }
                catch (Exception ex)
                {
                    cofigurarNCF.WindowState = FormWindowState.Normal;
                    cofigurarNCF.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                    cofigurarNCF.cargar();
                    cofigurarNCF.ShowDialog();
                    Console.WriteLine("Error al verificar o insertar NCF: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Runs once when the form loads, and the order of its steps matters. Local settings come
        /// first. The first-run dialogs must run before VerificarYCrearNCF, and the configuracion
        /// checks must run before CargarEmpleados and the background sync.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            diasLicencia = ConfiguracionLicencia.CargarDiasLicencia();
            string md = GetAppSetting("MargenBeneficio");
            // "" means the key is absent, so the default "MK" is written. A null result, which
            // comes from an unreadable config file, does not match "" and writes nothing.
            if (md == "")
            {
                AddOrUpdateAppSetting("MargenBeneficio", "MK");
            }
            try
            {
                label10.Text = "Version: " + versionSistema;
                txtServer.Text = FuncionesPropias.Desencriptar("bMKddHKcJ7P/U+BYgB7ogUhEWi4WzBMaIvdjMww6FQgzpFwTFHSSYcwRJtcha7KgofTFekiCU2X1znRWe8wLwk6YDmF+OCEW3iaqD4Cv26NJZcuShwivfM7CaL5/7v2A\r\n");
                string directorio = Environment.CurrentDirectory;
                string[] archivos = Directory.GetFiles(directorio);

                // Files named with the temp_ prefix in the working directory are promoted over
                // their counterparts. For example, temp_Almacen.exe is renamed to Almacen.exe
                // after any existing Almacen.exe is deleted.
                foreach (string rutaCompleta in archivos)
                {
                    string nombreArchivo = Path.GetFileName(rutaCompleta);
                    if (nombreArchivo.StartsWith("temp_"))
                    {
                        // Replace removes every occurrence of "temp_" in the name, not only the
                        // prefix. For example, temp_a_temp_b.dll becomes a_b.dll.
                        string nuevoNombre = nombreArchivo.Replace("temp_", "");
                        string rutaNueva = Path.Combine(directorio, nuevoNombre);

                        try
                        {
                            // Elimina el archivo destino si ya existe
                            if (File.Exists(rutaNueva))
                            {
                                File.Delete(rutaNueva);
                            }

                            File.Move(rutaCompleta, rutaNueva);
                            Console.WriteLine($"El archivo {nombreArchivo} ha sido renombrado a {nuevoNombre}.");
                        }
                        catch (Exception ex)
                        {
                            // A failure on one file is reported, and the loop goes on with the
                            // remaining files.
                            MessageBox.Show($"No se pudo actualizar el archivo {nuevoNombre}: {ex.Message}");
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                // cargarXML runs only while NombreCliente is empty in config.json.
                if (FuncionesPropias.LeerConfiguracion<string>("NombreCliente") == "")
                {
                    cargarXML();
                }
                checPrinipal.Checked = FuncionesPropias.LeerConfiguracion<bool>("alamcen_principal");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The administrator, company and NCF checks run only when the PrimerInicio dialog
            // returns OK.
            PrimerInicio primerinicio = new PrimerInicio();
            if (primerinicio.ShowDialog() == DialogResult.OK)
            {
                CrearAdministrador crearAdministrador = new CrearAdministrador();
                MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
                MySqlDataAdapter allRows = new MySqlDataAdapter("SELECT * FROM empleados", conn);
                DataSet AllRowset = new DataSet();
                allRows.Fill(AllRowset);
                // An empty empleados table means there is no user who can log in, so the
                // CrearAdministrador dialog is shown. Cancelling it closes this form.
                if (AllRowset.Tables[0].Rows.Count == 0)
                {
                    if (crearAdministrador.ShowDialog() == DialogResult.OK)
                    {

                    }
                    else
                    {
                        this.Close();
                    }
                }
                ConfiguracionEmpresa configuracionEmpresa = new ConfiguracionEmpresa();
                configuracionEmpresa.WindowState = FormWindowState.Normal;
                configuracionEmpresa.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                allRows = new MySqlDataAdapter("SELECT * FROM datosempresa", conn);
                AllRowset = new DataSet();
                allRows.Fill(AllRowset);
                // With no datosempresa row, the company setup dialog is required, and cancelling
                // it closes the form.
                if (AllRowset.Tables[0].Rows.Count == 0)
                {
                    if (configuracionEmpresa.ShowDialog() == DialogResult.OK)
                    {

                    }
                    else
                    {
                        this.Close();
                    }
                }
                VerificarYCrearNCF();
            }
            else
            {

            }
            // Errors from the database structure check are ignored. When that happens, lbVersionDB
            // keeps its previous text.
            try
            {
                VerificarBaseDatosNueva();
                lbVersionDB.Text = idVersionDb.ToString();
                VerificarNCF();
            }
            catch
            {

            }

            MySqlConnection conn1 = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter dataAdapter1 = new MySqlDataAdapter("SELECT versionSistema  FROM configuracion ", conn1);
            DataTable dataTable = new DataTable();
            dataAdapter1.Fill(dataTable);
            try
            {
                // The installed versionSistema is compared with the value stored in the database,
                // parsed with the current culture. For example, 2.4 here and 2.5 stored calls
                // actualizarSistemaRed. 2.5 here and 2.4 stored calls crearCopia. Equal values
                // call neither. An empty table or an unparsable value throws and is ignored.
                if (versionSistema < double.Parse(dataTable.Rows[0]["versionSistema"].ToString()))
                {
                    actualizarSistemaRed();
                }
                if (versionSistema > double.Parse(dataTable.Rows[0]["versionSistema"].ToString()))
                {
                    crearCopia();
                }
            }
            catch
            {

            }
            dataAdapter1 = new MySqlDataAdapter("SELECT *  FROM configuracion ", conn1);

            dataTable = new DataTable();
            dataAdapter1.Fill(dataTable);
            // An empty configuracion table is passed to verificarActualizar. Otherwise only the
            // first row is checked.
            if (dataTable.Rows.Count == 0)
            {
                verificarActualizar("", "SELECT *  FROM configuracion ");
            }
            else
            {
                // A cancelled state hides and disables login and configuration controls, leaving
                // only the license button visible.
                if (dataTable.Rows[0]["Estado"].ToString() == "cancelado")
                {
                    MessageBox.Show("Su usuario se encuentra cancelado pongase en contacto con la administración ");
                    buttonIniciar.Visible = false;
                    btnConifg.Visible = false;
                    buttonIniciar.Enabled = false;
                    comboBoxUsuario.Enabled = false;
                    comboBoxUsuario.Visible = false;
                    btnLicencia.Visible = true;
                    label2.Visible = false;
                    label3.Text = "Licencia";
                }
                else
                {
                    try
                    {
                        // If tiempoInactividad is missing or not an integer,
                        // FuncionesPropias.tiempoInactividad keeps whatever value it already had.
                        FuncionesPropias.tiempoInactividad = int.Parse(dataTable.Rows[0]["tiempoInactividad"].ToString());


                    }
                    catch (Exception)
                    {

                    }
                }
            }
            validadCliente();
            CargarEmpleados();


            try
            {
                // clienteOnline runs on its own thread, so the load finishes without waiting for
                // the remote database or the public address service.
                Thread thread = new Thread(new ThreadStart(clienteOnline));
                thread.Start(); // Iniciamos el hilo
            }
            catch
            {

            }
            // Each of the four printer settings (Matricial, PtoVta, Laser, PDF) is set to
            // "Virtual" only when it is currently empty. A value already chosen is never
            // overwritten.
            if (FuncionesPropias.LeerConfiguracion<string>("Matricial") == "")
            {
                FuncionesPropias.ModificarConfiguracion<string>("Matricial", "Virtual");
            }
            if (FuncionesPropias.LeerConfiguracion<string>("PtoVta") == "")
            {
                FuncionesPropias.ModificarConfiguracion<string>("PtoVta", "Virtual");
            }
            if (FuncionesPropias.LeerConfiguracion<string>("Laser") == "")
            {
                FuncionesPropias.ModificarConfiguracion<string>("Laser", "Virtual");
            }
            if (FuncionesPropias.LeerConfiguracion<string>("PDF") == "")
            {
                FuncionesPropias.ModificarConfiguracion<string>("PDF", "Virtual");
            }
        }
        /// <summary>
        /// Works in two stages. The first makes sure configuracion holds a clienteOnline
        /// identifier. The second looks that identifier up in the remote clientes table, then
        /// either registers it or copies the remote state back and updates the remote record.
        /// </summary>
        private void clienteOnline()
        {
            MySqlConnection conn1 = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter dataAdapter1 = new MySqlDataAdapter("SELECT clienteOnline FROM configuracion", conn1);

            DataTable dataTable = new DataTable();
            try
            {
                dataAdapter1.Fill(dataTable);
                // An empty configuracion table gets a new row that holds only the generated
                // identifier.
                if (dataTable.Rows.Count == 0)
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.CommandText = "INSERT INTO `configuracion` (`clienteOnline`) VALUES (@codigo);";
                    cmd.Parameters.AddWithValue("@codigo", GenerateCode());
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = conn1;
                    conn1.Open();
                    cmd.ExecuteNonQuery();
                    conn1.Close();
                }
                else
                {
                    // An existing but blank identifier is filled in. The UPDATE has no WHERE
                    // clause, so every row in configuracion receives the same code.
                    if (dataTable.Rows[0][0].ToString() == "")
                    {
                        MySqlCommand cmd = new MySqlCommand();
                        cmd.CommandText = "update configuracion set clienteOnline = @codigo ";
                        cmd.Parameters.AddWithValue("@codigo", GenerateCode());
                        cmd.CommandType = CommandType.Text;
                        cmd.Connection = conn1;
                        conn1.Open();
                        cmd.ExecuteNonQuery();
                        conn1.Close();
                    }
                }
            }
            catch (Exception)
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = "ALTER TABLE configuracion ADD COLUMN `clienteOnline` VARCHAR(45)";
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn1;
                conn1.Open();
                cmd.ExecuteNonQuery();
                conn1.Close();

                cmd = new MySqlCommand();
                cmd.CommandText = "update configuracion set clienteOnline = @codigo ";
                cmd.Parameters.AddWithValue("@codigo", GenerateCode());
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn1;
                conn1.Open();
                cmd.ExecuteNonQuery();
                conn1.Close();
            }
            try
            {
                MySqlCommand cmd = new MySqlCommand();

                // table holds the current configuracion row, re-read after the first stage; table2
                // holds the company row.
                MySqlDataAdapter dp = new MySqlDataAdapter("SELECT * FROM configuracion", conn1);
                DataTable table = new DataTable();
                dp.Fill(table);

                MySqlDataAdapter dp2 = new MySqlDataAdapter("SELECT * FROM datosempresa", conn1);
                DataTable table2 = new DataTable();


                dp2.Fill(table2);

                MySqlConnection conn = new MySqlConnection(ConexionDB.sqlConnectionOnlineClietes);
                MySqlDataAdapter allRows = new MySqlDataAdapter("SELECT *  FROM clientes where identificador = @identificador", conn);
                // The identifier comes from dataTable, read before the first stage. If
                // configuracion had no rows at that point, this indexing throws, and the outer
                // catch skips the remote sync until the next start.
                allRows.SelectCommand.Parameters.AddWithValue("@identificador", dataTable.Rows[0]["clienteOnline"].ToString());
                DataTable AllRowset = new DataTable();

                allRows.Fill(AllRowset);
                // An installation not yet known remotely is inserted with its company name,
                // identifier, database version and a fresh activation code. An error in that
                // insert is ignored.
                if (AllRowset.Rows.Count == 0)
                {
                    try
                    {
                        cmd = new MySqlCommand();
                        cmd.CommandText = "insert into clientes (nombre, identificador, versiondb,claveActivacion) values (@nombre, @identificador, @versiondb, @claveActivacion)";
                        cmd.Parameters.AddWithValue("@nombre", table2.Rows[0]["Nombre"].ToString());
                        cmd.Parameters.AddWithValue("@identificador", table.Rows[0]["clienteOnline"].ToString());
                        cmd.Parameters.AddWithValue("@versiondb", table.Rows[0]["versiondb"].ToString());
                        cmd.Parameters.AddWithValue("@claveActivacion", GenerateCode());
                        cmd.CommandType = CommandType.Text;
                        cmd.Connection = conn;
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {

                    // The remote state takes precedence: a remote "cancelado" is copied into every
                    // local configuracion row.
                    if (AllRowset.Rows[0]["estado"].ToString() == "cancelado")
                    {
                        cmd.CommandText = " update configuracion set estado = 'cancelado'  ";
                        cmd.CommandType = CommandType.Text;
                        cmd.Connection = conn1;
                        conn1.Open();
                        cmd.ExecuteNonQuery();
                        conn1.Close();
                    }
                    else if (AllRowset.Rows[0]["estado"].ToString() == "normal" && table.Rows[0]["estado"].ToString() == "cancelado")
                    {
                        cmd = new MySqlCommand();
                        cmd.CommandText = " update configuracion set estado = 'activo'  ";
                        cmd.CommandType = CommandType.Text;
                        cmd.Connection = conn1;
                        conn1.Open();
                        cmd.ExecuteNonQuery();
                        conn1.Close();
                        MessageBox.Show("Sistema reactivado");
                        Application.Restart();
                    }
                    // This update of the remote record runs whenever the identifier was found,
                    // even after the state handling above. It sends the name, versions, public
                    // address, RNC and the local FechaAct.
                    using (MySqlCommand cmd1 = new MySqlCommand())
                    {
                        cmd1.CommandText = @"UPDATE `clientes` 
                           SET `nombre` = @nombre, 
                               `versiondb` = @versiondb, 
                               `ip` = @ip, 
                               `vesionSistema` = @versionSistema, 
                               `RNC` = @RNC, 
                               `fehaPrueba` =  @fechaPrueba
                           WHERE `identificador` = @identificador";
                        cmd1.CommandType = CommandType.Text;
                        cmd1.Connection = conn;

                        cmd1.Parameters.AddWithValue("@nombre", table2.Rows[0]["Nombre"].ToString());
                        cmd1.Parameters.AddWithValue("@versiondb", idVersionDb);
                        // A failure to fetch the public address throws here. The outer catch then
                        // swallows it, and the remote record is not updated.
                        cmd1.Parameters.AddWithValue("@ip", ObtenerDireccionIPPública());
                        cmd1.Parameters.AddWithValue("@versionSistema", versionSistema);
                        cmd1.Parameters.AddWithValue("@RNC", table2.Rows[0]["RNC"].ToString());
                        cmd1.Parameters.AddWithValue("@identificador", dataTable.Rows[0]["clienteOnline"].ToString());
                        // FechaAct is parsed with the current culture. An empty or unparsable
                        // value throws and also skips the update.
                        cmd1.Parameters.AddWithValue("@fechaPrueba", DateTime.Parse(table.Rows[0]["FechaAct"].ToString()));
                        conn.Open();
                        cmd1.ExecuteNonQuery();
                        conn.Close();
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        // Método para generar un código único
        public string GenerateCode()
        {
            // usedCodes.Add returns false for a code it already holds, so the loop keeps drawing
            // until a code not yet recorded in usedCodes is found. The new code is recorded in
            // usedCodes as part of the same check.
            string code;
            do
            {
                code = GenerateRandomCode();
            } while (!usedCodes.Add(code)); // Intentar agregar; si ya existe, generar otro código

            return code;
        }

        // Método auxiliar para generar un código de 8 caracteres alfanuméricos
        private string GenerateRandomCode()
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

            char[] code = new char[8];
            for (int i = 0; i < code.Length; i++)
            {
                // ObtenerEnteroAleatorio draws uniformly from the 36 symbols using the cryptographic generator.
                // With 8 positions that gives 36^8, about 2.8 trillion, possible codes.
                code[i] = chars[ObtenerEnteroAleatorio(chars.Length)];
            }
            return new string(code);

        }

        // RandomNumberGenerator.GetInt32 does not exist on .NET Framework: bytes that would bias the
        // remainder are drawn again.
        private static int ObtenerEnteroAleatorio(int maximo)
        {
            byte[] b = new byte[1];
            using (var rng = RandomNumberGenerator.Create())
            {
                // With maximo 36: 256 % 36 is 4, so byte values from 252 to 255 are drawn again.
                // Each result from 0 to 35 then comes from exactly seven of the 252 accepted byte
                // values.
                do rng.GetBytes(b); while (b[0] >= 256 - 256 % maximo);
            }
            return b[0] % maximo;
        }
        /// <summary>
        /// Returns the shared static conexion field unchanged.
        /// </summary>
        public static string ObtenerconexionString()
        {
            return conexion;
        }
        private void buttonIniciar_Click(object sender, EventArgs e)
        {
            // Hands the selected or typed user name and the password to IniciarSeccion.
            IniciarSeccion(comboBoxUsuario.Text, textBoxPass.Text);



        }
        /// <summary>
        /// Fills the user combo with the user names of employees whose TieneUsuario is not 'N' and
        /// whose estado is not 'Cancelado'.
        /// </summary>
        public void CargarEmpleados()
        {
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand cmd = new MySqlCommand();
            cmd = new MySqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "SELECT nombreUsuario FROM empleados WHERE TieneUsuario <> 'N' and estado<>'Cancelado'";
            cmd.Connection = conn;
            conn.Open();
            MySqlDataReader reader = cmd.ExecuteReader();
            // The list is cleared before reading, so calling this again replaces the names instead
            // of adding duplicates.
            comboBoxUsuario.Items.Clear();
            while (reader.Read())
            {
                // A null value is added as an empty entry, so each returned row still gets one
                // item.
                comboBoxUsuario.Items.Add(reader[0]?.ToString() ?? "");
            }

        }


    }

}
