using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Dialogo de un gasto menor (desembolso). Principal2 recarga el historial de desembolsos cuando
    /// devuelve OK; guardar el gasto llega en un paso posterior.
    /// </summary>
    public partial class GastoMenorcs : Form
    {
        public GastoMenorcs()
        {
            InitializeComponent();
        }
    }
}
