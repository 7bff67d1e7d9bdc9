using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Lista de clientes, abierta desde Clientes.
    /// </summary>
    public partial class frmListaClientes : Form
    {
        public frmListaClientes()
        {
            InitializeComponent();
        }
    }
}
