using System.Windows.Forms;

namespace Almacen
{
    public partial class InformeBancario : Form
    {
    }
}
