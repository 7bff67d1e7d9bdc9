using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Lista de proveedores; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class frmListaProveedores : Form
    {
        public frmListaProveedores()
        {
            InitializeComponent();
        }
    }
}
