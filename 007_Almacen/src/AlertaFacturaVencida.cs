using System.Windows.Forms;

namespace Almacen
{
    public partial class AlertaFacturaVencida : Form
    {
        public AlertaFacturaVencida()
        {
            InitializeComponent();
        }
    }
}
