using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Muestra las lineas de la factura con su disponibilidad; Compras llena dataGridView1 y lee
    /// la columna "disponible" de cada fila al volver con OK.
    /// </summary>
    public partial class frmCambioDisponibilidad : Form
    {
        public frmCambioDisponibilidad()
        {
            InitializeComponent();
        }
    }
}
