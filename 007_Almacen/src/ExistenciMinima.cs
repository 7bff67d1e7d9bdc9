using System.Windows.Forms;

namespace Almacen
{
    public partial class ExistenciMinima : Form
    {
        public ExistenciMinima()
        {
            InitializeComponent();
        }
    }
}
