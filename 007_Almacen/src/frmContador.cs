using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Contador de efectivo abierto como dialogo desde el Cuadre.
    /// </summary>
    public partial class frmContador : Form
    {
        public frmContador()
        {
            InitializeComponent();
        }
    }
}
