using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de facturas de compra (facturacompra) por periodo y proveedor.
    /// </summary>
    public partial class HistorialFacturaCompra : Form
    {
        public HistorialFacturaCompra()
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
        /// Lista las facturas de compra del periodo, de todos los proveedores o del escogido.
        /// </summary>
        public void cargar()
        {
            string sql = "SELECT CONCAT(f.codigo,'-',f.idFacrturaCompra) AS Codigo, f.FechaFactura AS Fecha, p.nombre AS Proveedor, f.NoFactura, f.NCF, f.TipoFactura, FORMAT(f.CompraITBIS, 2) AS ITBIS, FORMAT(f.Total, 2) AS Total, f.estado AS Estado FROM facturacompra f JOIN proveedores p ON p.id = f.IDProveedor WHERE DATE(f.FechaFactura) BETWEEN @desde AND @hasta";
            if (comboBoxProveedor.SelectedIndex > 0)
            {
                sql += " AND f.IDProveedor = @id";
            }
            MySqlDataAdapter da = new MySqlDataAdapter(sql + " ORDER BY f.idFacrturaCompra DESC", new MySqlConnection(ConexionDB.obtenerConexion()));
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
