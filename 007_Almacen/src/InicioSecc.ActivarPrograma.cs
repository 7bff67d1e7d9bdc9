/*
 * Handles the startup form's activation, maintenance and import actions. A license key typed into
 * the form is checked against the ClavesActivacion table and consumed. The configuracion rows are
 * then marked active with encrypted values, and the application restarts itself. Other handlers
 * open admin or setup dialogs behind a key chord or a typed code, or start CSV loads. LeerCSV
 * turns a semicolon-separated file into ArticuloCSV records, and ActualizarArticulo writes one
 * record's prices and a computed margin to the articulo table, counting each completed update in
 * the shared field x.
 */
using System;
using static Almacen.frmActualizacion;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Windows.Forms;
using MySqlConnector;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using Microsoft.VisualBasic;

namespace Almacen
{
    public partial class InicioSecc : Form
    {
        /// <summary>
        /// Returns true only when the key exists with activada = 0. The check and the update run as
        /// two separate statements on one connection. Any exception is shown to the user and
        /// reported as false rather than rethrown.
        /// </summary>
        private bool ActivarPrograma(string claveActivacion)
        {
            MySqlConnection connection = new MySqlConnection(connectionString);
            try
            {
                connection.Open();

                // Verificar si la clave de activación es válida y no ha sido utilizada
                string query = "SELECT COUNT(*) FROM ClavesActivacion WHERE clave = @clave AND activada = 0";
                MySqlCommand command = new MySqlCommand(query, connection);
                command.Parameters.AddWithValue("@clave", claveActivacion);

                // ExecuteScalar returns the COUNT(*) value; for example, a key stored once and
                // unused gives 1, while a used or unknown key gives 0.
                int count = Convert.ToInt32(command.ExecuteScalar());

                if (count > 0)
                {
                    // Marcar la clave de activación como utilizada
                    string updateQuery = "UPDATE ClavesActivacion SET activada = 1 WHERE clave = @clave";
                    // The update matches on clave alone, so every row holding this key is set to
                    // activada = 1, not only the unused rows counted above.
                    MySqlCommand updateCommand = new MySqlCommand(updateQuery, connection);
                    updateCommand.Parameters.AddWithValue("@clave", claveActivacion);
                    updateCommand.ExecuteNonQuery();

                    // El programa ha sido activado con éxito
                    return true;
                }
                else
                {
                    // La clave de activación no es válida o ya ha sido utilizada
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al activar el programa: " + ex.Message);
                return false;
            }
            finally
            {
                // The finally block closes the connection after either return and after a caught
                // exception; the state check skips Close when Open itself failed.
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }
        private void frmActivacionOnlinea_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exit is requested first and then a new process of the same executable is launched, so
        /// the fresh instance starts with the updated configuration.
        /// </summary>
        private void ReiniciarAplicacion()
        {
            Application.Exit();
            Process.Start(Application.ExecutablePath);
        }

        /// <summary>
        /// Drives the activation flow: empty or whitespace-only input stops early, a valid key
        /// triggers the configuracion update and a restart, and an invalid or failed key only shows
        /// a message.
        /// </summary>
        private void btnLicencia_Click(object sender, EventArgs e)
        {
            string claveActivacion = textBoxPass.Text.Trim();

            if (string.IsNullOrEmpty(claveActivacion))
            {
                MessageBox.Show("Por favor, ingresa una clave de activación.");
                return;
            }

            bool isActivated = ActivarPrograma(claveActivacion);

            if (isActivated)
            {
                MessageBox.Show("¡La activación fue exitosa!");

                MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());

                // The UPDATE is sent as the adapter's SelectCommand, so Fill is what executes it;
                // the DataSet receives no rows and only serves to run the statement. The condition
                // idconfiguracion>0 applies the change to every row with a positive id.
                MySqlDataAdapter leerTabla = new MySqlDataAdapter("update configuracion set Estado = @estado, vencido = @vencido where idconfiguracion>0", conn);
                // Estado and vencido are stored through FuncionesPropias.Encriptar, so code
                // reading these columns must compare against encrypted values, not plain text.
                leerTabla.SelectCommand.Parameters.AddWithValue("@estado", FuncionesPropias.Encriptar("activo"));
                leerTabla.SelectCommand.Parameters.AddWithValue("@vencido", FuncionesPropias.Encriptar("N"));
                // Llenar un conjunto de datos con los datos de la tabla
                DataSet conjuntoDatos = new DataSet();
                leerTabla.Fill(conjuntoDatos);

                ReiniciarAplicacion();
            }
            else
            {
                MessageBox.Show("La clave de activación es inválida.");
            }

        }

        private void btnConsultas_Click(object sender, EventArgs e)
        {

            cargarCSVImcompleto();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            ConsultasSQL f = new ConsultasSQL();
            f.ShowDialog();

        }


        /// <summary>
        /// Downloads synchronously through WebDownload with a browser-like User-Agent header.
        /// SecurityProtocolType.SystemDefault lets the operating system choose the TLS version, and
        /// exceptions from DownloadFile reach the caller.
        /// </summary>
        public static void DownloadFile(string url, string pathToSaveFile)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
            using (WebDownload client = new WebDownload())
            {

                client.Headers["User-Agent"] = "User-Agent: Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/56.0.2924.87 Safari/537.36";
                client.DownloadFile(new Uri(url), pathToSaveFile);
            }
        }

