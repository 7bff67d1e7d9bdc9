using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Alerta de productos vencidos; Principal2 la crea sin mostrarla.
    /// </summary>
    public partial class productosVencidos : Form
    {
        public productosVencidos()
        {
            InitializeComponent();
        }
    }
}
