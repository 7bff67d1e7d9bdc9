/*
 * Prints a credit-invoice payment receipt and runs the payment and history-preview actions of the
 * HacerReciboIngreso form. btnCobrar_Click validates the chosen payment method and calls
 * realizarAbono for each grid row with a non-zero Abono. ImprimirFactura then passes the newest
 * abonos id to a HistorialIngresos form for printing. printDocument1_PrintPage draws a receipt for
 * the newest abonos row straight from MySQL, moving the shared CuncurrentY cursor down line by
 * line. button1_Click strips the invoice code prefix into Codigo and Quitar, loads that invoice's
 * history and sizes a custom page with CalcuclarSize before showing a print preview.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySqlConnector;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Drawing;
using Newtonsoft.Json;
using System.Drawing.Printing;
using Newtonsoft.Json.Linq;
using Font = System.Drawing.Font;
using Color = System.Drawing.Color;

namespace Almacen
{
    public partial class HacerReciboIngreso : Form
    {

        /// <summary>
        /// Draws one receipt page for the abonos row with the highest idabonos, with its
        /// historialabonos lines, the company header and the client block. Every query result needs
        /// at least one row, because Rows[0] is read from each one with no check. Text drawn into a
        /// rectangle with format is aligned between x 50 and x 810 (positionX plus newWitdh). Text
        /// drawn at a bare point starts at that x and ignores format.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e1)
        {
            // Each adapter's Fill opens and closes this connection on its own, so it is never
            // opened here.
            MySqlConnection conmysql = new MySqlConnection(ConexionDB.obtenerConexion());




            // CuncurrentY is the vertical pen position. Resetting it to 10 keeps a later print
            // from starting where the previous page ended.
            CuncurrentY = 10;

            Font fuenteTitulo = new Font("Times New Roman", 14);
            Font fuentecampos = new Font("Times New Roman", 11);
            var c = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold);

            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();


            // Centered for the company header, so those lines center on x 430. It switches to Far
            // below, and from then on every rectangle draw is right-aligned against x 810.
            format.Alignment = StringAlignment.Center;
            int newWitdh = 760;

            var positionX = 50f;

            // The company header is read by column position: columns 0 and 1 print as they are,
            // column 2 after "Tel: " and column 3 after "RCN: ".
            MySqlDataAdapter adc = new MySqlDataAdapter(" SELECT * FROM datosempresa", conmysql);
            DataSet dsDatosEmpresa = new DataSet();
            adc.Fill(dsDatosEmpresa);

         
            // Ordering by idabonos descending makes Rows[0] the most recent receipt. That id
            // drives both the history query and the RI- number.
            MySqlDataAdapter adRecibosT = new MySqlDataAdapter(" SELECT * FROM abonos order by idabonos desc ", conmysql);
            DataSet dsRecibosT = new DataSet();
            adRecibosT.Fill(dsRecibosT);

            // Gets every historialabonos line tied to that receipt. Rows[0] of this set also
            // supplies the date, payment method, bank, document number, client id and note.
            MySqlDataAdapter adRecibos = new MySqlDataAdapter("SELECT * FROM historialabonos  where idabonos  = @idabonos", conmysql);
            adRecibos.SelectCommand.Parameters.AddWithValue("@idabonos", dsRecibosT.Tables[0].Rows[0]["idabonos"].ToString());
            DataSet dsRecibos = new DataSet();
            adRecibos.Fill(dsRecibos);

            string p1 = dsDatosEmpresa.Tables[0].Rows[0][0].ToString();
            string p2 = dsDatosEmpresa.Tables[0].Rows[0][1].ToString();
            string p3 = "Tel: " + dsDatosEmpresa.Tables[0].Rows[0][2].ToString();
            string p4 = "RCN: " + dsDatosEmpresa.Tables[0].Rows[0][3].ToString();



             
            CuncurrentY += 20;
            // Each centered line measures its height at width 760, so a long value wraps inside
            // its rectangle. The step after each line is still a fixed 20 or 25, whatever the
            // wrapping.
            float drawHeight = e1.Graphics.MeasureString(p1, fuenteTitulo, newWitdh, format).Height;
            var rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString(p1, fuenteTitulo, Brushes.Black, rectangle1, format);
            CuncurrentY += 20;
            drawHeight = e1.Graphics.MeasureString(p2, fuenteTitulo, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString(p2, fuenteTitulo, Brushes.Black, rectangle1, format);
            CuncurrentY += 25;
            drawHeight = e1.Graphics.MeasureString(p3, fuentecampos, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString(p3, fuentecampos, Brushes.Black, rectangle1, format);
            CuncurrentY += 20;

            drawHeight = e1.Graphics.MeasureString(p4, fuentecampos, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString(p4, fuentecampos, Brushes.Black, rectangle1, format);
            CuncurrentY += 40;

            // The date is right-aligned on the same row as the left-aligned title drawn next,
            // because CuncurrentY is not advanced between them.
            format.Alignment = StringAlignment.Far;
            drawHeight = e1.Graphics.MeasureString("FECHA: " + dsRecibos.Tables[0].Rows[0]["Fecha"].ToString(), fuentecampos, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString("FECHA: " + dsRecibos.Tables[0].Rows[0]["Fecha"].ToString(), fuentecampos, Brushes.Black, rectangle1, format);

            // The title is drawn at a point, so it starts at x 50 and ignores the Far format.
            e1.Graphics.DrawString("RECIBO DE INGRESO POR FACTURA A CREDITO", c, Brushes.Black, 50, CuncurrentY);
            CuncurrentY += 20;


            // Only Cheque, Transferencia and Deposito also print the bank name and document
            // number, which adds two 20-unit rows. Any other method prints only the payment type.
            if (dsRecibos.Tables[0].Rows[0]["metodopago"].ToString() == "Cheque" || dsRecibos.Tables[0].Rows[0]["metodopago"].ToString() == "Transferencia" || dsRecibos.Tables[0].Rows[0]["metodopago"].ToString() == "Deposito")
            {
                drawHeight = e1.Graphics.MeasureString("Tipo de pago: " + dsRecibos.Tables[0].Rows[0]["metodopago"].ToString(), c, newWitdh, format).Height;
                rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
                e1.Graphics.DrawString("Tipo de pago: " + dsRecibos.Tables[0].Rows[0]["metodopago"].ToString(), c, Brushes.Black, rectangle1, format);

             
               

                CuncurrentY += 20;
                drawHeight = e1.Graphics.MeasureString("Nombre Banco: " + dsRecibos.Tables[0].Rows[0]["NombreBanco"].ToString(), c, newWitdh, format).Height;
                rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
                e1.Graphics.DrawString("Nombre Banco: " + dsRecibos.Tables[0].Rows[0]["NombreBanco"].ToString(), c, Brushes.Black, rectangle1, format);

               
                CuncurrentY += 20;
                drawHeight = e1.Graphics.MeasureString("No Doc: " + dsRecibos.Tables[0].Rows[0]["ndocumento"].ToString(), c, newWitdh, format).Height;
                rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
                e1.Graphics.DrawString("No Doc: " + dsRecibos.Tables[0].Rows[0]["ndocumento"].ToString(), c, Brushes.Black, rectangle1, format);

                CuncurrentY += 20;
            }
            else
            {
                drawHeight = e1.Graphics.MeasureString("Tipo de pago: " + dsRecibos.Tables[0].Rows[0]["metodopago"].ToString(), c, newWitdh, format).Height;
                rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
                e1.Graphics.DrawString("Tipo de pago: " + dsRecibos.Tables[0].Rows[0]["metodopago"].ToString(), c, Brushes.Black, rectangle1, format);
                CuncurrentY += 20;
            }
            // The receipt number is "RI-" plus idabonos, so id 57 prints as RI-57.
            e1.Graphics.DrawString("RI-" + dsRecibosT.Tables[0].Rows[0]["idabonos"].ToString(), c, Brushes.Black, 50, CuncurrentY);
            CuncurrentY += 20;

            //imrpimir datos del cliente

            MySqlDataAdapter adC = new MySqlDataAdapter(" SELECT id , Telefono , Nombre,Cedula, Direccion  FROM usuarios WHERE id = @id", conmysql);
            // The client comes from the IDUsuraio of the first history line. The other lines on
            // the receipt are not checked against it.
            adC.SelectCommand.Parameters.AddWithValue("@id", dsRecibos.Tables[0].Rows[0]["IDUsuraio"].ToString());
            System.Data.DataSet dsC = new System.Data.DataSet();
            adC.Fill(dsC);



            // A cancelled receipt gets a large red stamp, with 70 units of extra vertical space
            // around it.
            if (dsRecibosT.Tables[0].Rows[0]["Estado"].ToString() == "Cancelado")
            {
                CuncurrentY += 30;
                e1.Graphics.DrawString("Cancelado ", new Font("Times New Roman", 35), Brushes.Red, 50, CuncurrentY);
                CuncurrentY += 40;
            }

            e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", fuentecampos, Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 15;




            // The client code on the left and the right-aligned phone share one row.
            e1.Graphics.DrawString("Codigo: " + dsC.Tables[0].Rows[0][0].ToString(), fuentecampos, Brushes.Black, 50, CuncurrentY);

            drawHeight = e1.Graphics.MeasureString("Telefono: " + dsC.Tables[0].Rows[0][1].ToString(), fuentecampos, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString("Telefono: " + dsC.Tables[0].Rows[0][1].ToString(), fuentecampos, Brushes.Black, rectangle1, format);


            CuncurrentY += 20;

       

            // The 20-character limit includes the 8-character "Nombre: " prefix, so at most 12
            // characters of the name print. A 30-character name shows only its first 12.
            if (("Nombre: " + dsC.Tables[0].Rows[0][2].ToString()).ToString().Length < 20)
            {
                e1.Graphics.DrawString("Nombre: " + dsC.Tables[0].Rows[0][2].ToString(), fuentecampos, Brushes.Black, 50, CuncurrentY);
            }
            else
            {
                e1.Graphics.DrawString(("Nombre: " + dsC.Tables[0].Rows[0][2].ToString()).ToString().Substring(0, 20), fuentecampos, Brushes.Black, 50, CuncurrentY);
            }

            drawHeight = e1.Graphics.MeasureString("Cedula o RNC: " + dsC.Tables[0].Rows[0][3].ToString(), fuentecampos, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString("Cedula o RNC: " + dsC.Tables[0].Rows[0][3].ToString(), fuentecampos, Brushes.Black, rectangle1, format);

            CuncurrentY += 20;

            e1.Graphics.DrawString("Direccion: " + dsC.Tables[0].Rows[0][4].ToString(), fuentecampos, Brushes.Black, 50, CuncurrentY);
            CuncurrentY += 20;






            //linea
            e1.Graphics.DrawString("Documento", c, Brushes.Black, 50, CuncurrentY);
            // The column headers sit at x 50, 160, 300 and 450, the same x positions used for each
            // history line below. The last column is right-aligned to 810.
            e1.Graphics.DrawString("Monto factura", c, Brushes.Black, 160, CuncurrentY);
            e1.Graphics.DrawString("Monto Pend", c, Brushes.Black, 300, CuncurrentY);


            e1.Graphics.DrawString("Abonado ahora", c, Brushes.Black, 450, CuncurrentY);

            drawHeight = e1.Graphics.MeasureString("Pendiente en Factura", c, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString("Pendiente en Factura", c, Brushes.Black, rectangle1, format);

            // The dashed rule sits only 5 units below the headers, and the rows start 20 units
            // lower.
            CuncurrentY += 5;
            e1.Graphics.DrawString("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", fuentecampos, Brushes.Black, 50, CuncurrentY);
            CuncurrentY += 20;
            // One row per history line: invoice code, Acreditado under "Monto factura", MontoPend,
            // Importe under "Abonado ahora", and balance right-aligned. Each numeric value passes
            // through FuncionesPropias.PonerComa first.
            for (int i = 0; i < dsRecibos.Tables[0].Rows.Count; i++)
            {
                e1.Graphics.DrawString(dsRecibos.Tables[0].Rows[i]["CodFactura"].ToString(), fuentecampos, System.Drawing.Brushes.Black, 50, CuncurrentY);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(dsRecibos.Tables[0].Rows[i]["Acreditado"].ToString()), fuentecampos, System.Drawing.Brushes.Black, 160, CuncurrentY);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(dsRecibos.Tables[0].Rows[i]["MontoPend"].ToString()), fuentecampos, System.Drawing.Brushes.Black, 300, CuncurrentY);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(dsRecibos.Tables[0].Rows[i]["Importe"].ToString()), fuentecampos, System.Drawing.Brushes.Black, 450, CuncurrentY);
                drawHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dsRecibos.Tables[0].Rows[i]["balance"].ToString()), fuentecampos, newWitdh, format).Height;
                rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(dsRecibos.Tables[0].Rows[i]["balance"].ToString()), fuentecampos, Brushes.Black, rectangle1, format);


                CuncurrentY += 20;
            }
            //linea
            e1.Graphics.DrawString("======================================================================================================================================================", fuentecampos, Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;



            // The totals come from the abonos row itself, not from summing the printed lines.
            drawHeight = e1.Graphics.MeasureString("Total Balance Ant.: " + FuncionesPropias.PonerComa(dsRecibosT.Tables[0].Rows[0]["TotalBalanceAnt"].ToString()), c, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString("Total Balance Ant.: " + FuncionesPropias.PonerComa(dsRecibosT.Tables[0].Rows[0]["TotalBalanceAnt"].ToString()), c, Brushes.Black, rectangle1, format);

            CuncurrentY += 20;

            drawHeight = e1.Graphics.MeasureString("Total Abonado Ahora: " + FuncionesPropias.PonerComa(dsRecibosT.Tables[0].Rows[0]["TotalAbonadoAhora"].ToString()), c, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString("Total Abonado Ahora: " + FuncionesPropias.PonerComa(dsRecibosT.Tables[0].Rows[0]["TotalAbonadoAhora"].ToString()), c, Brushes.Black, rectangle1, format);
            CuncurrentY += 20;
            //linea
            drawHeight = e1.Graphics.MeasureString("=====================================", fuentecampos, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString("=====================================", fuentecampos, Brushes.Black, rectangle1, format);
            CuncurrentY += 20;

            drawHeight = e1.Graphics.MeasureString("Total Balance Actual: " + FuncionesPropias.PonerComa(dsRecibosT.Tables[0].Rows[0]["TotalBalanceActual"].ToString()), c, newWitdh, format).Height;
            rectangle1 = new RectangleF(positionX, CuncurrentY, newWitdh, drawHeight);
            e1.Graphics.DrawString("Total Balance Actual: " + FuncionesPropias.PonerComa(dsRecibosT.Tables[0].Rows[0]["TotalBalanceActual"].ToString()), c, Brushes.Black, rectangle1, format);

            // Stepping back 25 puts the signature underline at x 120, on the row above Total
            // Balance Actual. "Firma Autorizada" then lands on the same row as that total, and the
            // net change to CuncurrentY is zero.
            CuncurrentY -= 25;
            e1.Graphics.DrawString("__________________________________", c, Brushes.Black, 120, CuncurrentY);
            CuncurrentY += 25;
            e1.Graphics.DrawString("Firma Autorizada", c, Brushes.Black, 190, CuncurrentY);
            CuncurrentY += 40;

            CuncurrentY += 30;

            // A note adds 40 units of space above it, but only when it is non-empty. The 20-unit
            // step after this block applies either way.
            if (dsRecibos.Tables[0].Rows[0]["nota"].ToString().Length > 0)
            {
                CuncurrentY += 20;
                CuncurrentY += 20;
                e1.Graphics.DrawString("Nota: " + dsRecibos.Tables[0].Rows[0]["nota"].ToString(), c, Brushes.Black, 50, CuncurrentY);
            }
            CuncurrentY += 20;

            // The operator shown is FuncionesPropias.USUARIO at print time, not a value read from
            // the receipt rows.
            e1.Graphics.DrawString("ATENDIDO POR :" + FuncionesPropias.USUARIO, c, System.Drawing.Brushes.Black, 50, CuncurrentY);


        }


        /// <summary>
        /// Hands printing to a HistorialIngresos form: it copies the printer-type checkbox and the
        /// id of the newest abonos row, then calls that form's ImprimirFactura. Because it always
        /// picks the highest idabonos, it prints whatever row is newest when it runs.
        /// </summary>
        private void ImprimirFactura()
        {
            HistorialIngresos f = new HistorialIngresos();
            f.checkBoxTipoImpresora.Checked = this.checkBoxTipoImpresora.Checked;
            MySqlConnection conmysql = new MySqlConnection(ConexionDB.obtenerConexion());

            MySqlDataAdapter adRecibos = new MySqlDataAdapter(" SELECT * FROM abonos order by idabonos desc ", conmysql);
            DataSet dsRecibos = new DataSet();
            adRecibos.Fill(dsRecibos);

            // The first column of the newest abonos row is passed as idabonos. The print page
            // reads the same row's id by the name "idabonos".
            f.idabonos = dsRecibos.Tables[0].Rows[0][0].ToString();

           
            f.ImprimirFactura();
            // Cleared after printing. btnCobrar_Click clears it again after this returns.
            Principal2.DTPagoOnline = null;

        }

        /// <summary>
        /// Left-pads s with spaces to roughly center it, using size as a width divisor. With size
        /// 14: 2282/14 is 163, halved is 81, and minus "ABC".Length 3 gives 78 leading spaces.
        /// Integer division drops fractions at each step. When the text is longer than the
        /// half-width, the count goes negative and no padding is added. A size of 0 throws
        /// DivideByZeroException.
        /// </summary>
        string CentralizarImpresion(string s, int size)
        {

            size = 2282 / size;
            size = size / 2;
            size = size - s.Length;
            string se = s;
            s = "";
            for (int i = 0; i < size; i++)
            {
                s += " ";
            }
            s += se;
            return s;

        }

        private void textBoxNombre_TextChanged(object sender, EventArgs e)
        {
            
        }

     
        /// <summary>
        /// Does nothing but warn until a client is selected. Cheque and Transferencia enable the
        /// cheque-number and bank fields, and every other method disables them. BuscarDatos runs
        /// after every accepted change.
        /// </summary>
        private void comboBoxTipoPago_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxIDCliente .SelectedIndex == -1)
            {
                MessageBox.Show("Debe seleccionar un cliente");
                return;
            }
            if (comboBoxTipoPago.Text == "Cheque" || comboBoxTipoPago.Text == "Transferencia")
            {
                textBoxNoCheque.Enabled = true;
                textBoxNombreBanco.Enabled = true;
            }
            else
            {
                textBoxNoCheque.Enabled = false;
                textBoxNombreBanco.Enabled = false;
                // Any method other than Cheque or Transferencia clears the cheque number, so an
                // earlier one is not recorded with this payment.
                textBoxNoCheque.Text = "";
            }

            BuscarDatos();
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Records a payment. It needs a payment method, a Yes on the confirmation and, for Cheque
        /// only, both a cheque number and a bank name.
        /// </summary>
        private void btnCobrar_Click(object sender, EventArgs e)
        {
            bool TimbreOperativo = false;


            if (comboBoxTipoPago.Text == "")
            {
                MessageBox.Show("Debe selecionar un metodo de pago");
                return;
            }



                    
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["Abono"].Value.ToString() != "0")
                {
                    double AbonoMonto = double.Parse(dataGridView1.Rows[i].Cells["Abono"].Value.ToString());

                }
            }

            // Only Yes continues. The cheque check runs after the confirmation, so a missing
            // number or bank returns even though the user already confirmed.
            DialogResult m =  MessageBox.Show("Desea realizar el abono", "Abonar a Cuenta", MessageBoxButtons.YesNo);
            if(m == DialogResult.Yes )
            {
                if (comboBoxTipoPago.Text == "Cheque" && (textBoxNoCheque.Text == "" || textBoxNombreBanco.Text == ""))
                {
                    MessageBox.Show("Debe introducir numero de cheque y nombre del banco");
                    return;
                }
            }
            else

            {
                return;
            }

         
            // Rows whose Abono is empty or "0" are skipped. Every other row calls realizarAbono
            // with its "Codigo." cell and its row index.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    DataGridViewRow dataRow = dataGridView1.Rows[i];
                    if (dataRow.Cells["Abono"].Value.ToString() != "")
                    {
                        if (dataGridView1.Rows[i].Cells["Abono"].Value.ToString() != "0")
                        {
                            realizarAbono(dataRow.Cells["Codigo."].Value.ToString(), i);
                        }
                    }
                }
                // Clears the distribution state so the next payment starts empty. ImprimirFactura
                // comes after the loop, so it prints the newest abonos row once all realizarAbono
                // calls have run.
                abonoRealizado = false;
                txtDistribuir.Text = "";
                ImprimirFactura();
                Principal2.DTPagoOnline = null;
                BuscarDatos();
           
           
           

        }
    


        /// <summary>
        /// Opens a date-range dialog and works out the numeric id of the selected invoice. It then
        /// loads that invoice's non-cancelled history for the selected client and previews
        /// printDocumentPeq on a page sized by CalcuclarSize. Cancelling the dialog, an empty grid
        /// or no current row each stop it before any query runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // IniciarDesde starts again at 0 on every preview.
            IniciarDesde = 0;

     
                frmModobDialog oMododia = new frmModobDialog();
                if (oMododia.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                dateDesde = oMododia.dateTimePicker1.Value;
                dateHasta = oMododia.dateTimePicker2.Value;

                // modo defaults to T. radioButtonB is read last, so B wins if both F and B read as
                // checked.
                modo = "T";
                if (oMododia.radioButtonF.Checked) { modo = "F"; }

                if (oMododia.radioButtonB.Checked) { modo = "B"; }


                if (dataGridView1.Rows.Count <= 0)
                {
                    MessageBox.Show("Debe selesionar un cliente");
                    return;
                }


                this.Quitar = 0;
                try
                {
                    // CurrentRow is null when no row is selected, so ToString throws and the catch
                    // asks the user to pick an invoice.
                    this.Codigo = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                }
                catch {


                    MessageBox.Show("Debe selesionar una factura");
                    return;
                }

                // Quitar is the number of leading prefix characters to drop. "VCR-45" gives 4 and
                // IDFactura "45", "VCOF-12" gives 5 and "12", and "F-10" gives 2 and "10". "VCOF-"
                // still reaches its own branch because its fourth character is not '-'. A code
                // that matches no prefix keeps Quitar 0 and is used whole. Because &&
                // short-circuits, each later index is read only after the earlier characters
                // matched.
                if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'O' && this.Codigo.ToUpper()[3] == '-')
                {
                    this.Quitar = 4;
                }
                else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'R' && this.Codigo.ToUpper()[3] == '-')
                {
                    this.Quitar = 4;
                }
                else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'E' && this.Codigo.ToUpper()[3] == '-')
                {
                    this.Quitar = 4;
                }
                else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'R' && this.Codigo.ToUpper()[3] == 'E' && this.Codigo.ToUpper()[4] == '-')
                {
                    this.Quitar = 5;
                }
                else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'O' && this.Codigo.ToUpper()[3] == 'F' && this.Codigo.ToUpper()[4] == '-')
                {
                    this.Quitar = 5;
                }
                else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'R' && this.Codigo.ToUpper()[3] == 'F' && this.Codigo.ToUpper()[4] == '-')
                {
                    this.Quitar = 5;
                }

                else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'O' && this.Codigo.ToUpper()[3] == 'G' && this.Codigo.ToUpper()[4] == '-')
                {
                    this.Quitar = 5;
                }
                else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'R' && this.Codigo.ToUpper()[3] == 'G' && this.Codigo.ToUpper()[4] == '-')
                {
                    this.Quitar = 5;
                }
                else if (this.Codigo.ToUpper()[0] == 'C' && this.Codigo.ToUpper()[1] == 'O' && this.Codigo.ToUpper()[2] == 'C' && this.Codigo.ToUpper()[3] == '-')
                {
                    this.Quitar = 4;
                }
                else if (this.Codigo.ToUpper()[0] == 'C' && this.Codigo.ToUpper()[1] == 'O' && this.Codigo.ToUpper()[2] == 'C' && this.Codigo.ToUpper()[3] == 'R' && this.Codigo.ToUpper()[4] == '-')
                {
                    this.Quitar = 5;
                }
                else if (this.Codigo.ToUpper()[0] == 'R' && this.Codigo.ToUpper()[1] == 'I' && this.Codigo.ToUpper()[2] == '-')
                {
                    this.Quitar = 3;
                }
                else if (this.Codigo.ToUpper()[0] == 'R' && this.Codigo.ToUpper()[1] == 'E' && this.Codigo.ToUpper()[2] == '-')
                {
                    this.Quitar = 3;
                }

                else if (this.Codigo.ToUpper()[0] == 'F' && this.Codigo.ToUpper()[1] == '-')
                {
                    this.Quitar = 2;
                }
                else if (this.Codigo.ToUpper()[0] == 'F' && this.Codigo.ToUpper()[1] == 'R' && this.Codigo.ToUpper()[2] == '-')
                {
                    this.Quitar = 3;
                }


                MySqlConnection conmysql = new MySqlConnection(ConexionDB.obtenerConexion());


                // Filters by the stripped invoice id and by the client, leaving out cancelled
                // lines. The results go into the dsRecibos field.
                this.adRecibos = new MySqlDataAdapter(" select * from historialabonos where IDFactura = @IDFactura and estado <> 'Cancelado' and IDUsuraio = @IDUsuraio", conmysql);
                this.adRecibos.SelectCommand.Parameters.AddWithValue("@IDFactura", this.Codigo.Substring(this.Quitar));
                // The combo index is one ahead of the miTablaClientes rows, so index 1 maps to row
                // 0. Index 0 would give row -1 and throw.
                this.adRecibos.SelectCommand.Parameters.AddWithValue("@IDUsuraio", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex-1]["id"].ToString());
                this.adRecibos.Fill(dsRecibos);


                // totalPendiente is zeroed before the preview draws.
                this.totalPendiente = 0;


               
                
                
                // PaperSize takes hundredths of an inch, so width 827 is 8.27 in and the height is
                // whatever CalcuclarSize adds up. CalcuclarSize runs after the history query and
                // overwrites Codigo and Quitar with the last grid row's values.
                var customSize = new System.Drawing.Printing.PaperSize("papersize",827,  CalcuclarSize());
                printDocumentPeq.DefaultPageSettings.PaperSize = customSize;

                printPreviewDialog1.Document = printDocumentPeq;
                printPreviewDialog1.ShowDialog();
            
            

        }

        /// <summary>
        /// Estimates the page height in the same units as the print cursor. It starts from 245
        /// fixed units, adds 60 per invoice plus 70 per historialabonos line of that invoice, and
        /// ends with 350. Two grid invoices with 1 and 3 lines give 245 + 120 + 280 + 350 = 995.
        /// </summary>
        int CalcuclarSize()
        {
            int total = 0;

            total = 10;

          
            total += 20;
            total += 20;
            total += 25;
            total += 50;
            total += 20;
            total += 20;

            total += 20;
            total += 20;
            total += 40;

            // Without checkTodos the invoices are the grid rows. With it they are every Credito
            // factura of the selected client.
            if (!checkTodos.Checked)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    total += 20;
                    total += 20;
                    total += 20;

                    // Codigo and Quitar are class fields, so each pass overwrites the values
                    // button1_Click set.
                    Quitar = 0;
                    Codigo = dataGridView1.Rows[i].Cells[0].Value.ToString();

                    if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'O' && this.Codigo.ToUpper()[3] == '-')
                    {
                        this.Quitar = 4;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'R' && this.Codigo.ToUpper()[3] == '-')
                    {
                        this.Quitar = 4;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'E' && this.Codigo.ToUpper()[3] == '-')
                    {
                        this.Quitar = 4;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'R' && this.Codigo.ToUpper()[3] == 'E' && this.Codigo.ToUpper()[4] == '-')
                    {
                        this.Quitar = 5;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'O' && this.Codigo.ToUpper()[3] == 'F' && this.Codigo.ToUpper()[4] == '-')
                    {
                        this.Quitar = 5;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'R' && this.Codigo.ToUpper()[3] == 'F' && this.Codigo.ToUpper()[4] == '-')
                    {
                        this.Quitar = 5;
                    }

                    else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'O' && this.Codigo.ToUpper()[3] == 'G' && this.Codigo.ToUpper()[4] == '-')
                    {
                        this.Quitar = 5;
                    }

                    else if (this.Codigo.ToUpper()[0] == 'V' && this.Codigo.ToUpper()[1] == 'C' && this.Codigo.ToUpper()[2] == 'R' && this.Codigo.ToUpper()[3] == 'G' && this.Codigo.ToUpper()[4] == '-')
                    {
                        this.Quitar = 5;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'C' && this.Codigo.ToUpper()[1] == 'O' && this.Codigo.ToUpper()[2] == 'C' && this.Codigo.ToUpper()[3] == '-')
                    {
                        this.Quitar = 4;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'C' && this.Codigo.ToUpper()[1] == 'O' && this.Codigo.ToUpper()[2] == 'C' && this.Codigo.ToUpper()[3] == 'R' && this.Codigo.ToUpper()[4] == '-')
                    {
                        this.Quitar = 5;
                    }

                    else if (this.Codigo.ToUpper()[0] == 'R' && this.Codigo.ToUpper()[1] == 'I' && this.Codigo.ToUpper()[2] == '-')
                    {
                        this.Quitar = 3;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'R' && this.Codigo.ToUpper()[1] == 'E' && this.Codigo.ToUpper()[2] == '-')
                    {
                        this.Quitar = 3;
                    }

                    else if (this.Codigo.ToUpper()[0] == 'F' && this.Codigo.ToUpper()[1] == '-')
                    {
                        this.Quitar = 2;
                    }
                    else if (this.Codigo.ToUpper()[0] == 'F' && this.Codigo.ToUpper()[1] == 'R' && this.Codigo.ToUpper()[2] == '-')
                    {
                        this.Quitar = 3;
                    }


                    MySqlConnection conmysql = new MySqlConnection(ConexionDB.obtenerConexion());

                    // Looks up lines by FuncionesPropias.ExtraerNumeros(Codigo) and counts every
                    // line, including cancelled ones, unlike the preview query.
                    MySqlDataAdapter adRecibos = new MySqlDataAdapter(" select * from historialabonos where IDFactura = @IDFactura", conmysql);
                    adRecibos.SelectCommand.Parameters.AddWithValue("@IDFactura", FuncionesPropias.ExtraerNumeros(Codigo));
                    DataTable dsRecibos = new DataTable();
                    adRecibos.Fill(dsRecibos);

                    for (int j = 0; j < dsRecibos.Rows.Count; j++)
                    {
                        total += 70;
                    }
                }
            }
            else
            {
                MySqlConnection conmysql = new MySqlConnection(ConexionDB.obtenerConexion());



                // Invoice ids come straight from factura.IDFactura, so no prefix stripping is
                // needed in this branch.
                MySqlDataAdapter adc4 = new MySqlDataAdapter(" select * FROM factura where    TipoFactura = 'Credito' and IDusuario = @IDusuario", conmysql);
                // Uses the same off-by-one between combo index and miTablaClientes rows as
                // button1_Click.
                adc4.SelectCommand.Parameters.AddWithValue("@IDusuario", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());
                DataTable aux = new DataTable();
                adc4.Fill(aux);

                for (int i = 0; i < aux.Rows.Count; i++)
                {

                    total += 20;
                    total += 20;
                    total += 20;

                    // Runs one query per invoice on the same connection object, and each Fill
                    // opens and closes it.
                    MySqlDataAdapter adRecibos = new MySqlDataAdapter(" select * from historialabonos where IDFactura = @IDFactura", conmysql);
                    adRecibos.SelectCommand.Parameters.AddWithValue("@IDFactura", aux.Rows[i]["IDFactura"].ToString());
                    DataTable dsRecibos = new DataTable();
                    adRecibos.Fill(dsRecibos);

                    for (int j = 0; j < dsRecibos.Rows.Count; j++)
                    {
                        total += 70;
                    }
                }
            }


            // Two fixed 175-unit allowances for the totals, signature and footer area.
            total += 175;
            total += 175;
            return total;

        }
    }
}
