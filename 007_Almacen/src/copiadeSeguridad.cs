using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Copia de seguridad de la base de datos, abierta desde Configuracion.
    /// </summary>
    public partial class copiadeSeguridad : Form
    {
        public copiadeSeguridad()
        {
            InitializeComponent();
        }
    }
}
