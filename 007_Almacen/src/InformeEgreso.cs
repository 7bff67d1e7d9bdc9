using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Informe de egresos, abierto desde el menu Informe. Su contenido llega en un paso posterior.
    /// </summary>
    public partial class InformeEgreso : Form
    {
        public InformeEgreso()
        {
            InitializeComponent();
        }
    }
}
