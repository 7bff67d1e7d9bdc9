using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Ventana de monedas; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class Monedas : Form
    {
    }
}
