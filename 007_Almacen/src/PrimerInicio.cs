using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Dialogo de configuracion inicial de la conexion. Por ahora solo lleva los miembros que usa
    /// InicioSecc; su comportamiento llega en un paso posterior.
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
    }
}
