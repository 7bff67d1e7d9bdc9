/*
 * Handles the payment step of an invoice: the user picks a payment method and enters cash, the
 * change is recomputed live, and on confirmation the invoice row is updated in MySQL and printed.
 * The payment radio buttons recompute the displayed total, adding the card surcharge from
 * FuncionesPropias.porcentajeTarjeta, and then rerun the cash handler so the change stays in step.
 * buttonCobrar_Click checks cash payments against textBoxTotal and textBoxVuelta. It then either
 * saves through ProcesarFacturasRecibidas, prints and closes, or only sets DialogResult.OK when
 * recibir is false. Amounts come from summing the Column8 cells of dataGridView1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public partial class MostrarDetalleFactura : Form
    {
        /// <summary>
        /// Left-pads s with spaces so it sits near the middle of a printed line; integer division
        /// truncates at each step. Example: size 20 gives 2282/20 = 114, halved to 57, and "TOTAL"
        /// (5 characters) gets 52 spaces. When the text is longer than the half width, total goes
        /// negative and no padding is added.
        /// </summary>
        string CentralizarImpresion(string s, int size)
        {

            int total = 2282 / size;
            total = total / 2;
            total = total - s.Length;
            string s1 = s;
            s = "";
           
            for (int i = 0; i < total; i++)
            {
                s += " ";
            }
            s = s + s1;

            return s;
        }
        /// <summary>
        /// Stores the payment method, change and cash received on the factura row matching
        /// IDFactura; credit invoices stay 'pendiente' and all others become 'pago'.
        /// </summary>
        private void ProcesarFacturasRecibidas()
        {

            MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand comm = new MySqlCommand();

            // Falls back to "efectivo" when no radio is checked; each later check overrides the
            // earlier ones.
            string tipoPago = "efectivo";

            if (rbEfectivo.Checked == true)
            {
                tipoPago = "efectivo";

            }

            if (rbTarjeta.Checked == true)
            {
                tipoPago = "tarjeta";

            }
            if (rbCheque.Checked == true)
            {
                tipoPago = "cheque";

            }
            if (rbTransferencia.Checked == true)
            {
                tipoPago = "transferencia";

            }

            decimal efect = 0;
            decimal vuel = 0;

            // A parse failure is swallowed: efect keeps whatever was parsed before the failure and
            // vuel stays 0, so the update still runs.
            try
            {
                efect = decimal.Parse(textBoxEfectivo.Text);
                vuel = decimal.Parse(textBoxVuelta.Text);
            }
            catch { }


            if (tipoFactura == "Credito")
            {
                comm.CommandText = "UPDATE factura SET estado='pendiente', tipoPago = @tipoPago, vuelta = @vuelta , efectivoRecibido  = @efectivoRecibido WHERE IDFactura = @IDFactura";
            }
            else
            {
                comm.CommandText = "UPDATE factura SET estado='pago', tipoPago = @tipoPago, vuelta = @vuelta , efectivoRecibido  = @efectivoRecibido WHERE IDFactura = @IDFactura";
            }
            comm.Parameters.AddWithValue("@tipoPago", tipoPago);
            comm.Parameters.AddWithValue("@vuelta", vuel);
            comm.Parameters.AddWithValue("@efectivoRecibido", efect);
            comm.Parameters.AddWithValue("@IDFactura", IDFactura);
            // The SQL text is echoed into textBox1.
            textBox1.Text = comm.CommandText;
            comm.CommandType = CommandType.Text;
            comm.Connection = con;
            // If ExecuteNonQuery throws, Close is skipped and the exception reaches the catch in
            // buttonCobrar_Click, which reports it as invalid cash.
            con.Open();
            comm.ExecuteNonQuery();
            con.Close();
        }
        private void buttonCobrar_Click(object sender, EventArgs e)
        {

            try
            {

                // Non-cash methods skip the cash checks entirely.
                if (rbEfectivo.Checked == false)
                {
                    if (recibir == true)
                    {
                        ProcesarFacturasRecibidas();
                        imprimir(1, checkBoxTipoImpresora.Checked);
                        Close();
                    }
                    else
                        DialogResult = DialogResult.OK;

                }
                else
                {


                    // The "$" is stripped from the total before parsing; cash below the amount due
                    // aborts without saving.
                    if (float.Parse(textBoxEfectivo.Text) < float.Parse(textBoxTotal.Text.Replace("$", "")) && rbEfectivo.Checked == true)
                    {
                        MessageBox.Show("Efectivo No valido ");
                        return;

                    }

                    // Negative change is rejected as well.
                    if (float.Parse(textBoxVuelta.Text) < 0 && rbEfectivo.Checked == true)
                    {
                        MessageBox.Show("Efectivo No valido ");
                        return;

                    }

                    if (recibir == true)
                    {

                        ProcesarFacturasRecibidas();
                        imprimir(1, checkBoxTipoImpresora.Checked);
                        Close();

                    }
                    else
                        DialogResult = DialogResult.OK;




                }

            }
            catch
            {
                // Any parse, print or database failure in the handler ends here with the same
                // message.
                MessageBox.Show("Efectivo No valido");

            }
        }



        /// <summary>
        /// Change is the cash entered minus the amount due, which includes the card surcharge when
        /// card is selected. Example: base 100 with a 10 percent surcharge gives 110, and cash 150
        /// gives change 40. Text that is not numeric counts as 0, and zero or negative change shows
        /// "0".
        /// </summary>
        private void textBoxEfectivo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float vuelta = 0;
                decimal totalBase = CalcularTotalBase();
                decimal totalApagar = totalBase;
                if (rbTarjeta.Checked && FuncionesPropias.porcentajeTarjeta > 0)
                {
                    totalApagar = totalBase * (1 + (FuncionesPropias.porcentajeTarjeta / 100));
                }
                decimal efectivoIngresado = 0;
                if (!decimal.TryParse(textBoxEfectivo.Text.Replace("$", ""), out efectivoIngresado))
                {
                    efectivoIngresado = 0;
                }
                vuelta = (float)(efectivoIngresado - totalApagar);

                if (vuelta > 0)
                {
                    textBoxVuelta.Text = FuncionesPropias.PonerComa(vuelta.ToString()).Replace("$", "");

                }
                else
                {
                    textBoxVuelta.Text = "0";
                }

                // Replacing Text resets the caret, so it is moved to the end to let typing
                // continue after the reformatted digits.
                textBoxEfectivo.Text = FuncionesPropias.PonerComaTextBox(this.textBoxEfectivo.Text);
                textBoxEfectivo.SelectionStart = textBoxEfectivo.Text.Length;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sums every grid row's Column8 amount through ExtraerValorMonetario; an empty grid yields
        /// 0.
        /// </summary>
        private decimal CalcularTotalBase()
        {
            decimal suma = 0;
            for (int X = 0; X < dataGridView1.Rows.Count; X++)
            {
                suma += FuncionesPropias.ExtraerValorMonetario(dataGridView1.Rows[X].Cells["Column8"].Value.ToString());
            }
            return suma;
        }

        /// <summary>
        /// Uses the same surcharge rule as the cash handler, then converts to float before
        /// formatting.
        /// </summary>
        private void ActualizarTotalSegunPago()
        {
            decimal totalBase = CalcularTotalBase();
            decimal totalApagar = totalBase;
            if (rbTarjeta.Checked && FuncionesPropias.porcentajeTarjeta > 0)
            {
                totalApagar = totalBase * (1 + (FuncionesPropias.porcentajeTarjeta / 100));
            }
            textBoxTotal.Text = FuncionesPropias.PonerComa(((float)totalApagar).ToString());
        }

        /// <summary>
        /// Updates the shown total first, then recomputes the change so both reflect the new
        /// payment method.
        /// </summary>
        private void MetodoPago_CheckedChanged(object sender, EventArgs e)
        {
            ActualizarTotalSegunPago();
            textBoxEfectivo_TextChanged(sender, e);
        }

        /// <summary>
        /// Allows digits, control keys such as backspace, and separators. While the text has no
        /// '.', a typed '.' leaves Handled false and is accepted; once one exists, further dots
        /// fall through to Handled = true.
        /// </summary>
        private void textBoxEfectivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int cont = 0;
            for (int X = 0; X < textBoxEfectivo.Text.Length; X++)
            {
                if (textBoxEfectivo.Text[X] == '.')
                    cont++;
            }
            if (cont == 0)
            {
                if (e.KeyChar == '.')
                {
                }
                else
                    if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                    if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                    if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;

                }
            }
            else
            {
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                    if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                    if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;

                }
            }

        }

        /// <summary>
        /// Change above zero turns green and zero or below turns red; text that does not parse
        /// leaves the color unchanged.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (float.Parse(textBoxVuelta.Text) > 0)
                {
                    textBoxVuelta.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    textBoxVuelta.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {

            }

        }
    }
}
