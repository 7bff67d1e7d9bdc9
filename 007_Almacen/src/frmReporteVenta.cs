using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Reporte de ventas, abierto desde Informe.
    /// </summary>
    public partial class frmReporteVenta : Form
    {
        public frmReporteVenta()
        {
            InitializeComponent();
        }
    }
}