        public void Download(string remoteUri)
        {
            // Starts an asynchronous download into a tepdownload folder under the current
            // directory, keeping the remote file name. The method returns before the transfer
            // ends, and Extract and ProgessChanged report completion and progress on the console.
            string fileName = Path.GetFileName(remoteUri);
            // Create a new WebClient instance.

            string myLocalName = Directory.GetCurrentDirectory() + "/tepdownload/" + fileName;
            using (WebClient myWebClient = new WebClient())
            {
                try
                {
                    // The relative folder name resolves against the current directory, the same
                    // base used to build myLocalName.
                    if (!Directory.Exists("tepdownload"))
                    {
                        Directory.CreateDirectory("tepdownload");
                    }
                    System.Uri myUri = new Uri(remoteUri);

                    myWebClient.Credentials = new NetworkCredential("username", "password");
                    myWebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(Extract);
                    myWebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgessChanged);
                    myWebClient.DownloadFileAsync(myUri, myLocalName);
                }
                catch (Exception)
                {
                    throw;
                }

            }
        }
        /// <summary>
        /// Runs when the asynchronous download finishes; it prints a fixed message without reading
        /// e.Error or e.Cancelled.
        /// </summary>
        public void Extract(object sender, AsyncCompletedEventArgs e)
        {
            Console.WriteLine("File has been downloaded.");
        }

