using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Facturas : Form
    {
        // While false, changing the period or state does not reload; Principal2 sets both combo
        // boxes first and then turns it on.
        public bool MostrarDatos = true;

        public Facturas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the invoices of the chosen period (today, this month or this year) and state,
        /// newest first. As in the other lists, without InicioSecc.estado only invoices with an
        /// NCF are shown.
        /// </summary>
        public void cargarCatos()
        {
            string consulta = "SELECT CONCAT(factura.codigo, '-', factura.IDFactura) AS Codigo, factura.FechaFactura AS Fecha, " +
                "IF(factura.ClienteNuevo = 'Y', factura.NombreCliente, usuarios.Nombre) AS Cliente, FORMAT(factura.Total, 2) AS Total, " +
                "FORMAT(factura.Pagado, 2) AS Pagado, factura.NCF, factura.Estado FROM factura LEFT JOIN usuarios ON usuarios.id = factura.IDusuario WHERE 1 = 1";
            if (comboBoxPeriodo.Text == "Dia")
            {
                consulta += " AND DATE(factura.FechaFactura) = CURDATE()";
            }
            else if (comboBoxPeriodo.Text == "Mes")
            {
                consulta += " AND YEAR(factura.FechaFactura) = YEAR(CURDATE()) AND MONTH(factura.FechaFactura) = MONTH(CURDATE())";
            }
            else if (comboBoxPeriodo.Text == "Año")
            {
                consulta += " AND YEAR(factura.FechaFactura) = YEAR(CURDATE())";
            }
            if (comboBoxestado.Text != "" && comboBoxestado.Text != "Todas")
            {
                consulta += " AND factura.Estado = @estado";
            }
            if (!InicioSecc.estado)
            {
                consulta += " AND factura.NCF <> ''";
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter(consulta + " ORDER BY factura.IDFactura DESC", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@estado", comboBoxestado.Text);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                dataGridView1.DataSource = tabla;
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MostrarDatos)
            {
                cargarCatos();
            }
        }
    }
}
