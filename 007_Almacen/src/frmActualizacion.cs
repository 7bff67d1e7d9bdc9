using System;
using System.Net;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Actualizacion del programa en linea, abierta desde Configuracion con el codigo de verificacion.
    /// </summary>
    public partial class frmActualizacion : Form
    {
        public frmActualizacion()
        {
            InitializeComponent();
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
