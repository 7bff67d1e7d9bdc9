using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Ventas por vendedor, abierto desde Facturas.
    /// </summary>
    public partial class frmVendedorVentas : Form
    {
        public frmVendedorVentas()
        {
            InitializeComponent();
        }
    }
}
