using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Reporte de pagos de cuentas por cobrar; por ahora carga la lista de clientes.
    /// </summary>
    public partial class ReportePagosCxC : Form
    {
        public ReportePagosCxC()
        {
            InitializeComponent();
        }

        public DataTable miTablaClientes = new DataTable();

        /// <summary>
        /// Llena el combo con "Todos" y los clientes (tabla usuarios).
        /// </summary>
        public void cargarUsuario()
        {
            miTablaClientes = new DataTable();
            new MySqlDataAdapter("SELECT id, nombre FROM usuarios ORDER BY ID DESC", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(miTablaClientes);
            comboBoxUsuario.Items.Clear();
            comboBoxUsuario.Items.Add("Todos");
            foreach (DataRow fila in miTablaClientes.Rows)
            {
                comboBoxUsuario.Items.Add(fila["nombre"].ToString());
            }
            comboBoxUsuario.SelectedIndex = 0;
        }
    }
}
