using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// The history windows over a period alone (HistorialDesembolso, HistorialDocumentoCancelado,
    /// HistorialDebitoODevolucion, HistorialNotaCredito, InformeEgreso): each gives its title and the title of its
    /// printout, and fills the list in cargar.
    /// </summary>
    public abstract partial class HistorialPeriodo : Form
    {
        private readonly string tituloImpresion;

        protected HistorialPeriodo(string titulo, string tituloImpresion)
        {
            InitializeComponent();
            Text = labelTitulo.Text = titulo;
            this.tituloImpresion = tituloImpresion;
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public abstract void cargar();

        /// <summary>
        /// Shows the rows of sql in the period (@desde, @hasta).
        /// </summary>
        protected DataTable Listar(string sql)
        {
            DataTable tabla = ReporteTabla.Llenar(sql, "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            return tabla;
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir(tituloImpresion, ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
