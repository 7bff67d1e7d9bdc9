using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Ventana de ventas; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class Ventas : Form
    {
    }
}
