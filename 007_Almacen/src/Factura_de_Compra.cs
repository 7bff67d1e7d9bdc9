using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Factura de compra: lo comprado a un proveedor entra al inventario en su formato de compra.
    /// Se guarda en facturacompra (codigo COC contado, COCR credito) y DetatalleFactCompra, donde,
    /// como leen Anular y ReporteFacturaCompra, P_D lleva el nombre del formato y formato lleva
    /// "Pormayor".
    /// </summary>
    public partial class Factura_de_Compra : Form
    {
        public Factura_de_Compra()
        {
            InitializeComponent();
            // Setting the index fires comboBoxTipoFactura_SelectedIndexChanged, so the deadline
            // picker starts in the state that matches the type.
            comboBoxTipoFactura.SelectedIndex = 0;
        }

        /// <summary>
        /// Principal2 only shows the window, so the suppliers are listed each time it appears.
        /// </summary>
        private void Factura_de_Compra_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                CargarProveedor();
            }
        }

        public void CargarProveedor()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT id, CONCAT(codigo, ' - ', nombre) AS proveedor FROM proveedores ORDER BY nombre", conexion);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                comboBoxProveedor.DisplayMember = "proveedor";
                comboBoxProveedor.ValueMember = "id";
                comboBoxProveedor.DataSource = tabla;
            }
        }

        private void comboBoxTipoFactura_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same "Credito" text test decides the code, type and deadline when saving.
            dateTimePickerLimite.Enabled = comboBoxTipoFactura.Text == "Credito";
        }

        private void textBoxCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter adds the line without needing the button.
                buttonAgregar_Click(sender, e);
            }
        }

        /// <summary>
        /// Adds the article of textBoxCodigo (an empty or unknown code opens the article picker)
        /// at the cost typed, or at its PrecioCompra when the cost is left empty.
        /// </summary>
        private void buttonAgregar_Click(object sender, EventArgs e)
        {
            decimal cantidad;
            if (!decimal.TryParse(textBoxCantidad.Text, out cantidad) || cantidad <= 0)
            {
                MessageBox.Show("Cantidad invalida");
                return;
            }
            DataTable articulo = BuscarArticulo("articulo.Codigo = @valor", textBoxCodigo.Text.Trim());
            if (articulo.Rows.Count == 0)
            {
                BuscarAgregarArticulo buscar = new BuscarAgregarArticulo();
                buscar.FacturaCompra = true;
                buscar.setLimite(false);
                buscar.textBoxBusqueda.Text = textBoxCodigo.Text.Trim();
                if (buscar.ShowDialog() != DialogResult.OK || buscar.dataGridViewArticulos.CurrentRow == null)
                {
                    return;
                }
                // The first cell of the picked row is looked up as articulo.ID. If that finds
                // nothing, nothing is added.
                articulo = BuscarArticulo("articulo.ID = @valor", buscar.dataGridViewArticulos.CurrentRow.Cells[0].Value.ToString());
                if (articulo.Rows.Count == 0)
                {
                    return;
                }
            }
            DataRow a = articulo.Rows[0];
            decimal costo;
            if (!decimal.TryParse(textBoxCosto.Text, out costo))
            {
                // An article with no PrecioCompra enters at cost 0 unless a cost is typed.
                costo = a["PrecioCompra"] == DBNull.Value ? 0 : Convert.ToDecimal(a["PrecioCompra"]);
            }
            dataGridViewCompra.Rows.Add(a["ID"], a["Codigo"], a["Nombre"], cantidad, a["FormatoCompra"], costo, a["PrecioDetalle"], a["GravadoITBIS"], a["ITBIS"], costo * cantidad);
            textBoxCodigo.Text = "";
            textBoxCantidad.Text = "1";
            textBoxCosto.Text = "";
            CalcularTotal();
        }

        private DataTable BuscarArticulo(string condicion, string valor)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                // condicion is always one of this class's fixed strings. The user's text only
                // travels as @valor.
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT articulo.ID, articulo.Codigo, articulo.Nombre, articulo.FormatoCompra, articulo.PrecioCompra, articulo.PrecioDetalle, articulo.GravadoITBIS, IFNULL(itbis.ITBIS, 0) AS ITBIS FROM articulo LEFT JOIN itbis ON itbis.Grupo = articulo.GrupoITBIS WHERE " + condicion, conexion);
                // With the LEFT JOIN, an article whose GrupoITBIS has no itbis row still comes
                // back, with a rate of 0.
                adaptador.SelectCommand.Parameters.AddWithValue("@valor", valor);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                return tabla;
            }
        }

        private void buttonQuitar_Click(object sender, EventArgs e)
        {
            if (dataGridViewCompra.CurrentRow != null)
            {
                dataGridViewCompra.Rows.Remove(dataGridViewCompra.CurrentRow);
                CalcularTotal();
            }
        }

        decimal gravada, exenta, itbis, total;

        /// <summary>
        /// Costs include ITBIS, as prices do in the sale: a taxed line of 118 at 18 is 100 taxed
        /// and 18 of ITBIS; an exempt line counts whole as exempt.
        /// </summary>
        private void CalcularTotal()
        {
            // The four fields are shared with buttonGuardar_Click, so they must start from zero on
            // each pass.
            gravada = 0; exenta = 0; itbis = 0; total = 0;
            foreach (DataGridViewRow fila in dataGridViewCompra.Rows)
            {
                decimal linea = Convert.ToDecimal(fila.Cells["ColumnTotal"].Value);
                decimal itbisLinea = ItbisLinea(fila);
                total += linea;
                itbis += itbisLinea;
                // Only "y", in any case, counts as taxed. Every other value puts the whole line
                // under exempt, which matches ItbisLinea returning 0.
                if (fila.Cells["ColumnGravado"].Value.ToString().ToLower() == "y")
                {
                    gravada += linea - itbisLinea;
                }
                else
                {
                    exenta += linea;
                }
            }
            // Rounding is for display only. The fields keep full precision, and that unrounded
            // value is what gets saved.
            textBoxITBIS.Text = Math.Round(itbis, 2).ToString();
            textBoxTotal.Text = Math.Round(total, 2).ToString();
        }

        private decimal ItbisLinea(DataGridViewRow fila)
        {
            if (fila.Cells["ColumnGravado"].Value.ToString().ToLower() != "y")
            {
                return 0;
            }
            decimal linea = Convert.ToDecimal(fila.Cells["ColumnTotal"].Value);
            // ColumnTasa is a percentage and ColumnTotal already includes the tax, so this takes
            // the tax back out: 118 at 18 gives 118 - 118*100/118 = 18. A rate of 0 gives 0.
            return linea - linea * 100 / (100 + Convert.ToDecimal(fila.Cells["ColumnTasa"].Value));
        }

        /// <summary>
        /// Saves the purchase and its lines and adds each quantity to the article's stock. A cash
        /// purchase is saved paid; a credit one is left 'pendiente' for CuentaPorPagar.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the proveedores table is empty.
            if (comboBoxProveedor.SelectedValue == null)
            {
                MessageBox.Show("Seleccione un proveedor");
                return;
            }
            if (textBoxNoFactura.Text.Trim() == "")
            {
                MessageBox.Show("Escriba el numero de factura del proveedor");
                return;
            }
            if (dataGridViewCompra.Rows.Count == 0)
            {
                MessageBox.Show("Agregue articulos a la factura");
                return;
            }
            // The totals are recomputed here because the fields saved below are the ones
            // CalcularTotal leaves behind.
            CalcularTotal();
            bool credito = comboBoxTipoFactura.Text == "Credito";
            long idFactura;
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand("INSERT INTO facturacompra (FechaFactura, IDProveedor, NoFactura, NCF, codigo, TipoFactura, FechaLimitePago, Total, CompraGrabada, CompraExenta, CompraBruta, CompraITBIS, pagado, estado) VALUES (NOW(), @IDProveedor, @NoFactura, @NCF, @codigo, @TipoFactura, @FechaLimitePago, @Total, @CompraGrabada, @CompraExenta, @CompraBruta, @CompraITBIS, @pagado, @estado)", conexion);
                comando.Parameters.AddWithValue("@IDProveedor", comboBoxProveedor.SelectedValue);
                comando.Parameters.AddWithValue("@NoFactura", textBoxNoFactura.Text.Trim());
                comando.Parameters.AddWithValue("@NCF", textBoxNCF.Text.Trim());
                comando.Parameters.AddWithValue("@codigo", credito ? "COCR" : "COC");
                comando.Parameters.AddWithValue("@TipoFactura", credito ? "Credito" : "Contado");
                // A cash purchase has no payment deadline, so the column is stored as NULL.
                comando.Parameters.AddWithValue("@FechaLimitePago", credito ? (object)dateTimePickerLimite.Value.Date : DBNull.Value);
                comando.Parameters.AddWithValue("@Total", total);
                comando.Parameters.AddWithValue("@CompraGrabada", gravada);
                comando.Parameters.AddWithValue("@CompraExenta", exenta);
                // CompraBruta is the total without ITBIS. A taxed line of 118 at 18 plus an exempt
                // line of 50 gives gravada 100, exenta 50, bruta 150, ITBIS 18 and total 168.
                comando.Parameters.AddWithValue("@CompraBruta", gravada + exenta);
                comando.Parameters.AddWithValue("@CompraITBIS", itbis);
                // A credit purchase starts with nothing paid. A cash purchase is saved as fully
                // paid.
                comando.Parameters.AddWithValue("@pagado", credito ? 0 : total);
                comando.Parameters.AddWithValue("@estado", credito ? "pendiente" : "pago");
                comando.ExecuteNonQuery();
                // This id links every detail line to the purchase and becomes the number shown as
                // COC-/COCR-. It is read right after the insert, on the same connection.
                idFactura = comando.LastInsertedId;
                foreach (DataGridViewRow fila in dataGridViewCompra.Rows)
                {
                    comando = new MySqlCommand("INSERT INTO DetatalleFactCompra (IDFactCompra, IDArticulo, Cantidad, P_D, formato, Total, ArticuloNombre, ArticuloCodigo, ArticuloPrecioCompra, ArticuloPrecioVendido, guardadoITBIS, itbis) VALUES (@IDFactCompra, @IDArticulo, @Cantidad, @P_D, 'Pormayor', @Total, @ArticuloNombre, @ArticuloCodigo, @ArticuloPrecioCompra, @ArticuloPrecioVendido, @guardadoITBIS, @itbis)", conexion);
                    comando.Parameters.AddWithValue("@IDFactCompra", idFactura);
                    comando.Parameters.AddWithValue("@IDArticulo", fila.Cells["ColumnID"].Value);
                    comando.Parameters.AddWithValue("@Cantidad", fila.Cells["ColumnCantidad"].Value);
                    comando.Parameters.AddWithValue("@P_D", fila.Cells["ColumnFormato"].Value);
                    comando.Parameters.AddWithValue("@Total", fila.Cells["ColumnTotal"].Value);
                    comando.Parameters.AddWithValue("@ArticuloNombre", fila.Cells["ColumnNombre"].Value);
                    comando.Parameters.AddWithValue("@ArticuloCodigo", fila.Cells["ColumnCodigo"].Value);
                    comando.Parameters.AddWithValue("@ArticuloPrecioCompra", fila.Cells["ColumnCosto"].Value);
                    comando.Parameters.AddWithValue("@ArticuloPrecioVendido", fila.Cells["ColumnPrecioVenta"].Value);
                    comando.Parameters.AddWithValue("@guardadoITBIS", fila.Cells["ColumnGravado"].Value);
                    comando.Parameters.AddWithValue("@itbis", ItbisLinea(fila));
                    comando.ExecuteNonQuery();
                }
            }
            // Stock is added only after the header and every line were inserted. If an insert
            // throws, no quantity reaches the stock.
            foreach (DataGridViewRow fila in dataGridViewCompra.Rows)
            {
                FuncionesPropias.AgregarArticulosDisponibles(Convert.ToInt32(fila.Cells["ColumnID"].Value), Convert.ToDecimal(fila.Cells["ColumnCantidad"].Value));
            }
            MessageBox.Show("Factura de compra guardada: " + (credito ? "COCR-" : "COC-") + idFactura);
            dataGridViewCompra.Rows.Clear();
            textBoxNoFactura.Text = "";
            textBoxNCF.Text = "";
            // With the grid now empty, this sets ITBIS and total back to 0.
            CalcularTotal();
        }
    }
}
