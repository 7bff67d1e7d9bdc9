using System.Windows.Forms;

namespace Almacen
{
    public partial class AgregarProvedor : Form
    {
        public AgregarProvedor()
        {
            InitializeComponent();
        }
    }
}
