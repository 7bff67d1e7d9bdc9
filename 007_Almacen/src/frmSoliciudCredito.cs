using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Solicitud de credito; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class frmSoliciudCredito : Form
    {
        public frmSoliciudCredito()
        {
            InitializeComponent();
        }
    }
}
