using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// The history windows over purchases by period and supplier (HistorialEgreso,
    /// HistorialFacturaCompra, HistorialCuentaPagar): each gives its title, the title of its
    /// printout and the column whose purchase a double click opens, and fills the list in cargar.
    /// </summary>
    public abstract partial class HistorialProveedor : Form
    {
        private readonly string tituloImpresion;
        private readonly string columnaFactura;

        public DataTable miTablaProveedores = new DataTable();

        protected HistorialProveedor(string titulo, string tituloImpresion, string columnaFactura)
        {
            InitializeComponent();
            Text = labelTitulo.Text = titulo;
            this.tituloImpresion = tituloImpresion;
            this.columnaFactura = columnaFactura;
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        /// <summary>
        /// Llena el combo con "Todos" y los proveedores.
        /// </summary>
        public void CargarProveedor()
        {
            miTablaProveedores = ReporteTabla.CargarProveedores(comboBoxProveedor);
        }

        public abstract void cargar();

        /// <summary>
        /// Shows the rows of sql in the period (@desde, @hasta), only the chosen supplier's when one
        /// is chosen (columnaProveedor = @id), in that order.
        /// </summary>
        protected DataTable Listar(string sql, string columnaProveedor, string orden)
        {
            if (comboBoxProveedor.SelectedIndex > 0)
            {
                sql += " AND " + columnaProveedor + " = @id";
            }
            DataTable tabla = ReporteTabla.Llenar(sql + " ORDER BY " + orden, "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date,
                "@id", comboBoxProveedor.SelectedIndex > 0 ? miTablaProveedores.Rows[comboBoxProveedor.SelectedIndex - 1]["id"] : 0);
            dataGridView1.DataSource = tabla;
            return tabla;
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir(tituloImpresion + " - " + comboBoxProveedor.Text, ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        protected void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ReporteTabla.AbrirFactura(dataGridView1.Rows[e.RowIndex].Cells[columnaFactura].Value.ToString(), true);
            }
        }
    }
}
