using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Conduce (nota de entrega); Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class frmConduce : Form
    {
        public frmConduce()
        {
            InitializeComponent();
        }
    }
}
