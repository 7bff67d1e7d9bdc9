using System.Windows.Forms;

namespace Almacen
{
    public partial class AjustarProducto : Form
    {
        public AjustarProducto()
        {
            InitializeComponent();
        }
    }
}
