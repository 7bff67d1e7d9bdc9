using System.Windows.Forms;

namespace Almacen
{
    public partial class FacturasACobrar : Form
    {
        // Toggled by Principal2's Cobrar button each time it opens this window.
        public static bool recibir = false;

        public FacturasACobrar()
        {
            InitializeComponent();
        }
    }
}
