using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Reporte de facturas; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class ReporteFacturascs : Form
    {
    }
}
