using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Cuentas por pagar: facturas de compra con saldo pendiente, por proveedor.
    /// </summary>
    public partial class HistorialCuentaPagar : Form
    {
        public HistorialCuentaPagar()
        {
            InitializeComponent();
        }

        public DataTable miTablaProveedores = new DataTable();

        /// <summary>
        /// Llena el combo con "Todos" y los proveedores.
        /// </summary>
        public void CargarProveedores()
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

        private void HistorialCuentaPagar_Load(object sender, EventArgs e)
        {
            CargarProveedores();
            cargar();
        }

        /// <summary>
        /// Lista las facturas de compra no canceladas que aun tienen saldo pendiente.
        /// </summary>
        private void cargar()
        {
            string sql = "SELECT CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Codigo, f.FechaFactura AS Fecha, p.nombre AS Proveedor, f.NoFactura, f.NCF, FORMAT(f.Total, 2) AS Total, FORMAT(IFNULL(f.pagado, 0), 2) AS Pagado, FORMAT(f.Total - IFNULL(f.pagado, 0), 2) AS Pendiente FROM facturacompra f JOIN proveedores p ON p.id = f.IDProveedor WHERE f.estado <> 'Cancelado' AND f.Total - IFNULL(f.pagado, 0) > 0";
            if (comboBoxProveedor.SelectedIndex > 0)
            {
                sql += " AND f.IDProveedor = @id";
            }
            MySqlDataAdapter da = new MySqlDataAdapter(sql + " ORDER BY f.idFacrturaCompra", new MySqlConnection(ConexionDB.obtenerConexion()));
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
