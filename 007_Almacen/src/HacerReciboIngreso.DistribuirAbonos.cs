/*
 * Builds and prints a customer payment receipt, and handles the grid, buttons and check boxes used
 * to enter, spread and save payments against a customer's pending invoices. The grid dataGridView1
 * is the shared state: its Pendiente column holds what each invoice still owes, and the Abono
 * column holds the payment typed, filled in by the pay-all box or spread by btnDistribuir. Saving
 * validates the entries, calls realizarAbono for each row with a non-zero Abono and then reloads
 * through BuscarDatos. The print handler reads the same grid plus database queries for company,
 * customer and debt data, and lays text out by advancing the vertical cursor CuncurrentY.
 */
using iTextSharp.text.pdf;
using iTextSharp.text;
using MySqlConnector;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using MdiTabControl;
using Font = System.Drawing.Font;

namespace Almacen
{
    public partial class HacerReciboIngreso : Form
    {
        #region MYREPORTE
        private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {
            // Left x coordinate for every string drawn at a point rather than inside a layout
            // rectangle.
            int r = 0;

            // CuncurrentY is a form field, so it is reset here on every page event; every later
            // draw adds a fixed step to it before or after drawing.
            CuncurrentY = 10;
            Font TamanoLetraTotales = new Font("Times New Roman", 14);
            Font TamanoLetra = new Font("Times New Roman", 11);
            SolidBrush myBrush = new SolidBrush(System.Drawing.Color.Black);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            // Width of the layout rectangle that centred and right-aligned text is placed in, so
            // right-aligned text ends at x = 300.
            int imageWidth = 300;
            float tamanoX = 0;
            // One connection serves all the queries below; DataAdapter.Fill opens and closes it by
            // itself when it is closed.
            MySqlConnection myConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter dataAdapter1 = new MySqlDataAdapter(" SELECT * FROM datosempresa", myConnection);
            DataSet ds1 = new DataSet();
            dataAdapter1.Fill(ds1);
            // ----------------------------------------------
            MySqlDataAdapter dataAdapter = new MySqlDataAdapter(" SELECT NOW()", myConnection);
            DataSet ds = new DataSet();
            dataAdapter.Fill(ds);
            RectangleF rect1;


            // The business name, address and phone are read by position from columns 0 to 2 of the
            // first row of datosempresa.
            string negocio = ds1.Tables[0].Rows[0][0].ToString();
            string direccion = ds1.Tables[0].Rows[0][1].ToString();
            string telefono = "Tel: " + ds1.Tables[0].Rows[0][2].ToString();
            CuncurrentY += 20;

            Single stringHeight = e1.Graphics.MeasureString(negocio, TamanoLetraTotales, imageWidth,
            stringFormat).Height;
            rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString(negocio, TamanoLetraTotales, System.Drawing.Brushes.Black, rect1,
            stringFormat);

            CuncurrentY += 20;
            stringHeight = e1.Graphics.MeasureString(direccion, TamanoLetra, imageWidth,
            stringFormat).Height;
            rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString(direccion, TamanoLetra, System.Drawing.Brushes.Black, rect1, stringFormat);


            CuncurrentY += 30;

            stringHeight = e1.Graphics.MeasureString(telefono, TamanoLetra, imageWidth,
            stringFormat).Height;
            rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString(telefono, TamanoLetra, System.Drawing.Brushes.Black, rect1, stringFormat);

            CuncurrentY += 40;


            // From here until the alignment is set back to Center, every string drawn into rect1
            // is right-aligned against the 300-wide rectangle.
            stringFormat.Alignment = StringAlignment.Far;
            stringHeight = e1.Graphics.MeasureString("FECHA: " + ds.Tables[0].Rows[0][0].ToString(), TamanoLetra,
            imageWidth, stringFormat).Height;
            rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString("FECHA: " + ds.Tables[0].Rows[0][0].ToString(), TamanoLetra,
            System.Drawing.Brushes.Black,
            rect1, stringFormat);
            CuncurrentY += 20;


            // The bank and cheque number line is printed only when the payment type text is
            // exactly "Cheque".
            if (comboBoxTipoPago.Text == "Cheque")
            {
                stringHeight = e1.Graphics.MeasureString("Nombre Banco:" + textBoxNombreBanco.Text + " No Cheque: " + textBoxNoCheque.Text, TamanoLetra,
                    imageWidth, stringFormat).Height;
                rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
                e1.Graphics.DrawString("Nombre Banco:" + textBoxNombreBanco.Text + " No Cheque: " + textBoxNoCheque.Text, TamanoLetra,
                System.Drawing.Brushes.Black,
                rect1, stringFormat);
                CuncurrentY += 20;
            }


            // Drawn at a point with no StringFormat, so this title and the customer lines below
            // are left-aligned at x = r.
            e1.Graphics.DrawString("RECIBO DE INGRESO POR VENTA", TamanoLetra, System.Drawing.Brushes.Black, r, CuncurrentY);
            CuncurrentY += 10;
            e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", TamanoLetra, System.Drawing.Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;
            MySqlDataAdapter dataAdapter12 = new MySqlDataAdapter(" SELECT id , Telefono , Nombre,Cedula, Direccion " +
           " FROM usuarios WHERE id = @id", myConnection);
            // The customer row is taken from miTablaClientes at the combo index minus one, so
            // SelectedIndex 3 reads table row 2.
            dataAdapter12.SelectCommand.Parameters.AddWithValue("@id", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());
            DataSet ds3 = new DataSet();
            dataAdapter12.Fill(ds3);
            e1.Graphics.DrawString("Codigo: " + ds3.Tables[0].Rows[0][0].ToString(), TamanoLetra,
            System.Drawing.Brushes.Black,
            r, CuncurrentY);
            CuncurrentY += 20;
            e1.Graphics.DrawString("Telefono: " + ds3.Tables[0].Rows[0][1].ToString(),
            TamanoLetra, System.Drawing.Brushes.Black, r,
            CuncurrentY);
            CuncurrentY += 20;
            // "Nombre: " takes 8 characters, so names of up to 11 characters print whole and
            // longer ones are cut to the first 12 characters of the name.
            if (("Nombre: " + ds3.Tables[0].Rows[0][2].ToString()).ToString().Length < 20)
            {
                e1.Graphics.DrawString("Nombre: " + ds3.Tables[0].Rows[0][2].ToString(),
                TamanoLetra, System.Drawing.Brushes.Black, r,
                CuncurrentY);
            }

            else
            {
                e1.Graphics.DrawString(("Nombre: " + ds3.Tables[0].Rows[0][2].ToString()).ToString().Substring(0, 20),
                TamanoLetra, System.Drawing.Brushes.Black, r,
                CuncurrentY);

            }
            CuncurrentY += 20;

            e1.Graphics.DrawString("Cedula o RNC: " + ds3.Tables[0].Rows[0][3].ToString(),
            TamanoLetra, System.Drawing.Brushes.Black, r,
            CuncurrentY);
            CuncurrentY += 20;
            e1.Graphics.DrawString("Direccion: " + ds3.Tables[0].Rows[0][4].ToString(),
            TamanoLetra, System.Drawing.Brushes.Black, r,
            CuncurrentY);
            CuncurrentY += 40;
            //HEADER
            e1.Graphics.DrawString("Documento",
            TamanoLetra, System.Drawing.Brushes.Black, r,
            CuncurrentY);
            // The column headers sit at fixed x positions 0, 90 and 160, matching the x positions
            // of the row values drawn in the loop.
            e1.Graphics.DrawString("Facturado",
            TamanoLetra, System.Drawing.Brushes.Black, 90, CuncurrentY);
            e1.Graphics.DrawString("Pend",
            TamanoLetra, System.Drawing.Brushes.Black, 160, CuncurrentY);
            // This header is right-aligned in the same rectangle as the Adeudado value of each
            // row, so the two line up on the right edge.
            stringHeight = e1.Graphics.MeasureString("Acreditado", TamanoLetra,
            imageWidth, stringFormat).Height;
            rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString("Acreditado", TamanoLetra, System.Drawing.Brushes.Black, rect1, stringFormat);
            CuncurrentY += 5;
            e1.Graphics.DrawString("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", TamanoLetra, System.Drawing.Brushes.Black, r, CuncurrentY);
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Only rows whose Abono text is not exactly "0" are printed; each printed row
                // takes two 20-unit steps plus a 10-unit step for the underline.
                if (dataGridView1.Rows[i].Cells["Abono"].Value.ToString() != "0")
                {
                    CuncurrentY += 20;
                    // The document code comes from the "Codigo." column, whose name includes the
                    // trailing dot.
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells["Codigo."].Value.ToString()),
                    TamanoLetra, System.Drawing.Brushes.Black, r, CuncurrentY);
                    // The value printed under "Facturado" is the row's Abono cell, not its
                    // invoiced total.
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(QuitaCaracter(dataGridView1.Rows[i].Cells["Abono"].Value.ToString(), ',')),
                    TamanoLetra, System.Drawing.Brushes.Black, 90,
                    CuncurrentY);
                    // Pendiente is parsed to float and turned back into a string before
                    // QuitaCaracter and PonerComa are applied.
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(QuitaCaracter(float.Parse(dataGridView1.Rows[i].Cells["Pendiente"].Value.ToString()).ToString(), ',').ToString()),
                    TamanoLetra, System.Drawing.Brushes.Black, 160,
                    CuncurrentY);
                    stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(QuitaCaracter(dataGridView1.Rows[i].Cells["Adeudado"].Value.ToString(), ',')), TamanoLetra,
                    imageWidth, stringFormat).Height;
                    rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(QuitaCaracter(dataGridView1.Rows[i].Cells["Adeudado"].Value.ToString(), ',')),
                    TamanoLetra, System.Drawing.Brushes.Black, rect1,
                    stringFormat);
                    CuncurrentY += 10;
                    stringHeight = e1.Graphics.MeasureString("_____________________________", TamanoLetra,
                    imageWidth, stringFormat).Height;
                    rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
                    e1.Graphics.DrawString("_____________________________",
                    TamanoLetra, System.Drawing.Brushes.Black, rect1,
                    stringFormat);
                    CuncurrentY += 20;

                    // The row balance is Pendiente minus Abono; for example Pendiente 500 and
                    // Abono 200 give "Balance-->" followed by 300 formatted by QuitaCaracter and
                    // PonerComa.
                    stringHeight = e1.Graphics.MeasureString("Balance-->" + FuncionesPropias.PonerComa(QuitaCaracter((float.Parse(dataGridView1.Rows[i].Cells["Pendiente"].Value.ToString()) - float.Parse(dataGridView1.Rows[i].Cells["Abono"].Value.ToString())).ToString(), ',')),
                    TamanoLetra,
                    imageWidth, stringFormat).Height;
                    rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
                    e1.Graphics.DrawString("Balance-->" + FuncionesPropias.PonerComa(QuitaCaracter((float.Parse(dataGridView1.Rows[i].Cells["Pendiente"].Value.ToString()) - float.Parse(dataGridView1.Rows[i].Cells["Abono"].Value.ToString())).ToString(), ',')),
                    TamanoLetra, System.Drawing.Brushes.Black, rect1,
                    stringFormat);
                    CuncurrentY += 20;
                }
            }
            CuncurrentY += 20;
            e1.Graphics.DrawString("======================================================================================================================================================", TamanoLetra, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 40;


            // Sums Total minus pagado over the customer's credit invoices that are not
            // 'Cancelado'. The result is filled into dsDeuda and drawn below as the previous
            // balance.
            MySqlDataAdapter adDeuda = new MySqlDataAdapter("SELECT SUM( factura.Total - factura.pagado) "
                    + "FROM factura,  usuarios "
                    + "WHERE  factura.TipoFactura='Credito' AND " +
                    " factura.IDusuario = usuarios.id " +
                    " AND  factura.Estado<>'Cancelado' " +
                    " AND usuarios.id = @id", myConnection);
            adDeuda.SelectCommand.Parameters.AddWithValue("@id", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());
            DataSet dsDeuda = new DataSet();
            adDeuda.Fill(dsDeuda);

            // The previous balance comes from dsDeuda just above. Column 0 of its single row
            // holds the summed debt.
            stringHeight = e1.Graphics.MeasureString("Total Balance Ant. : " + FuncionesPropias.PonerComa(dsDeuda.Tables[0].Rows[0][0].ToString()), TamanoLetra,
            imageWidth, stringFormat).Height;
            // The rectangle starts 20 units left of tamanoX, so with right alignment the totals
            // end at x = 280 instead of 300.
            rect1 = new RectangleF(tamanoX - 20, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString("Total Balance Ant. : " + FuncionesPropias.PonerComa(dsDeuda.Tables[0].Rows[0][0].ToString()), TamanoLetra, System.Drawing.Brushes.Black,
            rect1, stringFormat);
            CuncurrentY += 20;
            // Sums the Abono column over the rows with a non-zero Abono; this is the amount being
            // paid on this receipt.
            float totalAbonado = 0;
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                if (dataGridView1.Rows[j].Cells["Abono"].Value.ToString() != "0")
                {
                    totalAbonado += float.Parse(dataGridView1.Rows[j].Cells["Abono"].Value.ToString());
                }
            }

            stringHeight = e1.Graphics.MeasureString("Total Abonado Ahora: " + FuncionesPropias.PonerComa(QuitaCaracter(totalAbonado.ToString(), ',')), TamanoLetra,
            imageWidth, stringFormat).Height;
            rect1 = new RectangleF(tamanoX - 20, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString("Total Abonado Ahora: " + FuncionesPropias.PonerComa(QuitaCaracter(totalAbonado.ToString(), ',')), TamanoLetra, System.Drawing.Brushes.Black,
            rect1, stringFormat);




            //-----------------------------------------------------------
            CuncurrentY += 20;
            stringHeight = e1.Graphics.MeasureString("==============================", TamanoLetra,
            imageWidth, stringFormat).Height;
            rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString("==============================", TamanoLetra, System.Drawing.Brushes.Black,
            rect1, stringFormat);

            CuncurrentY += 25;
            // Adds Pendiente over every row, including rows with no payment, then subtracts the
            // amount paid; pending 500 and 300 with payments 500 and 200 give 800 − 700 = 100.
            float totalPendiente = 0;
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                totalPendiente += float.Parse(dataGridView1.Rows[j].Cells["Pendiente"].Value.ToString());
            }
            totalPendiente -= totalAbonado;

            // Unlike the per-row values, this total goes to PonerComa without passing through
            // QuitaCaracter.
            stringHeight = e1.Graphics.MeasureString("Total Balance Actual: " + FuncionesPropias.PonerComa(totalPendiente.ToString()), TamanoLetra,
            imageWidth, stringFormat).Height;
            rect1 = new RectangleF(tamanoX - 20, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString("Total Balance Actual: " + FuncionesPropias.PonerComa(totalPendiente.ToString()), TamanoLetra, System.Drawing.Brushes.Black,
            rect1, stringFormat);
            //-------------------------------------------------------
            stringFormat.Alignment = StringAlignment.Center;
            // The alignment was set back to Center just above, so the signature line and its label
            // are centred in the 300-wide rectangle.
            CuncurrentY += 25;
            stringHeight = e1.Graphics.MeasureString("__________________________________", TamanoLetra,
            imageWidth, stringFormat).Height;
            rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString("__________________________________",
            TamanoLetra, System.Drawing.Brushes.Black, rect1,
            stringFormat);
            CuncurrentY += 25;

            stringHeight = e1.Graphics.MeasureString("Firma Autorizada",
            TamanoLetra,
            imageWidth, stringFormat).Height;
            rect1 = new RectangleF(tamanoX, CuncurrentY, imageWidth, stringHeight);
            e1.Graphics.DrawString("Firma Autorizada",
            TamanoLetra, System.Drawing.Brushes.Black, rect1,
            stringFormat);

            CuncurrentY += 25;

            // The two steps together leave a 75-unit gap between the signature label and the
            // footer line.
            CuncurrentY += 50;

            // The footer names the logged-in user held in FuncionesPropias.USUARIO, drawn
            // left-aligned at x = r.
            e1.Graphics.DrawString("ATENDIDO POR :" + FuncionesPropias.USUARIO, TamanoLetra, System.Drawing.Brushes.Black, r, CuncurrentY);
        }
        #endregion


        /// <summary>
        /// Checking the box copies each row's Pendiente into Abono, so every invoice is paid in
        /// full; unchecking sets every Abono to "0". Either way the Abono column is then summed and
        /// shown in txtTotalAbonado.
        /// </summary>
        private void checkbPagarTodo_CheckedChanged(object sender, EventArgs e)
        {
            double q;
            if (checkbPagarTodo.Checked == true)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells["Abono"].Value = dataGridView1.Rows[i].Cells["Pendiente"].Value;
                }
            }
            else
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells["Abono"].Value = "0";
                }
            }

            q = 0;
            for (int y = 0; y < dataGridView1.Rows.Count; y++)
            {
                try
                {
                    // Cells that do not parse as a double are skipped by the empty catch, so they
                    // add nothing to the total instead of stopping the sum.
                    q += double.Parse(dataGridView1.Rows[y].Cells["Abono"].Value.ToString());
                }
                catch
                {
                }

            }
            // The "C" format renders the total as currency using the current culture's symbol and
            // separators.
            txtTotalAbonado.Text = q.ToString("C");
        }


        /// <summary>
        /// The checks run in a fixed order: a payment type must be chosen, every non-zero Abono
        /// must parse, the user must confirm, and a cheque payment needs both number and bank. Only
        /// then is each qualifying row saved and the grid reloaded.
        /// </summary>
        private void btmGuardar_Click(object sender, EventArgs e)
        {
            // An empty payment type stops the save before any row is checked.
            if (comboBoxTipoPago.Text == "")
            {
                MessageBox.Show("Debe selecionar un metodo de pago");
                return;
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Each non-zero Abono is parsed here only so that text which is not a number
                // stops the save with a message. The parsed value is never used.
                if (dataGridView1.Rows[i].Cells["Abono"].Value.ToString() != "0")
                {
                    double num;
                    if (!double.TryParse(dataGridView1.Rows[i].Cells["Abono"].Value.ToString(), out num))
                    {
                        MessageBox.Show("Debe introducir un monto valido en Abono");
                        return;
                    }
                }
            }

            DialogResult result = MessageBox.Show("Desea realizar el abono", "Abonar a Cuenta", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // The cheque fields are checked only after the user answers Yes, so a missing
                // number or bank ends the save after confirmation.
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

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                // Rows whose cell at index 5 is empty are skipped even when they have an Abono.
                if (!(row.Cells[5].Value.ToString() == ""))
                {
                    if (dataGridView1.Rows[i].Cells["Abono"].Value.ToString() != "0")
                    {
                        // realizarAbono receives the document code and the grid row index, so rows
                        // are saved in grid order, one call per qualifying row.
                        realizarAbono(row.Cells["Codigo."].Value.ToString(), i);
                    }
                }
            }
            // After every row has been saved, the flag is cleared and BuscarDatos reloads the
            // grid.
            abonoRealizado = false;
            BuscarDatos();

        }

        private void checkBoxTipoImpresora_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any cell click reads the code in the first grid row to set Quitar, then looks up the
        /// seller of the clicked row's invoice and shows that seller in cbVendedor.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // The prefix is always taken from row 0, not from the row that was clicked.
            if (dataGridView1.Rows[0].Cells[0].Value != null)
            {
                Quitar = 0;

                Codigo = dataGridView1.Rows[0].Cells[0].Value.ToString();
                // Quitar becomes the length of the recognised prefix including its dash; for
                // example "VCRF-15" gives 5 and "F-15" gives 2. The branches compare different
                // characters at the same positions, so at most one of them matches, and a code
                // with no listed prefix leaves Quitar at 0.
                if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == '-')
                {
                    Quitar = 4;
                }
                else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R'
                    && Codigo.ToUpper()[3] == 'F' && Codigo.ToUpper()[4] == '-')
                {
                    Quitar = 5;
                }
                else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R'
                    && Codigo.ToUpper()[3] == '-')
                {
                    Quitar = 4;
                }
                else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'E'
                    && Codigo.ToUpper()[3] == '-')
                {
                    Quitar = 4;
                }
                else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R'
                    && Codigo.ToUpper()[3] == 'E' && Codigo.ToUpper()[4] == '-')
                {
                    Quitar = 5;
                }
                else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O'
                    && Codigo.ToUpper()[3] == 'F' && Codigo.ToUpper()[4] == '-')
                {
                    Quitar = 5;
                }
                else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O'
                    && Codigo.ToUpper()[3] == 'G' && Codigo.ToUpper()[4] == '-')
                {
                    Quitar = 5;
                }
                else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R'
                    && Codigo.ToUpper()[3] == 'G' && Codigo.ToUpper()[4] == '-')
                {
                    Quitar = 5;
                }
                else if (Codigo.ToUpper()[0] == 'C' && Codigo.ToUpper()[1] == 'O' && Codigo.ToUpper()[2] == 'C'
                    && Codigo.ToUpper()[3] == '-')
                {
                    Quitar = 4;
                }
                else if (Codigo.ToUpper()[0] == 'C' && Codigo.ToUpper()[1] == 'O' && Codigo.ToUpper()[2] == 'C'
                    && Codigo.ToUpper()[3] == 'R' && Codigo.ToUpper()[4] == '-')
                {
                    Quitar = 5;
                }
                else if (Codigo.ToUpper()[0] == 'R' && Codigo.ToUpper()[1] == 'I' && Codigo.ToUpper()[2] == '-')
                {
                    Quitar = 3;
                }
                else if (Codigo.ToUpper()[0] == 'R' && Codigo.ToUpper()[1] == 'E' && Codigo.ToUpper()[2] == '-')
                {
                    Quitar = 3;
                }
                else if (Codigo.ToUpper()[0] == 'F' && Codigo.ToUpper()[1] == '-')
                {
                    Quitar = 2;
                }
                else if (Codigo.ToUpper()[0] == 'F' && Codigo.ToUpper()[1] == 'R' && Codigo.ToUpper()[2] == '-')
                {
                    Quitar = 3;
                }

                // This connection is opened and closed by Fill; the adapter and DataSet are kept
                // in the form fields adDeudaAnterior and dsDeudaAnterior.
                MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion());

                adDeudaAnterior = new MySqlDataAdapter("select concat(nombre , ' ', apellido ) as vendedor " +
        "from empleados, factura where empleados.id = factura.vendedor and factura.IDFactura = @idFactura", cn);
                // Unlike the prefix check above, the invoice id comes from the current row's first
                // cell, passed through FuncionesPropias.ExtraerNumeros.
                adDeudaAnterior.SelectCommand.Parameters.AddWithValue("@idFactura", FuncionesPropias.ExtraerNumeros(dataGridView1.CurrentRow.Cells[0].Value.ToString()));
                dsDeudaAnterior = new DataSet();
                adDeudaAnterior.Fill(dsDeudaAnterior);

                try
                {
                    // When no employee matches the invoice, cbVendedor is left unchanged.
                    if (dsDeudaAnterior.Tables[0].Rows.Count > 0)
                    {
                        // The selection is cleared before Text is set, so the shown value is the
                        // "E-" prefix plus the seller's full name, which need not be one of the
                        // list items.
                        cbVendedor.SelectedIndex = -1;
                        cbVendedor.Text = "E-" + dsDeudaAnterior.Tables[0].Rows[0]["vendedor"].ToString();
                    }



                }
                catch
                {

                }


            }
        }

        /// <summary>
        /// Fills Abono row by row in grid order. Each invoice is paid in full while the amount
        /// lasts, and the remainder goes to the first invoice it cannot cover.
        /// For example, 700 over pending 500 and 300 gives 500 and 200. Rows past that point are
        /// set to 0, and any parse error silently does nothing.
        /// </summary>
        private void btnDistribuir_Click(object sender, EventArgs e)
        {
            try
            {
                // The amount is parsed with the current culture from the text that
                // txtDistribuir_TextChanged has reformatted.
                decimal aDistribuir = decimal.Parse(txtDistribuir.Text);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // If a Pendiente cell fails to parse, the catch ends the loop early, and the
                    // rows already filled keep their new Abono values.
                    decimal cPendiente = decimal.Parse(dataGridView1.Rows[i].Cells["Pendiente"].Value.ToString());
                    if (aDistribuir >= cPendiente)
                    {
                        aDistribuir -= cPendiente;
                        // A paid row gets a decimal in Abono, while unpaid rows get the string
                        // "0"; the other handlers read the cell through ToString, so both forms
                        // work there.
                        dataGridView1.Rows[i].Cells["Abono"].Value = cPendiente;
                    }
                    else if (aDistribuir > 0)
                    {
                        dataGridView1.Rows[i].Cells["Abono"].Value = aDistribuir;
                        aDistribuir = 0;
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells["Abono"].Value = "0";
                    }
                }
            }
            catch
            {
            }
        }

        private void chSoloVencida_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxTipoPago.Enabled == true)
            {
                BuscarDatos();
            }

            comboBoxTipoPago.Enabled = true;

            if (comboBoxIDCliente.Text == "Todos")
            {
                btnCobrar.Enabled = false;
            }
            else
            {
                btnCobrar.Enabled = true;
            }
            FechaAtrasada();

        }

        private void cbVendedor_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtDistribuir_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Text here raises TextChanged again whenever the formatted text differs,
                // so the handler runs once more on its own output. The caret is moved to the end
                // because assigning Text resets it to the start.
                txtDistribuir.Text = FuncionesPropias.PonerComaTextBox(txtDistribuir.Text);
                txtDistribuir.SelectionStart = txtDistribuir.Text.Length;
            }
            catch
            {
                // Text that PonerComaTextBox cannot handle is replaced by "0", which then goes
                // through this handler once more.
                txtDistribuir.Text = "0";
            }
        }

        /// <summary>
        /// Limpiar los recursos que se estn utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and they are disposed only on an
            // explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
