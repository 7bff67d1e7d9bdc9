/*
 * Administers client accounts in an online database and handles database backups. On Load it fills
 * the client grid from the online `clientes` table and reads the local `configuracion` table. It
 * also lists the backup files of an FTP folder, marking each one "Descargar", or "Actualizar" when
 * a copy already sits in the local backUpDB folder. The first tab switches a client's estado
 * between normal and cancelado and queues SQL text for that client. The second downloads a backup
 * with a progress bar and imports it into a local `backup` database; the third stores 1000 new
 * random activation keys. Two connection fields made in Load are reused by later handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using MySqlConnector;

namespace Almacen.configuracion
{
    public class frmAdministradorSistema : Form
    {
        /// <summary>
        /// Local connection built in Load from ConexionDB.obtenerConexion(); it feeds the
        /// configuracion adapter and later runs the update that follows a backup import.
        /// </summary>
        MySqlConnection MySqlConnection1;
        MySqlDataAdapter adConfiguracion;
        DataTable dsConfiguracion = new DataTable();
        /// <summary>
        /// Online connection created in Load; btnActivar_Click opens and closes it around each
        /// estado update, so that handler needs Load to have run first.
        /// </summary>
        MySqlConnection MySqlConnectionOline;
        MySqlDataAdapter ad;
        DataTable ds = new DataTable();
        string conexionOnline = ConexionDB.sqlConnectionOnlineClietes;
        /// <summary>
        /// Query behind the client grid; cargarFacturas passes it to a fresh adapter on every
        /// refresh.
        /// </summary>
        string FilasSelecionadas = "  SELECT * FROM clientes;  ";
        public frmAdministradorSistema()
        {
            InitializeComponent();
        }


        private void frmAdministradorSistema_Load(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
            }
            catch
            {

            }


            // cargarFacturas contains no await, so it runs to completion here and logs its own
            // errors, which lets Load continue even when the online query fails.
            cargarFacturas();
            // DataAdapter.Fill opens a closed connection and closes it again afterwards, so no
            // explicit Open is needed.
            adConfiguracion = new MySqlDataAdapter("SELECT * FROM configuracion", MySqlConnection1);
            adConfiguracion.Fill(dsConfiguracion);


            MySqlConnectionOline = new MySqlConnection(conexionOnline);


            ad = new MySqlDataAdapter(" select * from clientes", MySqlConnectionOline);
            ad.Fill(ds);

            // Listing errors are caught below and only logged, leaving dataGridView1 empty or
            // partly filled while the rest of the form still works.
            try
            {
                // Obtener la lista de archivos usando el método FTP
                List<string> archivos = GetAllFtpFiles();

                // Mostrar los nombres de los archivos por consola
                foreach (string archivo in archivos)
                {
                    Console.WriteLine(archivo);
                    string texto = "Descargar";
                    // Relative path, resolved against the process's current directory: the same
                    // backUpDB folder that RutaBackUp and DownloadFileAsync use.
                    if (File.Exists("backUpDB/" + archivo))
	                {
                        texto = "Actualizar";
                    }

                    // Values fill the Nombre and Descargar columns in order; the button label
                    // tells the user whether a local copy exists.
                    dataGridView1.Rows.Add(archivo, texto);

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al obtener la lista de archivos: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns bare file names from an FTP ListDirectory call, using the server URL and
        /// credentials read from configuration. Errors propagate to the caller.
        /// </summary>
        private List<string> GetAllFtpFiles()
        {
            try
            {
                // Credentials
                // Servidor de copias (config.json): ftpCopias es la carpeta backUpDB en FTP.
                string ftpServerIp = FuncionesPropias.LeerConfiguracion<string>("ftpCopias");
                string ftpUserName = FuncionesPropias.LeerConfiguracion<string>("ftpUsuario");
                string ftpPassword = FuncionesPropias.LeerConfiguracion<string>("ftpClave");
                string uri = ftpServerIp;
                // Conect ot server
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                // Read all files one-by-one
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());

                List<string> lines = new List<string>();
                string line = reader.ReadLine();
                // Reading stops at end of stream (ReadLine returns null) or at the first blank
                // line.
                while (!string.IsNullOrEmpty(line))
                {
                    // Servers may prefix entries with a path, so only the last '/' segment is
                    // kept: "backUpDB/copia.sql" becomes "copia.sql".
                    string[] archivos = line.Split('/');

                    line = archivos[archivos.Count()-1];
                    lines.Add( line);
                    line = reader.ReadLine();
                }


                reader.Close();

                return lines;
            }
            catch (Exception ex) { throw ex; }
        }





        /// <summary>
        /// Wraps cargarFacturas and swallows anything it lets through.
        /// </summary>
        public void carga()
        {
            try
            {
                cargarFacturas();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the client grid from a new connection on each call, and only after
        /// FuncionesPropias.CheckInternetConnection reports a connection; otherwise the grid keeps
        /// its previous contents. Because the grid is rebound to a new DataTable, its columns take
        /// the names of the clientes table columns that the click handlers look up.
        /// </summary>
        public async void cargarFacturas()
        {
            MySqlConnection MySqlConnectionOline = new MySqlConnection(ConexionDB.sqlConnectionOnlineClietes);

            MySqlDataAdapter ad = new MySqlDataAdapter(FilasSelecionadas, MySqlConnectionOline);
            DataTable DT = new DataTable();
            try
            {
                    bool isConnected = FuncionesPropias.CheckInternetConnection();
                if (isConnected)
                {
                    ad.Fill(DT);
                    dataGridView2.DataSource = DT;
                    Console.WriteLine("Conexión a Internet está activa.");
                }
            }
            catch (MySqlException ex)
            {
                Console.WriteLine("Error de MySQL: " + ex.Message);
                // Manejar errores relacionados con la base de datos de MySQL
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error general: " + ex.Message);
                // Manejar otros errores generales
            }

        }

        /// <summary>
        /// Copies the selected client's fields into the side labels and sets the action button's
        /// text. "normal" gives "Cancelar", "cancelado" gives "Activar", and any other estado
        /// leaves the previous text, so the button then repeats the last action shown.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            lbNombre.Text = dataGridView2.CurrentRow.Cells["nombre"].Value.ToString();
            lbIdentificador.Text = dataGridView2.CurrentRow.Cells["identificador"].Value.ToString();
            lbEstado.Text = dataGridView2.CurrentRow.Cells["estado"].Value.ToString();
            lbDeuda.Text = dataGridView2.CurrentRow.Cells["deuda"].Value.ToString();

            if (dataGridView2.CurrentRow.Cells["estado"].Value.ToString() == "normal")
            {
                btnActivar.Text = "Cancelar";
            }
            if (dataGridView2.CurrentRow.Cells["estado"].Value.ToString() == "cancelado")
            {
                btnActivar.Text = "Activar";
            }
        }

        /// <summary>
        /// The button text chooses the action: "Activar" writes estado normal and "Cancelar" writes
        /// cancelado, for the row's identificador. The grid is then reloaded, but the button text
        /// only changes on the next cell click.
        /// </summary>
        private void btnActivar_Click(object sender, EventArgs e)
        {

            if (btnActivar.Text == "Activar")
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = " update clientes set estado = 'normal' where   identificador = @identificador";
                cmd.Parameters.AddWithValue("@identificador", dataGridView2.CurrentRow.Cells["identificador"].Value.ToString());
                cmd.CommandType = CommandType.Text;
                cmd.Connection = MySqlConnectionOline;
                MySqlConnectionOline.Open();
                cmd.ExecuteNonQuery();
                MySqlConnectionOline.Close();
                MessageBox.Show("Sistena Activado");
                cargarFacturas();
            }
            else if (btnActivar.Text == "Cancelar")
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = " update clientes set estado = 'cancelado' where   identificador = @identificador";
                cmd.Parameters.AddWithValue("@identificador", dataGridView2.CurrentRow.Cells["identificador"].Value.ToString());
                cmd.CommandType = CommandType.Text;
                cmd.Connection = MySqlConnectionOline;
                MySqlConnectionOline.Open();
                cmd.ExecuteNonQuery();
                MySqlConnectionOline.Close();
                MessageBox.Show("Sistena Cancelado");
                cargarFacturas();

            }

        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header clicks, so only clicks on a data row's Descargar button
            // start a download.
            if (e.RowIndex >= 0 && e.ColumnIndex == dataGridView1.Columns["Descargar"].Index)
            {
                // The file name is appended to urlCopias with no separator added, so the
                // configured value must end with one.
                comprobarDatos(FuncionesPropias.LeerConfiguracion<string>("urlCopias") + dataGridView1.Rows[e.RowIndex].Cells["Nombre"].Value.ToString(), dataGridView1.Rows[e.RowIndex].Cells["Nombre"].Value.ToString());
            }

        }

        /// <summary>
        /// Last percentage reported by the download; shared by ProgessChanged and setPogresbar.
        /// </summary>
        int porcentaje = 0;
        private async void comprobarDatos(string url, string nombre)
        {
            // The click handler returns at the first await, and progress comes back through
            // ProgessChanged. A failed download is reported to the user.
            try
            {
                await DownloadFileAsync(url, nombre);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al descargar: " + ex.Message);
            }

        }

        private async Task DownloadFileAsync(string url, string nombre)
        {
            // ServicePointManager is process-wide, so this sets TLS 1.2 for every later request
            // the application makes through it.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using (var client = new frmActualizacion.WebDownload())
            {
                client.Headers["User-Agent"] =
                "User-Agent: Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36" +
                " (KHTML, like Gecko) Chrome/56.0.2924.87 Safari/537.36";
                // Each download creates a new client and subscribes again, so only that download's
                // events reach the handler.
                client.DownloadProgressChanged += ProgessChanged;

                // The file is written to the path that RutaBackUp returns, so names that escape
                // the backUpDB folder throw before any download begins. The folder is made by the
                // first local backup (copiadeSeguridad); a console that has made none gets it here.
                Directory.CreateDirectory("backUpDB");
                await client.DownloadFileTaskAsync(new Uri(url), RutaBackUp(nombre));

            }



        }


        /// <summary>
        /// Maps a file name to an absolute path inside backUpDB, or throws. With "copia.sql" the
        /// result is &lt;cwd&gt;\backUpDB\copia.sql and passes; with "..\x.sql" it resolves to
        /// &lt;cwd&gt;\x.sql, which lacks the folder-plus-separator prefix and throws. Requiring
        /// the trailing separator also rejects sibling folders such as backUpDB2. The ignore-case
        /// comparison matches Windows path rules.
        /// </summary>
        private static string RutaBackUp(string nombre)
        {
            string carpeta = Path.GetFullPath("backUpDB");
            string ruta = Path.GetFullPath(Path.Combine(carpeta, nombre));
            if (!ruta.StartsWith(carpeta + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Nombre de archivo no válido: " + nombre);
            }
            return ruta;
        }

        /// <summary>
        /// Mirrors the reported percentage (0 to 100) into the progress bar and the label next to
        /// it.
        /// </summary>
        public void ProgessChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            porcentaje = e.ProgressPercentage;
            progressBar1.Value = porcentaje;
            label1.Text = porcentaje + "%";
            Console.WriteLine($"Download status: {e.ProgressPercentage}%.");
        }

        private void setPogresbar()
        {

            progressBar1.Value = porcentaje;
        }

        private void brnSimularDB_Click(object sender, EventArgs e)
        {
            // The import only runs on a file already downloaded to backUpDB; the selected row's
            // Nombre is the file name.
            if (File.Exists("backUpDB/" + dataGridView1.CurrentRow.Cells["Nombre"].Value.ToString()))
            {


                // The local server of config.json (conexionServidor), database backup.
                String nameServer = new MySqlConnectionStringBuilder(ConexionDB.obtenerConexion()) { Database = "backup" }.ConnectionString;
                // The import goes into the connection's database, so backup must exist on this server.
                using (MySqlConnection servidor = new MySqlConnection(new MySqlConnectionStringBuilder(nameServer) { Database = "" }.ConnectionString))
                {
                    servidor.Open();
                    // The server-level connection (Database cleared) is needed because a
                    // connection naming a database that does not exist yet cannot be opened.
                    new MySqlCommand("CREATE DATABASE IF NOT EXISTS `backup`", servidor).ExecuteNonQuery();
                }
                // Whatever connection string ConexionDB.obtenerConexion yields after this call is
                // the target of the import below.
                ConexionDB.agregarConexion(nameServer);
                using (MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion()))
                {
                    using (MySqlCommand command = new MySqlCommand())
                    {
                        using (MySqlBackup mb = new MySqlBackup(command))
                        {
                            command.Connection = connection;
                            connection.Open();
                            // RutaBackUp applies the same folder check as for downloads before
                            // MySqlBackup reads the file.
                            mb.ImportFromFile(RutaBackUp(dataGridView1.CurrentRow.Cells["Nombre"].Value.ToString()));
                            connection.Close();


                            MySqlCommand cmd = new MySqlCommand();

                            // The schema is named explicitly, so this runs against the backup
                            // database no matter which database MySqlConnection1 defaults to.
                            cmd.CommandText = "UPDATE `backup`.`empleados` SET `pass` = '' WHERE(`id` = '1'); ";
                            cmd.CommandType = CommandType.Text;
                            cmd.Connection = MySqlConnection1;
                            MySqlConnection1.Open();
                            cmd.ExecuteNonQuery();
                            MySqlConnection1.Close();

                            // Opens InicioSecc after the import and update; this form stays open.
                            InicioSecc f = new InicioSecc();
                            f.Show();


                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Debes descargarlo");
            }
        }




       

        /// <summary>
        /// Queues textBox1's text as a "pendiente" row in sentenciasSql for the selected client,
        /// stamped with the local time. A missing selection or a non-numeric idclientes throws
        /// inside the try and is only written to the console; the text box is cleared only when a
        /// row was inserted.
        /// </summary>
        private void btnConsultasSQL_Click(object sender, EventArgs e)
        {
            
            // Configura tu cadena de conexión
            string connectionString = conexionOnline;

            // Crea una conexión a la base de datos
            using (var connection = new MySqlConnection(connectionString))
            {
                try
                {
                    connection.Open();

                    // Inserta datos en la tabla 'sentenciasSql'
                    string insertQuery = "INSERT INTO sentenciasSql (fecha, sentencia, estado,idcliente,identificador) VALUES (@fecha, @sentencia, @estado,  @idcliente, @identificador)";

                    using (MySqlCommand command = new MySqlCommand(insertQuery, connection))
                    {
                        // Parámetros para prevenir ataques de inyección SQL
                        command.Parameters.AddWithValue("@fecha", DateTime.Now);
                        command.Parameters.AddWithValue("@sentencia", textBox1.Text);
                        command.Parameters.AddWithValue("@estado", "pendiente");
                        command.Parameters.AddWithValue("@identificador", dataGridView2.CurrentRow.Cells["identificador"].Value.ToString());
                        command.Parameters.AddWithValue("@idcliente", int.Parse(dataGridView2.CurrentRow.Cells["idclientes"].Value.ToString()));

                        // Ejecuta la consulta de inserción
                        int rowsAffected = command.ExecuteNonQuery();

                        // Verifica si la inserción fue exitosa
                        if (rowsAffected > 0)
                        {
                           textBox1.Text = "";
                        }
                        else
                        {
                            MessageBox.Show("No se insertaron datos.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Manejo de errores
                    Console.WriteLine("Error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Inserts 1000 new keys over one connection kept open for the whole loop; each key is
        /// regenerated until ClaveExistente finds no match. Nothing here catches exceptions, so a
        /// database error ends the loop and escapes the click handler.
        /// </summary>
        private void btnClaces_Click(object sender, EventArgs e)
        {



            string connectionStringClaces = conexionOnline;

            // Generar 1000 claves de activación
            // Crear una conexión a la base de datos
            var connection = new MySqlConnection(connectionStringClaces);

                // Generar y validar claves continuamente hasta tener 1000
                connection.Open();
                for (int i = 0; i < 1000; i++)
                {


                    string claveActivacion = GenerarClaveActivacion();

                    // Verificar si la clave ya existe en la base de datos
                    bool claveExistente = ClaveExistente(claveActivacion, connection);

                    // Si la clave ya existe, generar una nueva hasta que sea única
                    while (claveExistente)
                    {
                        claveActivacion = GenerarClaveActivacion();
                        claveExistente = ClaveExistente(claveActivacion, connection);
                    }

                    // Guardar la clave en la base de datos
                    GuardarClaveEnBaseDeDatos(claveActivacion, connection);

                    // Mostrar la clave de activación
                    Console.WriteLine("Clave de activación generada: " + claveActivacion);

                }
                connection.Close();



        }

        /// <summary>
        /// Each of the 16 random bytes picks one of the 62 alphabet characters by remainder: byte
        /// 200 gives 200 % 62 = 14, the letter 'O'. Keys are always 16 characters long.
        /// </summary>
        static string GenerarClaveActivacion()
        {
            StringBuilder claveBuilder = new StringBuilder();
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                byte[] tokenBuffer = new byte[16]; // 128 bits de entropía
                rng.GetBytes(tokenBuffer);
                foreach (byte b in tokenBuffer)
                {
                    claveBuilder.Append("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789"[b % "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789".Length]);
                }
            }
            return claveBuilder.ToString();
        }

        /// <summary>
        /// Needs an already open connection; true when at least one stored row has this exact key.
        /// </summary>
        static bool ClaveExistente(string clave, MySqlConnection conexion)
        {
            string consulta = "SELECT COUNT(*) FROM ClavesActivacion WHERE clave = @clave";
            MySqlCommand cmd = new MySqlCommand(consulta, conexion);
            cmd.Parameters.AddWithValue("@clave", clave);

            int count = Convert.ToInt32(cmd.ExecuteScalar());
            return count > 0;
        }

        /// <summary>
        /// Needs an already open connection; inserts only the clave column.
        /// </summary>
        static void GuardarClaveEnBaseDeDatos(string clave, MySqlConnection conexion)
        {
            string consulta = "INSERT INTO ClavesActivacion (clave) VALUES (@clave)";
            MySqlCommand cmd = new MySqlCommand(consulta, conexion);
            cmd.Parameters.AddWithValue("@clave", clave);
            cmd.ExecuteNonQuery();
        }

        private Panel panel2;
        private Label lbNombre;
        private Button btnConsultasSQL;
        private Label lbDeuda;
        private Label lbEstado;
        private Label lbIdentificador;
        private Button btnActivar;
        private DataGridView dataGridView2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panel1;
        private Panel panel5;
        private Label labelTotalFact;
        private Label label3;
        private TabPage tabPage2;
        private DataGridView dataGridView1;
        private Panel panel3;
        private Button brnSimularDB;
        private DataGridViewTextBoxColumn Nombre;
        private DataGridViewButtonColumn Descargar;
        private Label label1;
        private ProgressBar progressBar1;
        private TextBox textBox1;
        private TabPage tabPage3;
        private Button btnClaces;
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs and wires the Load, CellClick and Click handlers. The Nombre and
        /// Descargar column names set here are the names the download and import code looks up.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.textBox1 = new TextBox();
            this.btnConsultasSQL = new Button();
            this.lbDeuda = new Label();
            this.lbEstado = new Label();
            this.lbIdentificador = new Label();
            this.btnActivar = new Button();
            this.lbNombre = new Label();
            this.dataGridView2 = new DataGridView();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.panel1 = new Panel();
            this.panel5 = new Panel();
            this.labelTotalFact = new Label();
            this.label3 = new Label();
            this.tabPage2 = new TabPage();
            this.dataGridView1 = new DataGridView();
            this.Nombre = new DataGridViewTextBoxColumn();
            this.Descargar = new DataGridViewButtonColumn();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.brnSimularDB = new Button();
            this.tabPage3 = new TabPage();
            this.btnClaces = new Button();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dataGridView2).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.btnConsultasSQL);
            this.panel2.Controls.Add(this.lbDeuda);
            this.panel2.Controls.Add(this.lbEstado);
            this.panel2.Controls.Add(this.lbIdentificador);
            this.panel2.Controls.Add(this.btnActivar);
            this.panel2.Controls.Add(this.lbNombre);
            this.panel2.Dock = DockStyle.Right;
            this.panel2.Location = new Point(1224, 3);
            this.panel2.Margin = new Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(386, 749);
            this.panel2.TabIndex = 23;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(8, 251);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(374, 245);
            this.textBox1.TabIndex = 157;
            // 
            // btnConsultasSQL
            // 
            this.btnConsultasSQL.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.btnConsultasSQL.Location = new Point(8, 502);
            this.btnConsultasSQL.Margin = new Padding(4, 3, 4, 3);
            this.btnConsultasSQL.Name = "btnConsultasSQL";
            this.btnConsultasSQL.Size = new Size(160, 32);
            this.btnConsultasSQL.TabIndex = 156;
            this.btnConsultasSQL.Text = "Enviar";
            this.btnConsultasSQL.UseVisualStyleBackColor = true;
            this.btnConsultasSQL.Click += new EventHandler(this.btnConsultasSQL_Click);
            // 
            // lbDeuda
            // 
            this.lbDeuda.AutoSize = true;
            this.lbDeuda.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbDeuda.Location = new Point(22, 142);
            this.lbDeuda.Margin = new Padding(4, 0, 4, 0);
            this.lbDeuda.Name = "lbDeuda";
            this.lbDeuda.Size = new Size(66, 24);
            this.lbDeuda.TabIndex = 155;
            this.lbDeuda.Text = "Deuda";
            // 
            // lbEstado
            // 
            this.lbEstado.AutoSize = true;
            this.lbEstado.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbEstado.Location = new Point(22, 102);
            this.lbEstado.Margin = new Padding(4, 0, 4, 0);
            this.lbEstado.Name = "lbEstado";
            this.lbEstado.Size = new Size(68, 24);
            this.lbEstado.TabIndex = 154;
            this.lbEstado.Text = "Estado";
            // 
            // lbIdentificador
            // 
            this.lbIdentificador.AutoSize = true;
            this.lbIdentificador.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbIdentificador.Location = new Point(22, 62);
            this.lbIdentificador.Margin = new Padding(4, 0, 4, 0);
            this.lbIdentificador.Name = "lbIdentificador";
            this.lbIdentificador.Size = new Size(111, 24);
            this.lbIdentificador.TabIndex = 153;
            this.lbIdentificador.Text = "Identificador";
            // 
            // btnActivar
            // 
            this.btnActivar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.btnActivar.Location = new Point(8, 213);
            this.btnActivar.Margin = new Padding(4, 3, 4, 3);
            this.btnActivar.Name = "btnActivar";
            this.btnActivar.Size = new Size(160, 32);
            this.btnActivar.TabIndex = 152;
            this.btnActivar.Text = "Activar";
            this.btnActivar.UseVisualStyleBackColor = true;
            this.btnActivar.Click += new EventHandler(this.btnActivar_Click);
            // 
            // lbNombre
            // 
            this.lbNombre.AutoSize = true;
            this.lbNombre.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbNombre.Location = new Point(22, 24);
            this.lbNombre.Margin = new Padding(4, 0, 4, 0);
            this.lbNombre.Name = "lbNombre";
            this.lbNombre.Size = new Size(79, 24);
            this.lbNombre.TabIndex = 0;
            this.lbNombre.Text = "Nombre";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = Color.White;
            this.dataGridView2.BorderStyle = BorderStyle.None;
            this.dataGridView2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView2.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new Point(0, 0);
            this.dataGridView2.Margin = new Padding(4, 3, 4, 3);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(1220, 749);
            this.dataGridView2.TabIndex = 22;
            this.dataGridView2.CellClick += new DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(4, 3, 4, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1622, 854);
            this.tabControl1.TabIndex = 23;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Location = new Point(4, 33);
            this.tabPage1.Margin = new Padding(4, 3, 4, 3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(4, 3, 4, 3);
            this.tabPage1.Size = new Size(1614, 817);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Activacion";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(4, 3);
            this.panel1.Margin = new Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1220, 749);
            this.panel1.TabIndex = 24;
            // 
            // panel5
            // 
            this.panel5.BackColor = SystemColors.ControlDarkDark;
            this.panel5.Controls.Add(this.labelTotalFact);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(4, 752);
            this.panel5.Margin = new Padding(4, 3, 4, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(1606, 62);
            this.panel5.TabIndex = 22;
            // 
            // labelTotalFact
            // 
            this.labelTotalFact.AutoSize = true;
            this.labelTotalFact.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.labelTotalFact.ForeColor = Color.White;
            this.labelTotalFact.Location = new Point(209, 17);
            this.labelTotalFact.Margin = new Padding(4, 0, 4, 0);
            this.labelTotalFact.Name = "labelTotalFact";
            this.labelTotalFact.Size = new Size(25, 25);
            this.labelTotalFact.TabIndex = 0;
            this.labelTotalFact.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(5, 17);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(178, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = "Total Facturas :";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.White;
            this.tabPage2.Controls.Add(this.dataGridView1);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new Point(4, 33);
            this.tabPage2.Margin = new Padding(4, 3, 4, 3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(4, 3, 4, 3);
            this.tabPage2.Size = new Size(1614, 817);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Base de datos";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Nombre,
            this.Descargar});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(4, 3);
            this.dataGridView1.Margin = new Padding(4, 3, 4, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1050, 811);
            this.dataGridView1.TabIndex = 25;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Nombre
            // 
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            // 
            // Descargar
            // 
            this.Descargar.HeaderText = "Descargar";
            this.Descargar.Name = "Descargar";
            this.Descargar.ReadOnly = true;
            this.Descargar.Resizable = DataGridViewTriState.True;
            this.Descargar.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Controls.Add(this.brnSimularDB);
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(1054, 3);
            this.panel3.Margin = new Padding(4, 3, 4, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(556, 811);
            this.panel3.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.label1.Location = new Point(8, 33);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 25);
            this.label1.TabIndex = 154;
            this.label1.Text = "0%";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(8, 3);
            this.progressBar1.Margin = new Padding(4, 3, 4, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(413, 27);
            this.progressBar1.TabIndex = 153;
            // 
            // brnSimularDB
            // 
            this.brnSimularDB.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.brnSimularDB.Location = new Point(8, 61);
            this.brnSimularDB.Margin = new Padding(4, 3, 4, 3);
            this.brnSimularDB.Name = "brnSimularDB";
            this.brnSimularDB.Size = new Size(160, 32);
            this.brnSimularDB.TabIndex = 152;
            this.brnSimularDB.Text = "Simular";
            this.brnSimularDB.UseVisualStyleBackColor = true;
            this.brnSimularDB.Click += new EventHandler(this.brnSimularDB_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnClaces);
            this.tabPage3.Location = new Point(4, 33);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(1614, 817);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnClaces
            // 
            this.btnClaces.Location = new Point(16, 113);
            this.btnClaces.Name = "btnClaces";
            this.btnClaces.Size = new Size(143, 55);
            this.btnClaces.TabIndex = 0;
            this.btnClaces.Text = "Crear Claves";
            this.btnClaces.UseVisualStyleBackColor = true;
            this.btnClaces.Click += new EventHandler(this.btnClaces_Click);
            // 
            // frmAdministradorSistema
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(1622, 854);
            this.Controls.Add(this.tabControl1);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "frmAdministradorSistema";
            this.Text = "frmAdministradorSistema";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmAdministradorSistema_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.dataGridView2).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
