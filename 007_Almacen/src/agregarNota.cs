using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Edita la nota de la factura; Compras lee y escribe txtnota.
    /// </summary>
    public partial class agregarNota : Form
    {
        public agregarNota()
        {
            InitializeComponent();
        }
    }
}
