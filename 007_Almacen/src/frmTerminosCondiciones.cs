using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Terminos y condiciones; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class frmTerminosCondiciones : Form
    {
    }
}
