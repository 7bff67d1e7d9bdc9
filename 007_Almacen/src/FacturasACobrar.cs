using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public partial class FacturasACobrar : Form
    {
        // Toggled by Principal2's Cobrar button each time it opens this window.
        public static bool recibir = false;

        public FacturasACobrar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Facturas guardadas sin cobrar: las que la venta dejo con tipoPago vacio (sin esperar la
        /// vuelta, o enviadas a otra caja). Sin sesion especial (InicioSecc.estado) solo salen las
        /// que tienen NCF, como en las otras listas de facturas.
        /// </summary>
        public void cargar()
        {
            string sql = "SELECT f.IDFactura, CONCAT(f.Codigo,'-',f.IDFactura) AS Codigo, f.FechaFactura AS Fecha, IF(f.ClienteNuevo = 'Y', f.NombreCliente, IFNULL(u.Nombre, '')) AS Cliente, f.TipoFactura AS Tipo, FORMAT(f.Total, 2) AS Total FROM factura f LEFT JOIN usuarios u ON u.id = f.IDusuario WHERE f.tipoPago = '' AND f.Estado <> 'Cancelado'";
            if (InicioSecc.estado == false)
            {
                sql += " AND f.NCF <> ''";
            }
            MySqlDataAdapter da = new MySqlDataAdapter(sql + " ORDER BY f.IDFactura", new MySqlConnection(ConexionDB.obtenerConexion()));
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
            dataGridView1.Columns["IDFactura"].Visible = false;
        }

        // Principal2 muestra la misma ventana en cada clic de Cobrar, asi que la lista se recarga
        // cada vez que se hace visible.
        private void FacturasACobrar_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                cargar();
            }
        }

        /// <summary>
        /// Abre la factura en MostrarDetalleFactura para cobrarla (recibir): su Cobrar guarda el
        /// metodo de pago y el efectivo e imprime la factura. Column8 es la columna de importes
        /// que esa ventana suma para el total a pagar.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow fila = dataGridView1.Rows[e.RowIndex];
            MostrarDetalleFactura detalle = new MostrarDetalleFactura();
            detalle.recibir = true;
            detalle.IDFactura = int.Parse(fila.Cells["IDFactura"].Value.ToString());
            detalle.tipoFactura = fila.Cells["Tipo"].Value.ToString();

            MySqlDataAdapter da = new MySqlDataAdapter("SELECT ArticuloCodigo AS Codigo, ArticuloNombre AS Articulo, Cantidad, Total AS Column8 FROM detatalleventa WHERE IDFactura = @IDFactura", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@IDFactura", detalle.IDFactura);
            DataTable lineas = new DataTable();
            da.Fill(lineas);
            detalle.dataGridView1.DataSource = lineas;

            detalle.labelCodigo.Text = "Cod: " + fila.Cells["Codigo"].Value.ToString();
            detalle.labelNombre.Text = "Nomb: " + fila.Cells["Cliente"].Value.ToString();
            detalle.textBoxTotal.Text = FuncionesPropias.PonerComa(fila.Cells["Total"].Value.ToString());
            detalle.labelEfectivo.Visible = true;
            detalle.labelVuelta.Visible = true;
            detalle.textBoxEfectivo.Visible = true;
            detalle.textBoxVuelta.Visible = true;
            detalle.buttonCobrar.Visible = true;
            detalle.textBoxEfectivo.Select();
            detalle.ShowDialog();
            cargar();
        }
    }
}
