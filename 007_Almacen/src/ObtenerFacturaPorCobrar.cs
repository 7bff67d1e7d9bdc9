using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Dialogo para escoger una factura por cobrar de un cliente (SetCliente y luego cargar).
    /// </summary>
    public partial class ObtenerFacturaPorCobrar : Form
    {
        public ObtenerFacturaPorCobrar()
        {
            InitializeComponent();
        }

        private string idCliente = "";

        public void SetCliente(string id)
        {
            idCliente = id;
        }

        /// <summary>
        /// Lista las facturas adeudadas del cliente; la columna 0 es el codigo que HacerReciboIngreso
        /// pone en su combo de facturas. Sin sesion especial (InicioSecc.estado) solo salen las que
        /// tienen NCF, como en la lista de facturas de HacerReciboIngreso.
        /// </summary>
        public void cargar()
        {
            string sql = "SELECT CONCAT(Codigo,'-',IDFactura) AS Codigo, FechaFactura AS Fecha, FechaLimitePago AS Vence, FORMAT(Total, 2) AS Total, FORMAT(Pagado, 2) AS Pagado, FORMAT(Adeudado, 2) AS Adeudado FROM factura WHERE Estado = 'adeudado' AND IDusuario = @id";
            if (InicioSecc.estado == false)
            {
                sql += " AND NCF <> ''";
            }
            MySqlDataAdapter da = new MySqlDataAdapter(sql + " ORDER BY IDFactura", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@id", idCliente);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            buttonAceptar_Click(sender, e);
        }
    }
}
