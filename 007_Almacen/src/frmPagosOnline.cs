using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Pagos recibidos en linea, abierto desde la notificacion de pago.
    /// </summary>
    public partial class frmPagosOnline : Form
    {
        public frmPagosOnline()
        {
            InitializeComponent();
        }
    }
}
