using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Reporte de pagos de facturas de compra; por ahora carga la lista de empleados.
    /// </summary>
    public partial class ReportePagosFacturaCompra : Form
    {
        public ReportePagosFacturaCompra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Llena el combo con "Todos" y los empleados activos.
        /// </summary>
        public void CargarEmpleados()
        {
            DataTable tabla = new DataTable();
            new MySqlDataAdapter("SELECT nombreUsuario FROM empleados WHERE estado <> 'Cancelado' ORDER BY ID DESC", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(tabla);
            comboBoxEmpleados.Items.Clear();
            comboBoxEmpleados.Items.Add("Todos");
            foreach (DataRow fila in tabla.Rows)
            {
                comboBoxEmpleados.Items.Add(fila[0].ToString());
            }
            comboBoxEmpleados.SelectedIndex = 0;
        }
    }
}
