using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Reporte de venta por articulo, abierto desde Informe.
    /// </summary>
    public partial class frmMovimientoMercancia : Form
    {
        public frmMovimientoMercancia()
        {
            InitializeComponent();
        }
    }
}
