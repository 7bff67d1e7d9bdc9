using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Copia de seguridad de la base de datos, abierta desde Configuracion: la exporta con
    /// MySqlBackup a un .sql de la carpeta backUpDB (la que usa tambien la consola del proveedor) y
    /// restaura la copia elegida de esa lista.
    /// </summary>
    public partial class copiadeSeguridad : Form
    {
        public copiadeSeguridad()
        {
            InitializeComponent();
        }

        private const string Carpeta = "backUpDB";

        private void copiadeSeguridad_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                CargarCopias();
            }
        }

        /// <summary>
        /// The .sql files of backUpDB, newest first.
        /// </summary>
        private void CargarCopias()
        {
            listBoxCopias.Items.Clear();
            if (Directory.Exists(Carpeta))
            {
                foreach (string archivo in Directory.GetFiles(Carpeta, "*.sql").OrderByDescending(File.GetLastWriteTime))
                {
                    listBoxCopias.Items.Add(Path.GetFileName(archivo));
                }
            }
        }

        /// <summary>
        /// Exports the whole database to backUpDB\&lt;base&gt;_yyyyMMdd_HHmmss.sql.
        /// </summary>
        private void buttonCrear_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Carpeta);
            string archivo = Path.Combine(Carpeta, new MySqlConnectionStringBuilder(ConexionDB.obtenerConexion()).Database + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".sql");
            using (MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion()))
            using (MySqlCommand cmd = new MySqlCommand())
            using (MySqlBackup mb = new MySqlBackup(cmd))
            {
                cmd.Connection = cn;
                cn.Open();
                mb.ExportToFile(archivo);
            }
            CargarCopias();
            MessageBox.Show("Copia creada: " + archivo);
        }

        /// <summary>
        /// Replaces the database's data with the chosen copy, after asking.
        /// </summary>
        private void buttonRestaurar_Click(object sender, EventArgs e)
        {
            if (listBoxCopias.SelectedItem == null)
            {
                MessageBox.Show("Seleccione una copia");
                return;
            }
            string archivo = Path.Combine(Carpeta, listBoxCopias.SelectedItem.ToString());
            if (MessageBox.Show("Los datos actuales se reemplazaran por los de " + archivo + ". ¿Continuar?", "Restaurar", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            using (MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion()))
            using (MySqlCommand cmd = new MySqlCommand())
            using (MySqlBackup mb = new MySqlBackup(cmd))
            {
                cmd.Connection = cn;
                cn.Open();
                mb.ImportFromFile(archivo);
            }
            MessageBox.Show("Copia restaurada");
        }
    }
}
