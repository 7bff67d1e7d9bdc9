using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Alerta de existencia minima: los articulos con menos disponibles que su ExistMin. Principal2
    /// la muestra en su panel; se carga cada vez que se muestra.
    /// </summary>
    public partial class ExistenciMinima : Form
    {
        public ExistenciMinima()
        {
            InitializeComponent();
        }

        public void cargar()
        {
            DataTable tabla = ReporteTabla.Llenar("SELECT Codigo, Nombre, Categoria, ROUND(Disponibles, 2) AS Disponibles, ExistMin AS 'Existencia minima' FROM articulo WHERE Disponibles < ExistMin ORDER BY Nombre");
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Articulos bajo la existencia minima : " + tabla.Rows.Count;
        }

        private void ExistenciMinima_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                cargar();
            }
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Existencia Minima", "Fecha: " + DateTime.Now.ToString("dd/MM/yyyy"), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
