using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Ventana de inicio del dia; Principal2 solo guarda el campo y la esconde.
    /// </summary>
    public partial class Iniciar_Dia : Form
    {
    }
}
