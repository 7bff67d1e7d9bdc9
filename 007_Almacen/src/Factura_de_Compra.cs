using System.Windows.Forms;

namespace Almacen
{
    public partial class Factura_de_Compra : Form
    {
        public Factura_de_Compra()
        {
            InitializeComponent();
        }
    }
}
