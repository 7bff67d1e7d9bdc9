using System.Windows.Forms;

namespace Almacen
{
    public partial class BombearAgua : Form
    {
    }
}
