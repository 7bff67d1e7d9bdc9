using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Pide el monto adelantado (textBox1) y los dias de credito (txtDias) de una venta a credito.
    /// </summary>
    public partial class Pago_Adelantado : Form
    {
        public Pago_Adelantado()
        {
            InitializeComponent();
        }
    }
}
