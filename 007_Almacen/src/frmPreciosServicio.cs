using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Precios de servicio; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class frmPreciosServicio : Form
    {
    }
}
