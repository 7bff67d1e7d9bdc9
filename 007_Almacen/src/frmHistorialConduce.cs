using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Historial de conduces; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class frmHistorialConduce : Form
    {
        public frmHistorialConduce()
        {
            InitializeComponent();
        }
    }
}
