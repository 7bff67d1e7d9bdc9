using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Compras : Form
    {
        /// <summary>
        /// Adds an article to the invoice by its code. An empty or unknown code opens the
        /// BuscarAgregarArticulo picker with the code as search text (its quantity box, when
        /// filled, replaces cantidad). P_D picks the unit sold, "Detalle", "Pormayor" or "Unidad"
        /// in any case; an article without PrecioPormayor is sold by "Detalle". With precioDado
        /// the given price is kept, otherwise the article's price for that unit is used. A line
        /// with the same article and P_D gets the quantity added, except while an edited invoice
        /// is reloaded (cargandoEditado): then every saved line gets its own row, marked editado
        /// with its saved quantity in diferenciaEditar and that quantity counted as available.
        /// </summary>
        private void AgregarArticulo(string codigo, decimal cantidad, bool precioDado, decimal precio, string P_D)
        {
            DataTable articulo = new DataTable();
            if (codigo.Trim() != "")
            {
                articulo = BuscarArticuloVenta("articulo.Codigo = @valor", codigo.Trim());
            }
            if (articulo.Rows.Count == 0)
            {
                if (cargandoEditado)
                {
                    return;
                }
                BuscarAgregarArticulo buscar = new BuscarAgregarArticulo();
                BuscarAgregarArticulo.obtenerIDArt(dataGridViewFactura);
                buscar.setLimite(!preventa);
                buscar.textBoxBusqueda.Text = codigo.Trim();
                if (buscar.ShowDialog() != DialogResult.OK || buscar.dataGridViewArticulos.CurrentRow == null)
                {
                    return;
                }
                if (decimal.TryParse(buscar.textBoxCantidad.Text, out decimal cantidadElegida) && cantidadElegida > 0)
                {
                    cantidad = cantidadElegida;
                }
                articulo = BuscarArticuloVenta("articulo.ID = @valor", buscar.dataGridViewArticulos.CurrentRow.Cells[0].Value.ToString());
                if (articulo.Rows.Count == 0)
                {
                    return;
                }
            }
            if (checkBoxPreguntarCantidad.Checked && !cargandoEditado)
            {
                string respuesta = Microsoft.VisualBasic.Interaction.InputBox("Cantidad:", "Cantidad", cantidad.ToString(), -1, -1);
                if (!decimal.TryParse(respuesta, out cantidad) || cantidad <= 0)
                {
                    return;
                }
            }

            DataRow a = articulo.Rows[0];
            bool dual = a["PrecioPormayor"].ToString() != "";
            string marcador = "Detalle";
            decimal precioVenta = ValorDecimal(a["precioDetalle"]);
            string formato = a["FormatoDetalle"].ToString() != "" ? a["FormatoDetalle"].ToString() : a["FormatoCompra"].ToString();
            decimal disponible = ValorDecimal(a["Disponibles"]);
            if (dual && P_D.ToLower() == "pormayor")
            {
                marcador = "Pormayor";
                precioVenta = ValorDecimal(a["PrecioPormayor"]);
                formato = a["FormatoCompra"].ToString();
            }
            else if (P_D.ToLower() == "unidad")
            {
                marcador = "Unidad";
                formato = a["FormatoCompra"].ToString();
            }
            else if (dual && a["Unidades"].ToString() != "")
            {
                // Retail stock is counted in units: 3 boxes of 12 give 36.
                disponible *= ValorDecimal(a["Unidades"]);
            }
            if (precioDado)
            {
                precioVenta = precio;
            }

            if (cargandoEditado)
            {
                disponible += cantidad;
            }
            else
            {
                foreach (DataGridViewRow fila in dataGridViewFactura.Rows)
                {
                    // A line priced 0 is a promotion and is left alone.
                    if (fila.Cells[ColumnID].Value?.ToString() == a["ID"].ToString() && fila.Cells[ColumnP_D].Value?.ToString() == marcador && fila.Cells[ColumnPrecio].Value?.ToString() != "0")
                    {
                        decimal nuevaCantidad = decimal.Parse(FuncionesPropias.QuitaCaracter(fila.Cells[ColumnCantidad].Value.ToString(), ',')) + cantidad;
                        fila.Cells[ColumnCantidad].Value = nuevaCantidad.ToString();
                        fila.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa((decimal.Parse(fila.Cells[ColumnPrecio].Value.ToString()) * nuevaCantidad).ToString());
                        ComprobarDisponibles();
                        CalcularItbis();
                        CalTotal();
                        textBoxBusqueda.Text = "";
                        textBoxBusqueda.Select();
                        return;
                    }
                }
                if (!preventa && disponible <= 0)
                {
                    MessageBox.Show("articulo no disponible");
                    return;
                }
            }

            // RowsAdded then caps the quantity at the stock and recalculates ITBIS and totals.
            AgregarFila(a["ID"].ToString(), a["Codigo"].ToString(), a["Nombre"].ToString(),
                disponible.ToString(), precioVenta.ToString(), cantidad.ToString(), formato,
                FuncionesPropias.PonerComa((precioVenta * cantidad).ToString()), marcador, a["GravadoITBIS"].ToString(), a["ITBIS"].ToString(),
                a["SubArticulo"].ToString(), a["IDArticuloPadre"].ToString(), a["SubDividir"].ToString(),
                cargandoEditado ? cantidad.ToString() : "0", cargandoEditado.ToString());
            textBoxBusqueda.Text = "";
            textBoxBusqueda.Select();
        }

        /// <summary>
        /// Adds an invoice line whose cells already hold their values. Mono's Rows.Add(values)
        /// raises RowsAdded before it fills the cells, so the stock check, ITBIS and totals that
        /// RowsAdded works out would read an empty line.
        /// </summary>
        public void AgregarFila(params object[] valores)
        {
            DataGridViewRow fila = new DataGridViewRow();
            fila.CreateCells(dataGridViewFactura, valores);
            dataGridViewFactura.Rows.Add(fila);
        }

        private DataTable BuscarArticuloVenta(string condicion, string valor)
        {
            MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT articulo.ID, Codigo, Nombre, Disponibles, Unidades, PrecioPormayor, precioDetalle, FormatoCompra, FormatoDetalle, GravadoITBIS, itbis.ITBIS, SubArticulo, IDArticuloPadre, SubDividir FROM articulo, itbis WHERE itbis.grupo = articulo.GrupoITBIS AND " + condicion + (cargandoEditado ? "" : " AND Categoria <> 'Inactivo'") + " LIMIT 1", new MySqlConnection(ConexionDB.obtenerConexion()));
            adaptador.SelectCommand.Parameters.AddWithValue("@valor", valor);
            DataTable tabla = new DataTable();
            adaptador.Fill(tabla);
            return tabla;
        }

        private decimal ValorDecimal(object valor)
        {
            return decimal.TryParse(valor.ToString(), out decimal numero) ? numero : 0;
        }

        /// <summary>
        /// Runs before dataGridView3_EditingControlShowing (both attached in
        /// MyDataGridViewInitializationMethod). The grid reuses one editing TextBox, so the key
        /// handler attached there is taken off here first and stays attached once; the same goes
        /// for the handler that keeps the line total in step with the quantity being typed.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox tb)
            {
                tb.KeyDown -= textBoxAbono_KeyDown;
                tb.TextChanged -= cantidadEscrita_TextChanged;
                tb.TextChanged += cantidadEscrita_TextChanged;
            }
        }

        /// <summary>
        /// As the receipt grid of HacerReciboIngreso keeps its total up to date while an amount is
        /// typed, the line total here follows the quantity typed (price × quantity); CellEndEdit
        /// then caps the quantity at the stock and works out ITBIS and the invoice total from the
        /// line totals.
        /// </summary>
        private void cantidadEscrita_TextChanged(object sender, EventArgs e)
        {
            DataGridViewCell celda = dataGridViewFactura.CurrentCell;
            if (celda == null || celda.ColumnIndex != ColumnCantidad)
            {
                return;
            }
            if (decimal.TryParse(FuncionesPropias.QuitaCaracter(((TextBox)sender).Text, ','), out decimal cantidad))
            {
                DataGridViewRow fila = dataGridViewFactura.Rows[celda.RowIndex];
                fila.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa((decimal.Parse(fila.Cells[ColumnPrecio].Value.ToString()) * cantidad).ToString());
            }
        }

        /// <summary>
        /// Keys typed in the quantity cell: letters are refused, and Enter commits the cell and
        /// returns to the code box for the next article.
        /// </summary>
        private void textBoxAbono_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                dataGridViewFactura.EndEdit();
                textBoxBusqueda.Select();
            }
            else if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z && !e.Control)
            {
                e.SuppressKeyPress = true;
            }
        }
    }
}
