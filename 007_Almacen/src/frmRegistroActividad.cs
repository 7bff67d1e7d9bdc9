using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Registro de actividad: las filas de auditoria de registroActividades
    /// (FuncionesPropias.InsertarRegistro) por periodo.
    /// </summary>
    public partial class frmRegistroActividad : Form
    {
        public frmRegistroActividad()
        {
            InitializeComponent();
            // Desde defaults to the first day of the current month, as in the sales report.
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public void cargar()
        {
            // LEFT JOIN keeps entries whose IDEmpleado matches no employee, leaving Empleado null;
            // both dates count as whole, inclusive days.
            DataTable tabla = ReporteTabla.Llenar("SELECT r.FechaAccion AS Fecha, e.NombreUsuario AS Empleado, r.Accion, r.nombreTabla AS Tabla, r.IDtabla AS ID FROM registroActividades r LEFT JOIN empleados e ON e.id = r.IDEmpleado WHERE DATE(r.FechaAccion) BETWEEN @desde AND @hasta ORDER BY r.IDRegistro DESC", "@desde", dateTimePickerDesde.Value.Date, "@hasta", dateTimePickerHasta.Value.Date);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Registros : " + tabla.Rows.Count;
        }

        private void frmRegistroActividad_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                cargar();
            }
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            // Prints the table last loaded into the grid, not a fresh query.
            ReporteTabla.Imprimir("Registro de Actividad", ReporteTabla.Periodo(dateTimePickerDesde, dateTimePickerHasta), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }
    }
}
