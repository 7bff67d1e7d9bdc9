/*
 * Finishes a sale on the purchase form: it removes or zeroes invoice lines, checks a sale before
 * billing, resets the form, and hands the lines to a payment dialog. Billing starts in
 * buttonFacturar_Click, which rejects an online invoice that is already stored as a pre-sale and
 * checks the advance and the total before calling RealizarVenta. For credit sales, RealizarVenta
 * checks the due date and the credit limit. It then copies the grid into a MostrarDetalleFactura
 * and passes the chosen payment type to terminarVenta. The Guardar, Enviar, SaltarTitulo and
 * SaltarArticulos flags are set before RealizarVenta runs, and Limpiar returns the shared fields
 * to their starting values.
 */
using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Compras : Form
    {
        /// <summary>
        /// Removes the selected invoice lines, or zeroes them when the form is editing an existing
        /// sale.
        /// </summary>
        private void buttonBorrar_Click(object sender, EventArgs e)
        {
            // When editing, the rows stay in the grid with Column7 and Column8 set to "0". The
            // availability and duplicate checks run only on this path, and it returns before the
            // removal branch.
            if (editar)
            {
                foreach (DataGridViewRow row in dataGridViewFactura.SelectedRows)
                {
                    dataGridViewFactura.Rows[row.Index].Cells["Column7"].Value = "0";
                    dataGridViewFactura.Rows[row.Index].Cells["Column8"].Value = "0";
                }
                ComprobarDisponibles();
                CalcularItbis();
                CalTotal();
                comprobarDuplicados();
                return;
            }
            if (dataGridViewFactura.Rows.Count > 0)
            {
                try
                {
                    // Rows are removed by their current index while walking SelectedRows. The
                    // first exception ends the loop silently, and the totals below are still
                    // recomputed.
                    foreach (DataGridViewRow row in dataGridViewFactura.SelectedRows)
                    {
                        dataGridViewFactura.Rows.RemoveAt(row.Index);
                    }
                }
                catch
                {
                }
            }
            else
            {
                MessageBox.Show("No hay articulos para borrar ");
            }
            // Runs after both the removal and the empty-grid message, so ITBIS and total reflect
            // whatever rows remain.
            CalcularItbis();
            CalTotal();
            return;

        }

        /// <summary>
        /// Empty handler, so typing in the search box triggers nothing here.
        /// </summary>
        private void textBoxBusqueda_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts billing by checking the pre-sale state, the advance and the total, then calls
        /// RealizarVenta with editar left at its default of false.
        /// </summary>
        private void buttonFacturar_Click(object sender, EventArgs e)
        {
            var cn = new MySqlConnection(ConexionDB.obtenerConexion());
            // When an online invoice is loaded, only the IDFactura of its first row is looked up
            // in preventa. Any matching row stops billing with the already-printed message.
            if (DTFacturaOnline.Rows.Count > 0)
            {
                var datosPreventa = new MySqlDataAdapter(" SELECT* FROM preventa where id_factura_online = @idFacturaOnline", cn);
                datosPreventa.SelectCommand.Parameters.AddWithValue("@idFacturaOnline", DTFacturaOnline.Rows[0]["IDFactura"].ToString());
                DataTable fpreventa = new DataTable();
                datosPreventa.Fill(fpreventa);
                if (fpreventa.Rows.Count > 0)
                {
                    MessageBox.Show("Esta preventa ya fue impresa");
                    return;
                }
            }
            // Enviar is false from here on, so RealizarVenta shows the payment dialog whenever
            // ConfiguracionEmpresa.esperarVuelta is true.
            Guardar = false;
            Enviar = false;
            // The total and the advance are parsed after stripping "$"; an advance larger than the
            // total either switches the sale to cash by unchecking the credit box and carries it out,
            // or clears the whole form when the user declines.
            decimal adelantado = 0;
            if (textBoxPAdelantado.Text.Trim() != "" && !decimal.TryParse(textBoxPAdelantado.Text.Replace("$", ""), out adelantado))
            {
                MessageBox.Show("El pago por adelantado no es valido");
                return;
            }
            if (decimal.Parse(textBoxToTal.Text.Replace("$", "")) < adelantado)
            {
                if (MessageBox.Show("El pago por adelantado es mayor que monto total da la factura, se cambiara la secuencia a venta contado, ¿desea continuar ? ", "Cantidad Mayor", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    checkBoxTipoFactura.Checked = false;
                    SaltarTitulo = false;
                    SaltarArticulos = false;
                    RealizarVenta();
                }
                else
                {
                    Limpiar();
                }
            }
            else
            {
                // The total is read by dropping its first character, which matches the "$" prefix
                // that Limpiar writes in "$0.00". A total of zero blocks billing.
                if (decimal.Parse(textBoxToTal.Text.Substring(1, textBoxToTal.Text.Length - 1)) == 0)
                {
                    MessageBox.Show("La factura esta vacia");
                }
                else
                {
                    SaltarTitulo = false;
                    SaltarArticulos = false;
                    Guardar = false;
                    if (checkBoxTipoFactura.Checked && dateTimePicker1.Value.ToString() == "")
                    {
                        MessageBox.Show("debe elegir una fecha limite de pago");
                        return;
                    }
                    RealizarVenta();
                }
            }
        }
        /// <summary>
        /// Resets the form for a new sale: client fields, grid, ITBIS, subtotal, total and
        /// discount, the advance to "0", the note and IDPreventa, the seller selection, and the
        /// Enviar and cargandoEditado flags.
        /// </summary>
        void Limpiar()
        {
            checkBoxTipoImpresora.Checked = false;
            checkBoxTipoFactura.Checked = false;
            comboBoxID.Text = "";
            textBoxBuscPorNombre.Text = "";
            textBoxRNC.Text = "";
            textBoxTelefono.Text = "";
            textBoxDireccion.Text = "";
            textBoxMaxAcreditar.Text = "";
            textBoxDeudaActual.Text = "";
            comboBoxID.Text = "Nuevo Cliente";
            textBoxPAdelantado.Text = "0";
            textBoxBusqueda.Select();
            dataGridViewFactura.Rows.Clear();
            textBoxITBIS.Text = "$0.00";
            textBoxToTal.Text = "$0.00";
            textBoxDescuento.Text = "0";
            notaFactura = "";
            IDPreventa = 0;
            // The invoice type is the regular one only when InicioSecc.estado is set and chModoB
            // is unchecked. Every other case falls back to "CONSUMIDOR FINAL".
            if (InicioSecc.estado)
            {
                if (chModoB.Checked == false)
                {
                    // The three assignments run in order, so the text left in the combo box is
                    // "Factura".
                    comboBoxFacturaEspeciales.Text = "FACTURA";
                    comboBoxFacturaEspeciales.Text = "factura";
                    comboBoxFacturaEspeciales.Text = "Factura";
                }
                else comboBoxFacturaEspeciales.Text = "CONSUMIDOR FINAL";
            }
            else comboBoxFacturaEspeciales.Text = "CONSUMIDOR FINAL";

            txtSubTotal.Text = "$0.00";

            cbVendedor.SelectedIndex = -1;
            txtEstadoCliente.Visible = false;
            label18.Visible = false;
            Enviar = false;
            cargandoEditado = false;
            // A fresh uniqueCode is generated on every reset, so the next sale does not reuse the
            // previous one's code.
            uniqueCode = GenerateCode();
            numericUpDown1.Value = 1;
        }
        /// <summary>
        /// Checks a credit sale, then either finishes the sale directly or shows the payment dialog
        /// first. editar is only passed through to terminarVenta.
        /// </summary>
        void RealizarVenta(bool editar = false)
        {
            try
            {
                if (checkBoxTipoFactura.Checked)
                {

                    var cn = new MySqlConnection(ConexionDB.obtenerConexion());
                    // MySQL turns both the chosen due date and NOW() into an ordering key, DAY +
                    // MONTH*30 + YEAR*360. Within one year, day 10 of month 2 gives 10 + 60 = 70
                    // and day 25 of month 1 gives 25 + 30 = 55, so the later date scores higher.
                    var datosUsuario = new MySqlDataAdapter("SELECT DAY('" + dateTimePicker1.Value.Year.ToString() + "/" + dateTimePicker1.Value.Month.ToString() + "/" + dateTimePicker1.Value.Day.ToString() + "')+MONTH('" + dateTimePicker1.Value.Year.ToString() + "/" + dateTimePicker1.Value.Month.ToString() + "/" + dateTimePicker1.Value.Day.ToString() + "')*30+ YEAR('" + dateTimePicker1.Value.Year.ToString() + "/" + dateTimePicker1.Value.Month.ToString() + "/" + dateTimePicker1.Value.Day.ToString() + "')*360 ,DAY(NOW()) +  MONTH(NOW())*30 + YEAR(NOW())*360", cn);
                    DataSet dsusuario = new DataSet();
                    datosUsuario.Fill(dsusuario);
                    // Only a strictly smaller key is rejected, so a due date that scores the same
                    // as today passes.
                    if (decimal.Parse(dsusuario.Tables[0].Rows[0][0].ToString()) < decimal.Parse(dsusuario.Tables[0].Rows[0][1].ToString()))
                    {
                        MessageBox.Show("La fecha de pago es invalida");
                        return;
                    }
                    // Adds the current debt to this invoice's total and compares the sum with the
                    // credit ceiling, each value extracted from its formatted text box. For
                    // example, a debt of 800 plus a total of 300 gives 1100, which is refused
                    // against a ceiling of 1000.
                    if (FuncionesPropias.ExtraerValorMonetario(textBoxDeudaActual.Text) + FuncionesPropias.ExtraerValorMonetario(textBoxToTal.Text) > FuncionesPropias.ExtraerValorMonetario(textBoxMaxAcreditar.Text))
                    {
                        MessageBox.Show("Este cliente a excedido su limite de credito \n por favor pongase en contacto con el administrador");
                        return;
                    }
                }
            }
            catch (Exception er)
            {
                // Any failure in the date query or the amount parsing is shown with " 02" appended
                // and stops the sale before the dialog is built.
                MessageBox.Show(er.Message + " 02");
                return;
            }
            if (dataGridViewFactura.Rows.Count > 0)
            {
                // The dialog is set up for collecting payment: the reprint and printer-type
                // controls are hidden, and the cash and change fields are shown with focus on the
                // cash box.
                MostrarDetalleFactura detalleFactura = new MostrarDetalleFactura();
                detalleFactura.facturaOnline = ckVentaExterne.Checked;
                detalleFactura.preventa = preventa;
                detalleFactura.buttonReimprimir.Visible = false;
                detalleFactura.checkBoxTipoImpresora.Visible = false;
                detalleFactura.labelEfectivo.Visible = true;
                detalleFactura.labelVuelta.Visible = true;
                detalleFactura.textBoxEfectivo.Visible = true;
                detalleFactura.textBoxVuelta.Visible = true;
                detalleFactura.buttonCobrar.Visible = true;
                // Either a credit invoice or a pre-sale marks the dialog as credit.
                if (checkBoxTipoFactura.Checked)
                {
                    detalleFactura.FacturaCredito = true;
                }
                if (preventa)
                {
                    detalleFactura.FacturaCredito = true;
                }
                detalleFactura.textBoxTotal.Text = textBoxToTal.Text;
                detalleFactura.labelNombre.Text = "Nomb:" + textBoxBuscPorNombre.Text;
                detalleFactura.labelCodigo.Text = "Cod:" + comboBoxID.Text;
                detalleFactura.labelCedulaRNC.Text = "RNC o Ced:" + textBoxRNC.Text;
                detalleFactura.labelTelefono.Text = "Tel:" + textBoxTelefono.Text;
                detalleFactura.labelDireccion.Text = "Dir:" + textBoxDireccion.Text;
                detalleFactura.textBoxEfectivo.Select();
                detalleFactura.FormBorderStyle = FormBorderStyle.None;
                // Columns are cloned one by one so the dialog's grid has the same layout; the
                // column at index 6 is then hidden there.
                for (int i = 0; i < dataGridViewFactura.Columns.Count; i++)
                {
                    detalleFactura.dataGridView1.Columns.Add(dataGridViewFactura.Columns[i].Clone() as DataGridViewColumn);
                }
                detalleFactura.dataGridView1.Columns[6].Visible = false;
                foreach (DataGridViewRow row in dataGridViewFactura.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        // Cell values are copied explicitly into each cloned row, and the
                        // uncommitted new row is skipped.
                        DataGridViewRow dr = (DataGridViewRow)row.Clone();
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            dr.Cells[cell.ColumnIndex].Value = cell.Value;
                        }
                        detalleFactura.dataGridView1.Rows.Add(dr);
                    }
                }
                // Both amounts are reset before each attempt, so they stay 0 when the dialog is
                // skipped or its amounts fail to parse.
                efectivoRecibido = 0;
                vuelta = 0;
                // When the company does not wait for change, or Enviar is set, the dialog is never
                // shown and terminarVenta receives an empty payment type.
                if (!ConfiguracionEmpresa.esperarVuelta || Enviar)
                {
                    terminarVenta("", editar);
                }
                else if (detalleFactura.ShowDialog() == DialogResult.OK)
                {
                    // A parse failure is swallowed. If the cash amount fails, both values stay 0;
                    // if only the change fails, the cash amount is kept.
                    try
                    {
                        efectivoRecibido = decimal.Parse(detalleFactura.textBoxEfectivo.Text);
                        vuelta = decimal.Parse(detalleFactura.textBoxVuelta.Text);
                    } catch { }
                    // "efectivo" is the payment type used when none of the four options below is
                    // checked.
                    string tipoPago = "efectivo";
                    if (detalleFactura.rbEfectivo.Checked)
                    {
                        tipoPago = "efectivo";
                    }
                    if (detalleFactura.rbTarjeta.Checked)
                    {
                        tipoPago = "tarjeta";
                    }
                    if (detalleFactura.rbCheque.Checked)
                    {
                        tipoPago = "cheque";
                    }
                    if (detalleFactura.rbTransferencia.Checked)
                    {
                        tipoPago = "transferencia";
                    }
                    // This call only happens when the dialog returns OK; any other result leaves
                    // the sale unfinished.
                    terminarVenta(tipoPago, editar);
                }
            }
            else
            {
                MessageBox.Show("no hay articulos selecionados");
            }
        }

    }
}
