using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Pide el motivo de una anulacion; Anular lee textBoxMotivo.
    /// </summary>
    public partial class MotivoAnulacion : Form
    {
        public MotivoAnulacion()
        {
            InitializeComponent();
        }
    }
}
