using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Actualizacion del programa en linea, abierta desde Configuracion con el codigo de verificacion.
    /// El servidor de actualizaciones (config.json urlActualizacion) da la lista de versiones
    /// (VersionesPrograma); cada version da en su urlArchivos la lista de sus archivos
    /// (ArchivosActualizacion), que se bajan junto al programa como temp_&lt;nombre&gt; y rename.exe
    /// pone en su lugar antes de volver a abrir el programa.
    /// </summary>
    public partial class frmActualizacion : Form
    {
        public frmActualizacion()
        {
            InitializeComponent();
        }

        private void frmActualizacion_Load(object sender, EventArgs e)
        {
            string url = FuncionesPropias.LeerConfiguracion<string>("urlActualizacion");
            if (url == "")
            {
                labelEstado.Text = "No hay servidor de actualizaciones (urlActualizacion)";
                return;
            }
            try
            {
                using (WebDownload client = new WebDownload())
                {
                    dataGridView1.DataSource = JsonSerializer.Deserialize<List<VersionesPrograma>>(client.DownloadString(url));
                }
                labelEstado.Text = "Escoja la version y pulse Actualizar";
            }
            catch (Exception ex)
            {
                labelEstado.Text = "No se pudo leer la lista de versiones: " + ex.Message;
            }
        }

        private async void btnActualizar_Click(object sender, EventArgs e)
        {
            if (!(dataGridView1.CurrentRow?.DataBoundItem is VersionesPrograma version))
            {
                MessageBox.Show("Escoja una version");
                return;
            }
            btnActualizar.Enabled = false;
            try
            {
                using (WebDownload client = new WebDownload())
                {
                    client.DownloadProgressChanged += (s, a) => progressBar1.Value = a.ProgressPercentage;
                    List<ArchivosActualizacion> archivos = JsonSerializer.Deserialize<List<ArchivosActualizacion>>(await client.DownloadStringTaskAsync(version.urlArchivos));
                    foreach (ArchivosActualizacion archivo in archivos)
                    {
                        labelEstado.Text = "Descargando " + archivo.nombre;
                        await client.DownloadFileTaskAsync(new Uri(archivo.url), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp_" + archivo.nombre));
                    }
                }
            }
            catch (Exception ex)
            {
                labelEstado.Text = "No se pudo descargar la version " + version.version;
                MessageBox.Show("Error al descargar la actualizacion: " + ex.Message);
                btnActualizar.Enabled = true;
                return;
            }
            MessageBox.Show("Version " + version.version + " descargada. El programa se cerrara para actualizarse.");
            // Como InicioSecc.Command: rename.exe quita el temp_ de los archivos de su carpeta de
            // trabajo y abre el programa. Por su ruta completa: Mono solo busca por el nombre solo
            // los archivos marcados como ejecutables.
            string carpeta = AppDomain.CurrentDomain.BaseDirectory;
            Process.Start(new ProcessStartInfo { FileName = Path.Combine(carpeta, "rename.exe"), WorkingDirectory = carpeta, UseShellExecute = false });
            Environment.Exit(0);
        }

        /// <summary>
        /// WebClient con el que se descargan archivos (InicioSecc.DownloadFile y las copias de
        /// frmAdministradorSistema).
        /// </summary>
        public class WebDownload : WebClient
        {
        }
    }
}