        public void ProgessChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            Console.WriteLine($"Download status: {e.ProgressPercentage}%.");
        }

        

        /// <summary>
        /// Shows the file name, then downloads synchronously into that name relative to the current
        /// directory, blocking the calling thread until the transfer ends.
        /// </summary>
        private void downloadFile(string url)
        {
            String fileName = Path.GetFileName(url);
            MessageBox.Show(fileName);
        

            // Crea una nueva instancia de WebClient
            WebClient wc = new WebClient();
            

            // Descarga el archivo
            wc.DownloadFile(url, fileName);

        }


        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// F1 shows a message box, and Ctrl+Alt+Shift+Y opens the system administrator dialog. The
        /// two checks are independent ifs, so they do not exclude each other.
        /// </summary>
        private void InicioSecc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                MessageBox.Show("ggjghjh");
            }

            if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.Y)
            {
                // Ejecutar la función que deseas
                EjecutarFuncion();
            }
        }


        /// <summary>
        /// The administrator dialog is modal, so this form closes only after that dialog is
        /// dismissed.
        /// </summary>
        private void EjecutarFuncion()
        {
            // Código de la función que deseas ejecutar
            Almacen.configuracion.frmAdministradorSistema administrador = new configuracion.frmAdministradorSistema();
            administrador.ShowDialog();
            this.Close();
        }

        private void checPrinipal_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the checkbox state into the almacenPrincipal field on every change, so other
            // code reads the current choice.
            almacenPrincipal = checPrinipal.Checked;
        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// PrimerInicio opens only when the typed code exactly matches one of the two literals; the
        /// comparison is case-sensitive, and cancelling the input box gives an empty string, which
        /// is rejected.
        /// </summary>
        private void btnConifg_Click(object sender, EventArgs e)
        {
            // Abre un cuadro de diálogo de entrada de texto para que el usuario ingrese el código
            string codigo = Microsoft.VisualBasic.Interaction.InputBox("Ingrese el código de verificación:", "Verificación", "");

            // Verifica si el código ingresado es correcto
            if (codigo == "76hj{;" || codigo == "ysh4650")
            {
                // El código es correcto, ejecuta la función deseada
                PrimerInicio secc = new Almacen.PrimerInicio();
                secc.connectionString = ConexionDB.obtenerConexion();
                secc.probar = false;
                secc.ShowDialog();
                // Runs after the modal setup dialog closes, so changes made there are reflected in
                // the reloaded employee data.
                CargarEmpleados();
            }
            else
            {
                // El código es incorrecto, muestra un mensaje de error o realiza alguna otra acción
                MessageBox.Show("Código incorrecto. No se puede ejecutar la función.");
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
       

            cargarCSV();
        }
        /// <summary>
        /// Reads the file line by line and skips the first line as headers. Columns 0, 3, 4 and 5
        /// fill CODIGO and the three prices; columns 1 and 2 are ignored, and Nombre is left unset.
        /// A price that fails double.TryParse becomes 0, so "abc" gives 0, while numbers parse
        /// under the current culture.
        /// </summary>
        private static List<ArticuloCSV> LeerCSV(string filePath)
        {
            List<ArticuloCSV> lista = new List<ArticuloCSV>();


            using (StreamReader reader = new StreamReader(filePath))
            {

                bool primeraLinea = true;
                

                while (!reader.EndOfStream)
                {
              
                    string line = reader.ReadLine();

                    // Saltar la primera línea (encabezados)
                    if (primeraLinea)
                    {
                        primeraLinea = false;
                        continue;
                    }

                    // Dividir la línea en los campos necesarios
                    string[] fields = line.Split(';');
                    // Lines with fewer than six fields are dropped, which also keeps the fields[5]
                    // access in range.
                    if (fields.Length < 6)
                    {
                        continue;
                    }

                    // Crear un nuevo objeto ArticuloCSV y llenarlo con los valores correspondientes
                    ArticuloCSV articulo = new ArticuloCSV
                    {
                        CODIGO = fields[0].Trim(),

                        PrecioCompra = double.TryParse(fields[3].Trim(), out double precioCompra) ? precioCompra : 0,
                        PrecioDetalle = double.TryParse(fields[4].Trim(), out double precioDetalle) ? precioDetalle : 0,
                        precioMinimo = double.TryParse(fields[5].Trim(), out double precioMinimo) ? precioMinimo : 0
                    };

                    // Agregar el objeto a la lista
                    lista.Add(articulo);


                }
            }

            return lista;
        }

        /// <summary>
        /// Updates one article by Codigo with its prices and a minimum margin in percent, and
        /// strips the text P2 from Nombre. Errors go to the console and a message box without
        /// rethrowing, so a caller looping over many articles moves on to the next one.
        /// </summary>
        private static void ActualizarArticulo(ArticuloCSV articulo)
        {
            using (MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                try
                {
                    connection.Open();

                    // Realizar la actualización en la base de datos para el artículo actual
                    double nuevoMinimoPrecio = 0;

                    try
                    {
                        if (articulo.precioMinimo.ToString() != "0")
                        {
                            // The margin is (precioMinimo − PrecioCompra) / precioMinimo × 100;
                            // for example, a minimum of 120 and a cost of 90 give 30 / 120 × 100 =
                            // 25. A minimum of 0 skips the division and leaves the margin at 0,
                            // and the empty catch also leaves 0 if parsing fails.
                            nuevoMinimoPrecio = ((double.Parse(articulo.precioMinimo.ToString()) - double.Parse(articulo.PrecioCompra.ToString())) / double.Parse(articulo.precioMinimo.ToString())) * 100;
                        }
                    }
                    catch
                    {

                    }
                    string query = "UPDATE articulo SET   Nombre = REPLACE(Nombre, 'P2', '') , PrecioCompra = @PrecioCompra, PrecioDetalle = @PrecioDetalle, precioMinimo = @precioMinimo , margenMinimo = @margenMinimo WHERE Codigo = @Codigo";

                    using (MySqlCommand command = new MySqlCommand(query, connection))
                    {
                        command.Parameters.AddWithValue("@Codigo", articulo.CODIGO);
                        command.Parameters.AddWithValue("@PrecioCompra", articulo.PrecioCompra);
                        command.Parameters.AddWithValue("@PrecioDetalle", articulo.PrecioDetalle);
                        command.Parameters.AddWithValue("@precioMinimo", articulo.precioMinimo);
                        command.Parameters.AddWithValue("@Nombre", articulo.Nombre);


                        command.Parameters.AddWithValue("@margenMinimo", nuevoMinimoPrecio);


                        command.ExecuteNonQuery();
                        // x is incremented after ExecuteNonQuery returns without throwing, even
                        // when no row has this Codigo, since the affected-row count is not
                        // checked.
                        x++;
                    }



                    Console.WriteLine("Artículo con código " + articulo.CODIGO + " actualizado.");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error al actualizar el artículo con código " + articulo.CODIGO + ": " + ex.Message);
                    MessageBox.Show("error");
                }
            }
        }
        /// <summary>
        /// Disposes designer components only when disposing is true, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
