using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Registro de actividad; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class frmRegistroActividad : Form
    {
        public frmRegistroActividad()
        {
            InitializeComponent();
        }
    }
}
