/*
 * Draws one page of a client's account statement each time the printDocumentPeq PrintPage event
 * fires. Each page has a company header from datosempresa and the client's code, name, phone,
 * address and RNC. Then comes one block per invoice with its dates, its state, each payment from
 * historialabonos inside dateDesde..dateHasta, and the balance left after them. Invoices come from
 * a factura query for the selected client when checkTodos is checked, otherwise from the rows of
 * dataGridView1. The fields CuncurrentY, IniciarDesde and totalPendiente carry the vertical
 * cursor, the next invoice index and the running total across page calls.
 */
using System;
using System.Data;
using MySqlConnector;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Almacen
{
    public partial class HacerReciboIngreso : Form
    {
        /// <summary>
        /// Runs once per page until HasMorePages is left false. Each call redraws the company and
        /// client header from the top and then resumes the invoice loop at IniciarDesde, so a page
        /// break repeats the header before continuing with the next invoice.
        /// </summary>
        private void printDocumentPeq_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {
            // CuncurrentY is a field holding the Y of the next row to draw; each call restarts it
            // at 10, so every page begins with the header block.
            CuncurrentY = 10;
            // All three fonts are 11-point Times New Roman; textoFuente13 differs only by being
            // bold and is used for column headings, invoice fields and balances.
            Font tituloFuente = new Font("Times New Roman",11);
            Font textoFuente = new Font("Times New Roman", 11);
            Font textoFuente13 = new Font("Times New Roman", 11, FontStyle.Bold);

            SolidBrush escritura = new SolidBrush(Color.Black);
            // Centrar is one StringFormat whose Alignment is switched between Center, Far and Near
            // as the layout proceeds; each MeasureString/DrawString pair uses whatever alignment
            // was set last.
            StringFormat Centrar = new StringFormat();
            Centrar.Alignment = StringAlignment.Center;
            // Centered header lines use the rectangle from x=50 to x=810; right-aligned amounts
            // use Margen - 50 = 0 as the left edge, so their right edge sits at x=760.
            int anchura = 760;
            float Margen = 50;

            // The adapters below are given a closed connection; DbDataAdapter.Fill opens it for
            // each query and closes it again, so no explicit Open or Close appears here.
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter dr = new MySqlDataAdapter(" SELECT * FROM datosempresa", conexion);
            DataSet dataset = new DataSet();
            dr.Fill(dataset);

            MySqlDataAdapter drf = new MySqlDataAdapter(" SELECT now()", conexion);
            DataSet datasetf = new DataSet();
            drf.Fill(datasetf);


            // Needs at least one row in datosempresa, since Rows[0] on an empty table throws; only
            // the first row is read, by column position 0 to 3, and the column 3 value is printed
            // after an "RCN: " label.
            string RncEmpresa = dataset.Tables[0].Rows[0][0].ToString();
            string NombreEmpresa = dataset.Tables[0].Rows[0][1].ToString();
            string TelefonoEmpresa = "Tel: " + dataset.Tables[0].Rows[0][2].ToString();
            string DireccionEmpresa = "RCN: " + dataset.Tables[0].Rows[0][3].ToString();
            string Fecha = datasetf.Tables[0].Rows[0][0].ToString();

            float altura = e1.Graphics.MeasureString(RncEmpresa, tituloFuente, anchura, Centrar).Height;
            RectangleF drawRect = new RectangleF(Margen, CuncurrentY, anchura, altura);
            e1.Graphics.DrawString(RncEmpresa, tituloFuente, Brushes.Black, drawRect, Centrar);
            // Header rows advance by fixed steps (20, then 25 after the name) rather than by the
            // measured height returned above.
            CuncurrentY += 20;

            altura = e1.Graphics.MeasureString(DireccionEmpresa, textoFuente, anchura, Centrar).Height;
            drawRect = new RectangleF(Margen, CuncurrentY, anchura, altura);
            e1.Graphics.DrawString(DireccionEmpresa, textoFuente, Brushes.Black, drawRect, Centrar);
            CuncurrentY += 20;


            // Agregar Nombre de la Empresa
            altura = e1.Graphics.MeasureString(NombreEmpresa, tituloFuente, anchura, Centrar).Height;
            drawRect = new RectangleF(Margen, CuncurrentY, anchura, altura);
            e1.Graphics.DrawString(NombreEmpresa, tituloFuente, Brushes.Black, drawRect, Centrar);
            CuncurrentY += 25;


            // The print time comes from the local clock and is drawn right-aligned without
            // advancing CuncurrentY, so it shares its row with the centered phone line drawn next.
            Centrar.Alignment = StringAlignment.Far;
            altura = e1.Graphics.MeasureString("Impresion: " + DateTime.Now.ToString(), textoFuente, anchura, Centrar).Height;
            drawRect = new RectangleF(Margen, CuncurrentY, anchura, altura);
            e1.Graphics.DrawString("Impresion: " + DateTime.Now.ToString(), textoFuente, Brushes.Black, drawRect, Centrar);


            Centrar.Alignment = StringAlignment.Center;
            altura = e1.Graphics.MeasureString(TelefonoEmpresa, textoFuente, anchura, Centrar).Height;
            drawRect = new RectangleF(Margen, CuncurrentY, anchura, altura);
            e1.Graphics.DrawString(TelefonoEmpresa, textoFuente, Brushes.Black, drawRect, Centrar);
            // Alignment returns to Near here, but the per-invoice amounts depend on the Far
            // settings made further down.
            Centrar.Alignment = StringAlignment.Near;


            CuncurrentY += 50;

            // Title and range are drawn at the fixed point x=50; the range shows dateDesde and
            // dateHasta as dd/MM/yyyy, the same bounds the queries below apply.
            e1.Graphics.DrawString("ESTADO DE CUENTA INDIVIDUAL ", textoFuente13, Brushes.Black, 50, CuncurrentY);
            CuncurrentY += 30;
            e1.Graphics.DrawString("DESDE " + dateDesde.ToString("dd/MM/yyyy") + " HASTA " + dateHasta.ToString("dd/MM/yyyy"), textoFuente13, Brushes.Black, 50, CuncurrentY);
            CuncurrentY += 20;


            e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", textoFuente, Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;

            // Code, name and address are left-aligned at x=0; phone and RNC are right-aligned on
            // the same rows as code and address, because CuncurrentY is not advanced between each
            // pair.
            e1.Graphics.DrawString("Cod: " + comboBoxIDCliente.Text , textoFuente, Brushes.Black, 0, CuncurrentY);

            Centrar.Alignment = StringAlignment.Far;
            altura = e1.Graphics.MeasureString("Tel: " + telefonoCliente, textoFuente, anchura, Centrar).Height;
            drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
            e1.Graphics.DrawString("Tel: "+ telefonoCliente, textoFuente, Brushes.Black, drawRect, Centrar);


            CuncurrentY += 20;
            e1.Graphics.DrawString("Nomb: " + textBoxNombre.Text , textoFuente, Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;
            e1.Graphics.DrawString("Dir: " + direccionCliente, textoFuente, Brushes.Black, 0, CuncurrentY);


            Centrar.Alignment = StringAlignment.Far;
            altura = e1.Graphics.MeasureString("RNC: " + rncCliente, textoFuente, anchura, Centrar).Height;
            drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
            e1.Graphics.DrawString("RNC: " + rncCliente, textoFuente, Brushes.Black, drawRect, Centrar);

            CuncurrentY += 40;

            // Checked: invoices are queried from factura for the client picked in the combo box.
            // Unchecked: the invoices are taken from the rows already shown in dataGridView1.
            if (checkTodos.Checked)
            {
                MySqlDataAdapter dr1t;
                // modo picks the NCF filter. "B" keeps credit invoices with a non-empty NCF, "F"
                // keeps those with an empty NCF, and any other value keeps both.
                if (modo == "B")
                {
                    dr1t = new MySqlDataAdapter(" select * FROM factura where   TipoFactura = 'Credito'  and  NCF <> ''  and convert(FechaFactura, Date)     >= @desde and convert(FechaFactura, Date)   <= @hasta and  IDusuario = @idCliente", conexion);
                }
                else if (modo == "F")
                {
                    dr1t = new MySqlDataAdapter(" select * FROM factura where   TipoFactura = 'Credito'  and  NCF = ''  and  FechaFactura >= @desde and convert(FechaFactura, Date)   <= @hasta and  IDusuario = @idCliente", conexion);
                }
                else
                {
                    dr1t = new MySqlDataAdapter(" select * FROM factura where   TipoFactura = 'Credito' and  convert(FechaFactura, Date)   >= @desde and convert(FechaFactura, Date)   <= @hasta and  IDusuario = @idCliente", conexion);
                }
                // Dates are passed as yyyy-MM-dd strings, and the upper bound is compared against
                // convert(FechaFactura, Date). An invoice stamped late in the evening of the hasta
                // day is therefore still included.
                dr1t.SelectCommand.Parameters.AddWithValue("@desde", dateDesde.ToString("yyyy-MM-dd"));
                dr1t.SelectCommand.Parameters.AddWithValue("@hasta", dateHasta.ToString("yyyy-MM-dd"));
                // The combo box index is shifted by one into miTablaClientes, so combo item n
                // reads table row n-1; for example, selected index 3 reads row 2.
                dr1t.SelectCommand.Parameters.AddWithValue("@idCliente", miTablaClientes.Rows[(comboBoxIDCliente.SelectedIndex - 1)]["id"].ToString());


                DataTable dt1t = new DataTable();
                dr1t.Fill(dt1t);


                // Starting at IniciarDesde lets a continuation page skip invoices already printed;
                // the column headings are repeated for every invoice, not once per page.
                for (int i = IniciarDesde; i < dt1t.Rows.Count; i++)
                {
                    CuncurrentY += 20;
                    e1.Graphics.DrawString("NO. Fact", textoFuente13, Brushes.Black, 10, CuncurrentY);
                    e1.Graphics.DrawString("Fecha Fact.", textoFuente13, Brushes.Black, 120, CuncurrentY);
                    e1.Graphics.DrawString("Fecha Venc.", textoFuente13, Brushes.Black, 250, CuncurrentY);
                    e1.Graphics.DrawString("Estado", textoFuente13, Brushes.Black, 350, CuncurrentY);

                    e1.Graphics.DrawString("Fecha", textoFuente13, Brushes.Black, 500, CuncurrentY);
                    e1.Graphics.DrawString("Abono", textoFuente13, Brushes.Black, 600, CuncurrentY);


                    Centrar.Alignment = StringAlignment.Far;
                    altura = e1.Graphics.MeasureString("Pendiente", textoFuente13, anchura, Centrar).Height;
                    drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
                    e1.Graphics.DrawString("Pendiente", textoFuente13, Brushes.Black, drawRect, Centrar);


                    CuncurrentY += 20;
                    e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", textoFuente, Brushes.Black, 0, CuncurrentY);
                    CuncurrentY += 20;



                    // SumatoriaResto starts at the invoice's stored Adeudado and is reduced by
                    // each payment listed below, so it ends as the balance after the in-range
                    // payments; float.Parse uses the current culture.
                    float SumatoriaResto = float.Parse(dt1t.Rows[i]["Adeudado"].ToString());

                    Centrar.Alignment = StringAlignment.Far;
                    altura = e1.Graphics.MeasureString(Math.Round(SumatoriaResto, 2).ToString(), textoFuente, anchura, Centrar).Height;
                    drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
                    e1.Graphics.DrawString(Math.Round(SumatoriaResto, 2).ToString(), textoFuente, Brushes.Black, drawRect, Centrar);

                    e1.Graphics.DrawString(dt1t.Rows[i]["codigo"].ToString() + "-" + dt1t.Rows[i]["IDFactura"].ToString(), textoFuente13, Brushes.Black, 10, CuncurrentY);
                    e1.Graphics.DrawString(DateTime.Parse(dt1t.Rows[i]["FechaFactura"].ToString()).ToString("dd/MM/yyyy"), textoFuente13, Brushes.Black, 120, CuncurrentY);
                    e1.Graphics.DrawString(DateTime.Parse(dt1t.Rows[i]["FechaLimitePago"].ToString()).ToString("dd/MM/yyyy"), textoFuente13, Brushes.Black, 250, CuncurrentY);

                    // Only "adeudado" and "Cancelado" produce a state label, compared
                    // case-sensitively; any other Estado leaves the column blank.
                    if (dt1t.Rows[i]["Estado"].ToString() == "adeudado")
                    {
                        if (DateTime.Now > DateTime.Parse(dt1t.Rows[i]["FechaLimitePago"].ToString()))
                        {
                            // The day count is FechaLimitePago minus now, so an overdue invoice
                            // shows a negative number; TimeSpan.Days truncates toward zero, so 9.5
                            // days past the limit prints -9.
                            e1.Graphics.DrawString("Factura Vencida " + ((DateTime.Parse(dt1t.Rows[i]["FechaLimitePago"].ToString())) - DateTime.Now).Days.ToString(), textoFuente13, Brushes.Black, 350, CuncurrentY);
                        }
                        else
                        {
                            e1.Graphics.DrawString("Corriente ", textoFuente13, Brushes.Black, 350, CuncurrentY);

                        }
                    }
                    else if (dt1t.Rows[i]["Estado"].ToString() == "Cancelado")
                    {
                        e1.Graphics.DrawString("Cancelado ", textoFuente13, Brushes.Black, 350, CuncurrentY);
                    }



                    // Payments are filtered by the same inclusive day range and by this invoice's
                    // IDFactura, so payments dated outside the range are neither listed nor
                    // subtracted.
                    MySqlDataAdapter drab = new MySqlDataAdapter(" select * from historialabonos where     convert(Fecha, Date) >= @desde and convert(Fecha, Date) <= @hasta      and  IDFactura = @idFactura", conexion);
                    drab.SelectCommand.Parameters.AddWithValue("@desde", dateDesde.ToString("yyyy-MM-dd"));
                    drab.SelectCommand.Parameters.AddWithValue("@hasta", dateHasta.ToString("yyyy-MM-dd"));
                    drab.SelectCommand.Parameters.AddWithValue("@idFactura", dt1t.Rows[i]["IDFactura"].ToString());
                    DataTable dtab = new DataTable();
                    drab.Fill(dtab);



                    // Each payment row shows its date, the balance before it in red and the amount
                    // in green. The first payment lands on the invoice's own row, because
                    // CuncurrentY has not moved since the Adeudado value. Example: Adeudado 1000
                    // with payments of 300 and 200 prints 1000 beside 300, then 700 beside 200,
                    // and leaves 500.
                    for (int j = 0; j < dtab.Rows.Count; j++)
                    {
                        e1.Graphics.DrawString(DateTime.Parse(dtab.Rows[j]["Fecha"].ToString()).ToString("dd/MM/yyyy"), textoFuente, Brushes.Black, 500, CuncurrentY);

                        // Alignment is still Far from the Adeudado column, so the red running
                        // balance lines up under the Pendiente heading.
                        altura = e1.Graphics.MeasureString(Math.Round(SumatoriaResto, 2).ToString(), textoFuente13, anchura, Centrar).Height;
                        drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
                        e1.Graphics.DrawString(Math.Round(SumatoriaResto, 2).ToString(), textoFuente13, Brushes.Red, drawRect, Centrar);

                        e1.Graphics.DrawString(FuncionesPropias.PonerComa(dtab.Rows[j]["Importe"].ToString()) + "-->", textoFuente13, Brushes.Green, 600, CuncurrentY);
                        float restarAdedudado = float.Parse(dtab.Rows[j]["Importe"].ToString());
                        SumatoriaResto = SumatoriaResto - restarAdedudado;
                        CuncurrentY += 20;
                    }


                    CuncurrentY += 20;

                    altura = e1.Graphics.MeasureString
                    ("--------------------------------------------------------------------", textoFuente13, anchura, Centrar).Height;
                    // This rule uses a rectangle starting at Margen + 50 = 100 instead of 0 and is
                    // right-aligned within it.
                    drawRect = new RectangleF(Margen + 50, CuncurrentY, anchura, altura);
                    e1.Graphics.DrawString("--------------------------------------------------------------------", textoFuente13, Brushes.Black, drawRect, Centrar);

                    CuncurrentY += 20;


                    // The remaining balance is cast to decimal and formatted with "C", the current
                    // culture's currency format; the grid branch formats the same value with
                    // PonerComa instead.
                    altura = e1.Graphics.MeasureString(((decimal)Math.Round(SumatoriaResto, 2)).ToString("C"), textoFuente13, anchura, Centrar).Height;
                    drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
                    e1.Graphics.DrawString(((decimal)Math.Round(SumatoriaResto, 2)).ToString("C"), textoFuente13, Brushes.Red, drawRect, Centrar);

                    CuncurrentY += 50;
                    // totalPendiente only grows here; nothing in this handler resets it, so a
                    // print run starts from whatever value it already held.
                    totalPendiente = totalPendiente + (decimal)SumatoriaResto;
                    // The page-break check runs only after a whole invoice block, so a block is
                    // never split but may run past 1100. Once the limit is reached, the next index
                    // is stored and the method returns before the total, which appears only on the
                    // page where the loop finishes.
                    if (CuncurrentY < 1100)
                    {
                        e1.HasMorePages = false;
                    }
                    else
                    {
                        CuncurrentY = 40;
                        // IniciarDesde is only advanced in this handler; if it is at or past the
                        // row count, the loop draws no invoices at all.
                        IniciarDesde = i+1;
                        SaltarTitulo = true;
                        e1.HasMorePages = true;
                        return;
                    }
                }

            }
            else
            {
                // One block is drawn per dataGridView1 row from IniciarDesde; the first cell holds
                // the invoice code and the Adeudado cell its balance, while factura is used only
                // to look up dates and due state.
                for (int k = IniciarDesde; k < dataGridView1.Rows.Count; k++)
                {
                    CuncurrentY += 20;
                    e1.Graphics.DrawString("NO. Fact", textoFuente13, Brushes.Black, 10, CuncurrentY);
                    e1.Graphics.DrawString("Fecha Fact.", textoFuente13, Brushes.Black, 120, CuncurrentY);
                    e1.Graphics.DrawString("Fecha Venc.", textoFuente13, Brushes.Black, 250, CuncurrentY);
                    e1.Graphics.DrawString("Estado", textoFuente13, Brushes.Black, 350, CuncurrentY);


                    e1.Graphics.DrawString("Fecha", textoFuente13, Brushes.Black, 500, CuncurrentY);
                    e1.Graphics.DrawString("Abono", textoFuente13, Brushes.Black, 600, CuncurrentY);


                    Centrar.Alignment = StringAlignment.Far;
                    altura = e1.Graphics.MeasureString("Pendiente", textoFuente13, anchura, Centrar).Height;
                    drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
                    e1.Graphics.DrawString("Pendiente", textoFuente13, Brushes.Black, drawRect, Centrar);




                    // Quitar is set to the length of a recognised code prefix including its dash,
                    // and stays 0 for any other code. For example, "VCRE-123" gives 5, "RI-45"
                    // gives 3 and "FR-7" gives 3. It is not read again in this handler.
                    Quitar = 0;


                    Codigo = dataGridView1.Rows[k].Cells[0].Value.ToString();


                    // The tests run in order and compare upper-cased characters one at a time.
                    // "VCRE-" is not caught by the "VCR-" test because its fourth character is E
                    // rather than a dash, and "FR-" likewise falls past the "F-" test.
                    if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }

                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'E' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else
                        if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'E' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;
                    }
                    else
                            if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == 'F' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;
                    }
                    else
                                if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'F' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;
                    }
                    else

                                    if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == 'G' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;
                    }
                    else
                                        if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'G' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;
                    }
                    else if (Codigo.ToUpper()[0] == 'C' && Codigo.ToUpper()[1] == 'O' && Codigo.ToUpper()[2] == 'C' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'C' && Codigo.ToUpper()[1] == 'O' && Codigo.ToUpper()[2] == 'C' && Codigo.ToUpper()[3] == 'R' && Codigo.ToUpper()[4] == '-')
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



                    CuncurrentY += 20;
                    e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", textoFuente, Brushes.Black, 0, CuncurrentY);
                    CuncurrentY += 20;

                    // Only invoices still in state adeudado and dated within the range are found,
                    // using the value FuncionesPropias.ExtraerNumeros returns for the grid code.
                    // An empty result leaves the date and state columns blank while the code and
                    // balances still print.
                    MySqlDataAdapter dr1 = new MySqlDataAdapter(" select * FROM factura where  Estado = 'adeudado' and  convert(FechaFactura, Date)   >= @desde and  convert(FechaFactura, Date) <= @hasta       and  IDFactura = @idFactura ", conexion);
                    dr1.SelectCommand.Parameters.AddWithValue("@desde", dateDesde.ToString("yyyy-MM-dd"));
                    dr1.SelectCommand.Parameters.AddWithValue("@hasta", dateHasta.ToString("yyyy-MM-dd"));
                    dr1.SelectCommand.Parameters.AddWithValue("@idFactura", FuncionesPropias.ExtraerNumeros((Codigo)));
                    DataTable dt1 = new DataTable();
                    dr1.Fill(dt1);

                    // The starting balance comes from the grid, not from factura, so it is printed
                    // even when the lookup above finds no row.
                    float SumatoriaResto = float.Parse(dataGridView1.Rows[k].Cells["Adeudado"].Value.ToString());

                    Centrar.Alignment = StringAlignment.Far;
                    altura = e1.Graphics.MeasureString(Math.Round(SumatoriaResto, 2).ToString(), textoFuente, anchura, Centrar).Height;
                    drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
                    e1.Graphics.DrawString(Math.Round(SumatoriaResto, 2).ToString(), textoFuente, Brushes.Black, drawRect, Centrar);

                    e1.Graphics.DrawString(dataGridView1.Rows[k].Cells[0].Value.ToString(), textoFuente13, Brushes.Black, 10, CuncurrentY);

                    if (dt1.Rows.Count > 0)
                    {
                        e1.Graphics.DrawString(DateTime.Parse(dt1.Rows[0]["FechaFactura"].ToString()).ToString("dd/MM/yyyy"), textoFuente13, Brushes.Black, 120, CuncurrentY);
                        e1.Graphics.DrawString(DateTime.Parse(dt1.Rows[0]["FechaLimitePago"].ToString()).ToString("dd/MM/yyyy"), textoFuente13, Brushes.Black, 250, CuncurrentY);

                        // There is no Estado check here because the query already requires
                        // adeudado, so any found invoice is shown either as overdue with a
                        // negative day count or as Corriente.
                        if (DateTime.Now > DateTime.Parse(dt1.Rows[0]["FechaLimitePago"].ToString()))
                        {
                            e1.Graphics.DrawString("Factura Vencida " + ((DateTime.Parse(dt1.Rows[0]["FechaLimitePago"].ToString())) - DateTime.Now).Days.ToString(), textoFuente13, Brushes.Black, 350, CuncurrentY);
                        }
                        else
                        {
                            e1.Graphics.DrawString("Corriente ", textoFuente13, Brushes.Black, 350, CuncurrentY);

                        }
                    }




                    // Payments are matched with the same ExtraerNumeros result and inclusive day
                    // range as the invoice lookup above.
                    MySqlDataAdapter drab = new MySqlDataAdapter(" select * from historialabonos where     convert(Fecha, Date)    >= @desde and convert(Fecha, Date)   <= @hasta      and IDFactura = @idFactura", conexion);
                    drab.SelectCommand.Parameters.AddWithValue("@desde", dateDesde.ToString("yyyy-MM-dd"));
                    drab.SelectCommand.Parameters.AddWithValue("@hasta", dateHasta.ToString("yyyy-MM-dd"));
                    drab.SelectCommand.Parameters.AddWithValue("@idFactura", FuncionesPropias.ExtraerNumeros(Codigo));
                    DataTable dtab = new DataTable();
                    drab.Fill(dtab);

                    for (int j = 0; j < dtab.Rows.Count; j++)
                    {
                        e1.Graphics.DrawString(DateTime.Parse(dtab.Rows[j]["Fecha"].ToString()).ToString("dd/MM/yyyy"), textoFuente, Brushes.Black, 500, CuncurrentY);

                        altura = e1.Graphics.MeasureString(Math.Round(SumatoriaResto, 2).ToString(), textoFuente13, anchura, Centrar).Height;
                        drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
                        e1.Graphics.DrawString(Math.Round(SumatoriaResto, 2).ToString(), textoFuente13, Brushes.Red, drawRect, Centrar);

                        e1.Graphics.DrawString(FuncionesPropias.PonerComa(dtab.Rows[j]["Importe"].ToString())  + "-->", textoFuente13, Brushes.Green, 600, CuncurrentY);
                        float restarAdedudado = float.Parse(dtab.Rows[j]["Importe"].ToString());
                        SumatoriaResto = SumatoriaResto - restarAdedudado;
                        CuncurrentY += 20;
                    }


                    CuncurrentY += 20;

                    altura = e1.Graphics.MeasureString
                    ("--------------------------------------------------------------------", textoFuente13, anchura, Centrar).Height;
                    drawRect = new RectangleF(Margen + 50, CuncurrentY, anchura, altura);
                    e1.Graphics.DrawString("--------------------------------------------------------------------", textoFuente13, Brushes.Black, drawRect, Centrar);

                    CuncurrentY += 20;


                    // Here the final balance is rounded to two places and formatted by PonerComa
                    // rather than by the currency format.
                    altura = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(Math.Round(SumatoriaResto, 2).ToString()), textoFuente13, anchura, Centrar).Height;
                    drawRect = new RectangleF(Margen - 50, CuncurrentY, anchura, altura);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(Math.Round(SumatoriaResto, 2).ToString()), textoFuente13, Brushes.Red, drawRect, Centrar);

                    CuncurrentY += 50;
                    totalPendiente = totalPendiente + (decimal)SumatoriaResto;
                    // Same page-break rule as the other branch: after a full block, at Y 1100 or
                    // more the next row index is saved and the page ends early.
                    if (CuncurrentY < 1100)
                    {
                        e1.HasMorePages = false;
                    }
                    else
                    {
                        CuncurrentY = 40;
                        IniciarDesde = k + 1;
                        SaltarTitulo = true;
                        e1.HasMorePages = true;
                        return;
                    }
                }
            }
                // Reached only when the invoice loop ran to its end on this call, so the total and
                // the trailing lines appear once, on the last page.
                CuncurrentY += 30;

            e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", textoFuente, Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;



            // Alignment is still Far here, so the total is right-aligned to x=760; totalPendiente
            // is the sum of each printed invoice's remaining balance across all pages of the run.
            var altura1 = e1.Graphics.MeasureString("Total Adeudado--------> " + FuncionesPropias.PonerComa(totalPendiente.ToString()) , textoFuente13, anchura, Centrar).Height;
            var drawRect1 = new RectangleF(Margen - 50, CuncurrentY, anchura, altura1);
            e1.Graphics.DrawString("Total Adeudado--------> " + FuncionesPropias.PonerComa(totalPendiente.ToString()), textoFuente13, Brushes.Black, drawRect1, Centrar);


            // The 175-unit gap leaves blank space below the total before the final Y is recorded.
            CuncurrentY += 175;



            // A single dot is drawn at the final Y, the lowest point this page reaches.
            e1.Graphics.DrawString(".", textoFuente, Brushes.Black, 0, CuncurrentY);

            // The document's default paper height is set to the final CuncurrentY, so it follows
            // the length of what was printed; PaperSize takes hundredths of an inch for both the
            // width of 827 and that height.
            printDocumentPeq.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("papersize", 827, CuncurrentY);
        }
    }
}
