using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Pide el codigo de una cotizacion (CTC-n) para importarla en la factura; Compras lee textBox1.
    /// </summary>
    public partial class InsertarCotizacion : Form
    {
        public InsertarCotizacion()
        {
            InitializeComponent();
        }
    }
}
