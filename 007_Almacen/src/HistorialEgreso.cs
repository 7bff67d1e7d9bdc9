using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de egresos: pagos a facturas de compra (historialabonoscuentaporpagar).
    /// </summary>
    public partial class HistorialEgreso : Form
    {
        public HistorialEgreso()
        {
            InitializeComponent();
            dateTimePickerDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        public DataTable miTablaProveedores = new DataTable();

        /// <summary>
        /// Llena el combo con "Todos" y los proveedores.
        /// </summary>
        public void CargarProveedor()
        {
            miTablaProveedores = new DataTable();
            new MySqlDataAdapter("SELECT id, nombre FROM proveedores ORDER BY nombre", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(miTablaProveedores);
            comboBoxProveedor.Items.Clear();
            comboBoxProveedor.Items.Add("Todos");
            foreach (DataRow fila in miTablaProveedores.Rows)
            {
                comboBoxProveedor.Items.Add(fila["nombre"].ToString());
            }
            comboBoxProveedor.SelectedIndex = 0;
        }

        /// <summary>
        /// Lista los pagos hechos a facturas de compra (recibos de egreso) en el periodo.
        /// </summary>
        public void cargar()
        {
            string sql = "SELECT CONCAT(h.codigo,'-',h.ID) AS Codigo, h.Fecha, p.nombre AS Proveedor, CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Factura, FORMAT(h.Importe, 2) AS Importe, h.tipo AS Tipo, h.NoCheque, h.NombreBanco, h.Estado FROM historialabonoscuentaporpagar h JOIN facturacompra f ON f.idFacrturaCompra = h.IDFactura JOIN proveedores p ON p.id = f.IDProveedor WHERE DATE(h.Fecha) BETWEEN @desde AND @hasta";
            if (comboBoxProveedor.SelectedIndex > 0)
            {
                sql += " AND f.IDProveedor = @id";
            }
            MySqlDataAdapter da = new MySqlDataAdapter(sql + " ORDER BY h.ID DESC", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@desde", dateTimePickerDesde.Value.Date);
            da.SelectCommand.Parameters.AddWithValue("@hasta", dateTimePickerHasta.Value.Date);
            if (comboBoxProveedor.SelectedIndex > 0)
            {
                da.SelectCommand.Parameters.AddWithValue("@id", miTablaProveedores.Rows[comboBoxProveedor.SelectedIndex - 1]["id"]);
            }
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }
    }
}
