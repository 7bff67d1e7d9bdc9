using System.Windows.Forms;

namespace Almacen
{
    public partial class EditarFondoDia : Form
    {
        /// <summary>
        /// Aceptar and Cancelar close through DialogResult; callers read textBoxMonto afterward.
        /// </summary>
        public EditarFondoDia()
        {
            InitializeComponent();
        }
    }
}
