using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Pide el periodo (dateTimePicker1/2) y el modo F, B o Todos del estado de cuenta.
    /// </summary>
    public partial class frmModobDialog : Form
    {
        public frmModobDialog()
        {
            InitializeComponent();
        }
    }
}
