using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Historial de cotizaciones por cliente.
    /// </summary>
    public partial class HistorialCotizacion : Form
    {
        /// <summary>
        /// Builds the quote history form and its designer controls; the client list is loaded only
        /// by CargarUsuario.
        /// </summary>
        public HistorialCotizacion()
        {
            InitializeComponent();
        }

        public DataTable miTablaClientes = new DataTable();

        /// <summary>
        /// Llena el combo con "Todos" y los clientes (tabla usuarios).
        /// </summary>
        public void CargarUsuario()
        {
            // A new table each time keeps rows from an earlier load from shifting the combo-to-row
            // mapping.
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

        /// <summary>
        /// Lista las cotizaciones (CTC-n) con su total, de todos los clientes o del escogido. La
        /// tabla cotizacion no guarda fecha, asi que no hay periodo.
        /// </summary>
        public void cargar()
        {
            // Cliente prefers the name typed on the quote and falls back to the user's name when
            // it is empty or null. Total is 0.00 for a quote with no detail rows.
            string sql = "SELECT CONCAT('CTC-', c.ID) AS Codigo, IFNULL(NULLIF(c.nombreCliente, ''), u.Nombre) AS Cliente, c.RNCCliente AS RNC, c.TelefonoCliente AS Telefono, c.DireccionCliente AS Direccion, (SELECT FORMAT(IFNULL(SUM(d.Cantidad * d.precio), 0), 2) FROM detallecotizacion d WHERE d.IDCotizacion = c.ID) AS Total FROM cotizacion c LEFT JOIN usuarios u ON u.id = c.IDCliente";
            if (comboBoxUsuario.SelectedIndex > 0)
            {
                sql += " WHERE c.IDCliente = @id";
            }
            DataTable tabla = ReporteTabla.Llenar(sql + " ORDER BY c.ID DESC", "@id", comboBoxUsuario.SelectedIndex > 0 ? miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"] : 0);
            dataGridView1.DataSource = tabla;
            labelTotales.Text = "Cotizaciones : " + tabla.Rows.Count + "     Total : " + ReporteTabla.Monto(ReporteTabla.Sumar(tabla, "Total"));
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void buttonImprimir_Click(object sender, EventArgs e)
        {
            ReporteTabla.Imprimir("Cotizaciones - " + comboBoxUsuario.Text, "Fecha: " + DateTime.Now.ToString("dd/MM/yyyy"), (DataTable)dataGridView1.DataSource, labelTotales.Text);
        }

        /// <summary>
        /// Abre la cotizacion en DetalleCTC con sus articulos en el orden de columnas que lee su
        /// impresion (codigo, nombre, cantidad, formato, ..., gravado, total, precio, ITBIS).
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click arrives with RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Drops the 4-character "CTC-" prefix, so "CTC-125" gives 125. The code format and
            // this offset must change together.
            int id = int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Codigo"].Value.ToString().Substring(4));
            DetalleCTC detalle = new DetalleCTC();
            detalle.IDCotizacion = id.ToString();
            detalle.NoCotizacion = id;
            detalle.buttonReimprimir.Visible = true;
            // The price already includes ITBIS, so the tax is taken out of it: a 118.00 line at
            // 18% gives 118 * 18 / 118 = 18.00.
            detalle.dataGridView1.DataSource = ReporteTabla.Llenar("SELECT a.Codigo, a.Nombre, d.Cantidad, d.P_D AS Formato, a.FormatoCompra, a.FormatoDetalle, a.GravadoITBIS, ROUND(d.Cantidad * d.precio, 2) AS Total, d.precio, ROUND(IF(a.GravadoITBIS = 'Y', d.Cantidad * d.precio * IFNULL(i.ITBIS, 0) / (100 + IFNULL(i.ITBIS, 0)), 0), 2) AS ITBIS FROM detallecotizacion d JOIN articulo a ON a.ID = d.IDArticulo LEFT JOIN itbis i ON i.grupo = a.GrupoITBIS WHERE d.IDCotizacion = @id", "@id", id);
            // Each field prefers the quote's own value and falls back to the client record when it
            // is empty. Rows[0] assumes the quote still exists.
            DataTable cliente = ReporteTabla.Llenar("SELECT IFNULL(NULLIF(c.nombreCliente, ''), u.Nombre), IFNULL(NULLIF(c.RNCCliente, ''), u.Cedula), IFNULL(NULLIF(c.DireccionCliente, ''), u.Direccion), IFNULL(NULLIF(c.TelefonoCliente, ''), u.Telefono), c.IDCliente FROM cotizacion c LEFT JOIN usuarios u ON u.id = c.IDCliente WHERE c.ID = @id", "@id", id);
            detalle.labelNombre.Text = "Nombre :" + cliente.Rows[0][0];
            detalle.labelCedulaRNC.Text = "Cedula o RNC :" + cliente.Rows[0][1];
            detalle.labelDireccion.Text = "Direccion :" + cliente.Rows[0][2];
            detalle.labelTelefono.Text = "Telefono :" + cliente.Rows[0][3];
            detalle.labelCodigo.Text = "Codigo : C-" + cliente.Rows[0][4];
            detalle.textBoxTotal.Text = FuncionesPropias.PonerComa(dataGridView1.Rows[e.RowIndex].Cells["Total"].Value.ToString());
            detalle.Show();
        }
    }
}
