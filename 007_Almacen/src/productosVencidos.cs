using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Alerta de productos vencidos: los articulos cuya FechaVencimiento ya paso. Principal2 la
    /// muestra en su panel; se carga cada vez que se muestra.
    /// </summary>
    public partial class productosVencidos : Form
    {
        public productosVencidos()
        {
            InitializeComponent();
        }

        public void cargar()
        {
            DataTable tabla = ReporteTabla.Llenar("SELECT Codigo, Nombre, Categoria, ROUND(Disponibles, 2) AS Disponibles, FechaVencimiento AS 'Fecha de vencimiento' FROM articulo WHERE FechaVencimiento < NOW() ORDER BY FechaVencimiento");
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Articulos vencidos : " + tabla.Rows.Count;
        }

        private void productosVencidos_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                cargar();
            }
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Productos Vencidos", "Fecha: " + DateTime.Now.ToString("dd/MM/yyyy"), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
