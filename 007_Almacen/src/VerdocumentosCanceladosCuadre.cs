using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Muestra en dataGridView1 la tabla que el Cuadre le asigna (documentos cancelados o desembolsos).
    /// </summary>
    public partial class VerdocumentosCanceladosCuadre : Form
    {
        public VerdocumentosCanceladosCuadre()
        {
            InitializeComponent();
        }
    }
}
