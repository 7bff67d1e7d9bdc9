/*
 * Prints a credit report that lists, for each client with non-cancelled credit invoices, each
 * invoice's code, dates, total and paid amount, then that client's subtotals, balance and last
 * payment date, and ends with grand totals. The filter controls feed button1_Click, which turns
 * the chosen period, date range or client into SQL fragments and parameter values kept in fields.
 * It then opens a print preview, which calls printDocument1_PrintPage once per page. Fields x,
 * CuncurrentY, itemperpage and the two global totals carry the position between these calls and
 * are reset once the last client is drawn.
 */
using MySqlConnector;
using System.Data;
using System.Drawing.Printing;

namespace Almacen
{
    public partial class ReportePagos : Form
    {
        string lineaNoFactura = "\n\n\n\n\nNo Factura\n";
        string lineFechaFactura = "\n\n\n\n\nFech. Factura\n";
        string lineFechaLimite = "\n\n\n\n\nFech. Vencimiento\n";
        string lineDeuda = "\n\n\n\n\nDeuda\n";
        string lineaPagado = "\n\n\n\n\nPagado\n";
        string IDCliente = "\n\n";
        string NomreCliente = "\n\n\n";
        string TelefonoCliente = "\n\n\n";
        string Balance = "";
        string testoBalance = "";
        string TotalPagado = "";
        string TotalDeuda = "";
        string RallaValance = "";
        /// <summary>
        /// Count of client blocks already drawn on the current page; printDocument1_PrintPage ends
        /// a page once it reaches 3 and is reset at the start of each page.
        /// </summary>
        int itemperpage = 0;
        /// <summary>
        /// Vertical drawing position on the current page, advanced after every printed line and set
        /// back to 0 when a new page starts.
        /// </summary>
        int CuncurrentY = 0;
        /// <summary>
        /// Index into the client list of the next client to print, kept across PrintPage calls so
        /// each page resumes where the last stopped.
        /// </summary>
        int x = 0;
        /// <summary>
        /// SQL fragments appended to the WHERE clauses in printDocument1_PrintPage; each is empty
        /// when its filter is off.
        /// </summary>
        string IntervaloTiempo = "";
        string Periodo = "";
        string Cliente = "";
        /// <summary>
        /// Parameter values bound by AgregarParametros; they are only read when the matching
        /// fragment above uses them.
        /// </summary>
        string Fecha1 = "";
        string Fecha2 = "";
        string Ano = "";
        string IdUsuario = "";
        string Mes = "";
        string Dia = "";
        /// <summary>
        /// Horizontal positions of the invoice code, invoice date, due date and debt columns.
        /// </summary>
        int FilaNOFactura = 70;
        int FilaFechFact = 200;
        int FilaFechVenc = 350;
        int FilaDeuda = 550;
        /// <summary>
        /// Running totals over all clients printed so far, drawn in the final summary.
        /// </summary>
        float TotalPagadoGlobal = 0;
        float TotalAdeuadoGlobal = 0;

        public ReportePagos()
        {
            InitializeComponent();
        }

        private void ReportePagos_Load(object sender, EventArgs e)
        {
     
        }

        private void ImprimirFactura() { }
        /// <summary>
        /// Fragments are rebuilt from scratch on each click, so a filter dropped since the last run
        /// no longer applies.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TotalPagadoGlobal = 0;
            TotalAdeuadoGlobal = 0;
            IntervaloTiempo = "";
            Periodo = "";
            // Both date boxes must be filled for the range to apply;
            // comboBoxPeriodo_SelectedIndexChanged clears them in every other mode, so this branch
            // only runs with "Fecha Desde y Hasta".
            if (textBoxfecha1.Text != "" & textBoxfecha2.Text!="")
            {
                Fecha1 = textBoxfecha1.Text;
                Fecha2 = textBoxfecha2.Text;
                IntervaloTiempo = "  AND  factura.FechaFactura >= @fecha1  AND  factura.FechaFactura <=@fecha2   ";
            }
            // Each preset compares parts of FechaFactura with the current database date; "Dia"
            // checks day, month and year, so it matches only today.
            if(comboBoxPeriodo.Text== "Dia")
            {
                Periodo = "  AND   DAY( factura.FechaFactura) = DAY(NOW())  AND   MONTH( factura.FechaFactura) = MONTH(NOW())  AND   YEAR( factura.FechaFactura) = YEAR(NOW())   ";
            }
            if (comboBoxPeriodo.Text == "Mes")
            {
                Periodo = "  AND   MONTH( factura.FechaFactura) = MONTH(NOW())  AND   YEAR( factura.FechaFactura) = YEAR(NOW())   ";
            }
            if (comboBoxPeriodo.Text == "Año")
            {
                Periodo = "  AND   YEAR( factura.FechaFactura) = YEAR(NOW())   ";
            }
            // Set to false only when the year check below throws; a false value skips the preview.
            bool Band = true;
            if (comboBoxPeriodo.Text=="Fecha Personalizada")
            {
                Ano = textBoxAno.Text;
                Mes = comboBoxMes.Text;
                Dia = comboBoxDia.Text;
                // The query only asks the database to read the typed year, so text it cannot take
                // as a date makes Fill throw and the catch reports "Fecha invalida".
                MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
                try
                {
                    MySqlDataAdapter MyAdapter;
                    MyAdapter = new MySqlDataAdapter(" select YEAR(@ano)", connection);
                    MyAdapter.SelectCommand.Parameters.AddWithValue("@ano", Ano);

                    DataSet ds = new DataSet();
                    MyAdapter.Fill(ds);
                }
                catch (Exception g)
                {
                    Band = false;
                    MessageBox.Show("Fecha invalida");
                }
                if(comboBoxMes.Text=="Todos")
                {
                    IntervaloTiempo = " AND YEAR( factura.FechaFactura) = @ano";
                }
                else if(comboBoxDia.Text == "Todos")
                {
                    // The month number is placed into a full date string so MONTH() can read it
                    // back; the fixed year in that string does not change the month returned.
                    IntervaloTiempo = "AND YEAR( factura.FechaFactura) =@ano AND MONTH( factura.FechaFactura) = MONTH(CONCAT('2016-', @mes, '-1')) ";
                }
                else
                {
                    IntervaloTiempo = "AND YEAR( factura.FechaFactura) =@ano AND MONTH( factura.FechaFactura) = MONTH(CONCAT('2016-', @mes, '-1')) AND DAY( factura.FechaFactura) = DAY(CONCAT('2016-1-', @dia)) ";

                }
            }

            if (comboBoxUsuario.Text == "Todos")
            {
                Cliente = "";
            }
            else
            {
                // Removes the "C-" prefix that cargarUsuario and buttonBuscarUsuario add, e.g.
                // "C-42" becomes "42".
                IdUsuario = comboBoxUsuario.Text.Substring(2);
                Cliente = " AND  factura.IDusuario=@idusuario";
            }
            
            if(Band)
            {
                // Page state must start at zero because printDocument1_PrintPage resumes from
                // these fields; ShowDialog then renders the pages.
                itemperpage = 0;
                CuncurrentY = 0;
                x = 0;
                printPreviewDialog1.Document = printDocument1;
                printPreviewDialog1.WindowState = FormWindowState.Maximized;
                printPreviewDialog1.ShowDialog();
            }

        }

        /// <summary>
        /// The values come from the fields filled in button1_Click, so this must run after that
        /// click has set them.
        /// </summary>
        private void AgregarParametros(MySqlDataAdapter adapter)
        {
            // All parameters are always added, even when the query text does not use them.
            // Each value is an empty string when its filter is off.
            adapter.SelectCommand.Parameters.AddWithValue("@fecha1", Fecha1);
            adapter.SelectCommand.Parameters.AddWithValue("@fecha2", Fecha2);
            adapter.SelectCommand.Parameters.AddWithValue("@ano", Ano);
            adapter.SelectCommand.Parameters.AddWithValue("@idusuario", IdUsuario);
            adapter.SelectCommand.Parameters.AddWithValue("@mes", Mes);
            adapter.SelectCommand.Parameters.AddWithValue("@dia", Dia);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            

        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e1)
        {

            // Each page call reruns this query and picks up at row x, giving one row per client
            // that has matching credit invoices under the current filters.
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter MyAdapter2 = new MySqlDataAdapter("SELECT IDusuario FROM factura  WHERE TipoFactura = 'Credito' " + IntervaloTiempo + Periodo + Cliente + " and estado<> 'Cancelado'  GROUP BY IDusuario", connection);
            AgregarParametros(MyAdapter2);

            DataSet owners2 = new DataSet();
            MyAdapter2.Fill(owners2);
            Font drawFont = new Font("Times New Roman", 11);
            SolidBrush drawBrush = new SolidBrush(Color.Black);

          
           
            string lineaS = "\n\n\n\n\n______________________________________________________________\n";
            // Draws client blocks until the page is full or every client is done; a full page
            // returns early with HasMorePages true.
            while (x < owners2.Tables[0].Rows.Count)
            {
                Font drawFont2 = new Font("Times New Roman", 14);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                int width = 760;
                // This local x is the left edge of drawing boxes and hides the field; the client
                // index is reached as this.x.
                float x = 50;
                float Heigth = 0;
                RectangleF r = new RectangleF(x, CuncurrentY, width, Heigth);
                // The company header from the first row of datosempresa is drawn only above the
                // first client, not on later pages.
                if (this.x == 0)
                {
                    MySqlDataAdapter MyAdapter3;
                    MyAdapter3 = new MySqlDataAdapter(" SELECT * FROM datosempresa", connection);

                    DataSet ds = new DataSet();
                    MyAdapter3.Fill(ds);
                    string NombreEmp = ds.Tables[0].Rows[0][0].ToString();
                    string Direccion = ds.Tables[0].Rows[0][1].ToString();
                    string Telefono = "Tel: " + ds.Tables[0].Rows[0][2].ToString();
                    string RNC = "RCN: " + ds.Tables[0].Rows[0][3].ToString();
                    CuncurrentY += 20;
                    // Each line is measured to get the height of its centered box, which spans 760
                    // units starting at 50.
                    Heigth = e1.Graphics.MeasureString(NombreEmp, drawFont2, width, format).Height;
                    r = new RectangleF(x, CuncurrentY, width, Heigth);
                    e1.Graphics.DrawString(NombreEmp, drawFont2, Brushes.Black, r, format);

                    CuncurrentY += 20;
                    Heigth = e1.Graphics.MeasureString(Direccion, drawFont2, width, format).Height;
                    r = new RectangleF(x, CuncurrentY, width, Heigth);
                    e1.Graphics.DrawString(Direccion, drawFont2, Brushes.Black, r, format);

                    CuncurrentY += 25;
                    Heigth = e1.Graphics.MeasureString(Telefono, drawFont, width, format).Height;
                    r = new RectangleF(x, CuncurrentY, width, Heigth);
                    e1.Graphics.DrawString(Telefono, drawFont, Brushes.Black, r, format);

                    CuncurrentY += 20;
                    Heigth = e1.Graphics.MeasureString(RNC, drawFont, width, format).Height;
                    r = new RectangleF(x, CuncurrentY, width, Heigth);
                    e1.Graphics.DrawString(RNC, drawFont, Brushes.Black, r, format);



                    CuncurrentY += 40;

                }
                // Column order is used by index below: 0 client id, 1 invoice code, 2 invoice
                // date, 3 due date, 4 total, 5 paid. The client filter is left out because the
                // client id is fixed here.
                MySqlDataAdapter MyAdapter = new MySqlDataAdapter("SELECT IDusuario, (Factura.codigo+'-'+CAST (factura.IDFactura  as varchar(50))) as 'Codigo', FechaFactura, FechaLimitePago,  Total,   pagado  FROM factura    WHERE   TipoFactura = 'Credito' and factura.Estado<> 'Cancelado'  AND  IDusuario = " + owners2.Tables[0].Rows[this.x][0].ToString() + "  " + IntervaloTiempo + Periodo, connection);
                AgregarParametros(MyAdapter);

                DataSet owners = new DataSet();
                MyAdapter.Fill(owners);
                
                // Name, phone, id and a date for the client heading; column 3 is the date printed
                // on the right.
                MyAdapter2 = new MySqlDataAdapter("SELECT Nombre , Telefono ,id, getdate() FROM usuarios WHERE id = " + owners2.Tables[0].Rows[this.x][0].ToString(), connection);

                DataSet ds2 = new DataSet();
                MyAdapter2.Fill(ds2);



                MySqlDataAdapter MyAdapter4;
                // Reads the client id from the first invoice row; the client came from the same
                // filtered list, so that row exists. An empty result means no payments.
                MyAdapter4 = new MySqlDataAdapter("SELECT TOP 1 Fecha FROM historialabonos   WHERE IDUsuraio=  " + owners.Tables[0].Rows[0][0].ToString() + " AND estado<>'Cancelado' ORDER BY Fecha DESC", connection);

                DataSet ds4 = new DataSet();
                MyAdapter4.Fill(ds4);

                // Per-client sums, added into the global totals after the invoice loop.
                float SomaTotal = 0;
                float SomaTotalPagado = 0;
                CuncurrentY += 30;
                e1.Graphics.DrawString("C-" + ds2.Tables[0].Rows[0][2], drawFont, Brushes.Black, 70, CuncurrentY);
                CuncurrentY += 15;
                e1.Graphics.DrawString(ds2.Tables[0].Rows[0][0].ToString(), drawFont, Brushes.Black, 70, CuncurrentY);
                e1.Graphics.DrawString("Tel:" + ds2.Tables[0].Rows[0][1], drawFont, Brushes.Black, 350, CuncurrentY);

                StringFormat formatx = new StringFormat();
                formatx.Alignment = StringAlignment.Far;
                int widthx = 760;
                float xx = 50;
                // Far alignment in a box from 50 to 810 puts the text's right edge at 810.
                float Heigthx = e1.Graphics.MeasureString("Fecha" + ds2.Tables[0].Rows[0][3], drawFont, widthx, formatx).Height;
                RectangleF rx = new RectangleF(xx, CuncurrentY, widthx, Heigthx);


                

                e1.Graphics.DrawString("Fecha :" + ds2.Tables[0].Rows[0][3], drawFont, Brushes.Black, rx, formatx);
                CuncurrentY += 30;

               




                // A turquoise band drawn behind the column headings.
                Pen p = new Pen(Color.Turquoise, 15);
                Rectangle r1 = new Rectangle(0, CuncurrentY, 1000, 10);
                e1.Graphics.DrawRectangle(p, r1);

                // From here format stays right-aligned, so "Pagado" and every paid amount below
                // line up at the same right edge.
                format.Alignment = StringAlignment.Far;
                Heigth = e1.Graphics.MeasureString("Pagado", drawFont, width, format).Height;
                r = new RectangleF(x, CuncurrentY, width, Heigth);
                e1.Graphics.DrawString("Pagado", drawFont, Brushes.Black, r, format);
                e1.Graphics.DrawString("____________________________________________________________________________________________________________________________________________________________________________________________________________", drawFont, Brushes.Black, 0, CuncurrentY);
                e1.Graphics.DrawString("No Factura", drawFont, Brushes.Black, FilaNOFactura, CuncurrentY);
                e1.Graphics.DrawString("Fech. Factura", drawFont, Brushes.Black, FilaFechFact, CuncurrentY);
                e1.Graphics.DrawString("Fech. Vencimiento", drawFont, Brushes.Black, FilaFechVenc, CuncurrentY);
                e1.Graphics.DrawString("Deuda", drawFont, Brushes.Black, FilaDeuda, CuncurrentY);
                CuncurrentY += 25;
                // Each invoice takes one 15-unit line.
                for (int i = 0; i < owners.Tables[0].Rows.Count; i++)
                {
                    if (i < 1)
                    {
                        IDCliente += "C-" + owners.Tables[0].Rows[i][0].ToString();
                        NomreCliente += ds2.Tables[0].Rows[0][0].ToString();
                        TelefonoCliente += ("Tel: " + ds2.Tables[0].Rows[0][1].ToString());


                    }
                    IDCliente += "\n";
                    NomreCliente += ("\n");
                    TelefonoCliente += "\n";
                    lineaS += "\n";
                    Balance += ("\n");
                    testoBalance += ("\n");
                    TotalPagado += "\n";
                    TotalDeuda += ("\n");
                    RallaValance += ("\n");


                    e1.Graphics.DrawString(owners.Tables[0].Rows[i][1].ToString(), drawFont, Brushes.Black, FilaNOFactura, CuncurrentY);
                    // Drops the last 14 characters of the date's string form, so the value must be
                    // at least that long.
                    e1.Graphics.DrawString(owners.Tables[0].Rows[i][2].ToString().Substring(0, owners.Tables[0].Rows[i][2].ToString().Length - 14), drawFont, Brushes.Black, FilaFechFact, CuncurrentY);



                    // A NULL due date converts to an empty string, so nothing is drawn for it.
                    if (owners.Tables[0].Rows[i][3].ToString().Length > 0)
                    {
                        e1.Graphics.DrawString(owners.Tables[0].Rows[i][3].ToString().Substring(0, owners.Tables[0].Rows[i][3].ToString().Length - 14), drawFont, Brushes.Black, FilaFechVenc, CuncurrentY);
                    }
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(owners.Tables[0].Rows[i][4].ToString()), drawFont, Brushes.Black, FilaDeuda, CuncurrentY);

                    // float.Parse uses the current culture, and it throws on an empty or
                    // non-numeric value.
                    SomaTotal += float.Parse(owners.Tables[0].Rows[i][4].ToString());


                    Heigth = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(owners.Tables[0].Rows[i][5].ToString()), drawFont, width, format).Height;
                    r = new RectangleF(x, CuncurrentY, width, Heigth);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(owners.Tables[0].Rows[i][5].ToString()) , drawFont, Brushes.Black, r, format);
                    SomaTotalPagado += float.Parse(owners.Tables[0].Rows[i][5].ToString());
                    CuncurrentY += 15;

                }

                TotalPagadoGlobal += SomaTotalPagado;
                TotalAdeuadoGlobal += SomaTotal;

                e1.Graphics.DrawString(":::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::", drawFont, Brushes.Black, FilaDeuda, CuncurrentY);
                CuncurrentY += 15;

                Heigth = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(SomaTotalPagado.ToString()), drawFont, width, format).Height;
                r = new RectangleF(x, CuncurrentY, width, Heigth);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(SomaTotalPagado.ToString()), drawFont, Brushes.Black, r, format);



                e1.Graphics.DrawString(FuncionesPropias.PonerComa(SomaTotal.ToString()), drawFont, Brushes.Black, FilaDeuda, CuncurrentY);
                e1.Graphics.DrawString("___________________________________________________________________________________________________________________________________________________________________________________________________", drawFont, Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 30;

                // Balance is total minus paid; for totals 1000 and 250 it prints 750 at the right
                // edge.
                Heigth = e1.Graphics.MeasureString(FuncionesPropias.PonerComa((SomaTotal- SomaTotalPagado).ToString()), drawFont, width, format).Height;
                r = new RectangleF(x, CuncurrentY, width, Heigth);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa((SomaTotal - SomaTotalPagado).ToString()), drawFont, Brushes.Black, r, format);


                e1.Graphics.DrawString("Balance--->", drawFont, Brushes.Black, FilaDeuda, CuncurrentY);

                if (ds4.Tables[0].Rows.Count > 0)
                {
                    e1.Graphics.DrawString("Fecha de ultimo pago--->" + ds4.Tables[0].Rows[0][0].ToString().Substring(0, ds4.Tables[0].Rows[0][0].ToString().Length - 14), drawFont, Brushes.Black, 300, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString("Fecha de ultimo pago---> SIN PAGOS ", drawFont, Brushes.Black, 300, CuncurrentY);
                }

                

  


                // Only after the last client is there a chance to draw the grand-total summary.
                if (this.x == owners2.Tables[0].Rows.Count - 1)
                {

                    // At 1110 or lower on the page the summary is moved to the next page. This
                    // client's sums are subtracted and this.x is not advanced, so the next page
                    // draws the client again and adds them back once. For example, totals
                    // 5000/2000 plus 300/100 become 5300/2100, drop back to 5000/2000, and reach
                    // 5300/2100 again on redraw.
                    if (CuncurrentY < 1110)
                    {
                        e1.HasMorePages = false;

                    }
                    else
                    {
                       
                        TotalPagadoGlobal -= SomaTotalPagado;
                        TotalAdeuadoGlobal -= SomaTotal;
                        CuncurrentY = 0;
                        e1.HasMorePages = true;               
                        return;
                    }
                    Font drawFontTotal = new Font("Times New Roman", 17);
                    e1.Graphics.DrawString("________________________________________________________________________________________________________________", drawFontTotal, Brushes.Black, 60, CuncurrentY);
                    CuncurrentY += 35;

                    e1.Graphics.DrawString("RESMEN TOTAL", drawFontTotal, Brushes.Black, 60, CuncurrentY);
                    CuncurrentY += 35;
                    e1.Graphics.DrawString("TOTAL Pagado", drawFontTotal, Brushes.Black, 60, CuncurrentY);
                    e1.Graphics.DrawString("TOTAL Adeudado", drawFontTotal, Brushes.Black,330, CuncurrentY);
                    CuncurrentY += 35;
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa( TotalPagadoGlobal.ToString()), drawFontTotal, Brushes.Black, 60, CuncurrentY);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(TotalAdeuadoGlobal.ToString()), drawFontTotal, Brushes.Black, 330, CuncurrentY);

                }
                // Moves to the next client and leaves a gap before its block.
                this.x++;
                CuncurrentY += 15;
                // Client blocks are drawn at itemperpage 0, 1, 2 and 3; at 3 the page ends, so a
                // page holds four clients. If the last client is also the fourth, the next call
                // finds no rows left and only resets state.
                if (itemperpage < 3)
                {
                    itemperpage++;
                    e1.HasMorePages = false;
                }
                else
                {
                    
                    itemperpage = 0;
                    e1.HasMorePages = true;
                    CuncurrentY = 0;
                    return;
                }
            }

            
            // Reached once every client is drawn; resetting here lets a later run of the document,
            // such as printing from the preview, start again from the first client with zero
            // totals.
            itemperpage = 0;
            CuncurrentY = 0;
            x = 0;
            TotalPagadoGlobal = 0;
            TotalAdeuadoGlobal = 0;
            try
            {

            }
            catch (Exception exc)
            {
                throw new Exception("Exception Occured While Printing", exc);
            }

        }

        /// <summary>
        /// The designer leaves both date boxes editable until the first selection made here.
        /// </summary>
        private void comboBoxPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboBoxPeriodo.Text=="Fecha Desde y Hasta")
            {
                textBoxfecha1.ReadOnly = false;
                textBoxfecha2.ReadOnly = false;
            }
            else
            {
                // Clearing the boxes keeps button1_Click from adding a date range under any other
                // period.
                textBoxfecha1.Text = "";
                textBoxfecha2.Text = "";
                textBoxfecha1.ReadOnly = true;
                textBoxfecha2.ReadOnly = true;
            }

            if(comboBoxPeriodo.Text== "Fecha Personalizada")
            {
                textBoxAno.ReadOnly = false;
                comboBoxMes.Enabled = true;
                comboBoxDia.Enabled = true;
                comboBoxMes.Text = "Todos";
                comboBoxDia.Text = "Todos"; 
            }
            else
            {
                textBoxAno.ReadOnly = true;
                comboBoxMes.Enabled = false;
                comboBoxDia.Enabled = false;
                textBoxAno.Text = "";
                comboBoxMes.Text ="";
                comboBoxDia.Text = "";
            }
        }

        /// <summary>
        /// The day list is rebuilt from the real length of the chosen month in the typed year, so
        /// leap years are handled by the database.
        /// </summary>
        private void comboBoxMes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMes.Text == "Todos")
            {

                comboBoxDia.Text = "Todos";
            }
            else
            {
                try
                {
                    string Band;
                     Band = textBoxAno.Text;
                    MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlDataAdapter MyAdapter;
                    MyAdapter = new MySqlDataAdapter("SELECT DAY(LAST_DAY( @fecha  )) ", connection);
                    MyAdapter.SelectCommand.Parameters.AddWithValue("@fecha", textBoxAno.Text + "-" + comboBoxMes.Text + "-1");

                    DataSet ds = new DataSet();
                    MyAdapter.Fill(ds);

                    int DaysofMount = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                    comboBoxDia.Items.Clear();
                    comboBoxDia.Items.Add("Todos");
                    for (int i = 1; i <= DaysofMount; i++)
                    {
                        comboBoxDia.Items.Add(i.ToString());
                    }
                    comboBoxDia.Text = "Todos";

                }
                catch (Exception f)
                {
                    // An unreadable year makes Fill or int.Parse throw; the day list then keeps
                    // its previous items.
                    MessageBox.Show("Año no valido");
                }

            }
        }

        public void cargarUsuario()
        {
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand command = new MySqlCommand();
            command = new MySqlCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "SELECT id FROM usuarios ORDER BY  ID DESC";
            command.Connection = connection;
            connection.Open();

            MySqlDataReader dataReader = command.ExecuteReader();

            comboBoxUsuario.Items.Clear();
            comboBoxUsuario.Items.Add("Todos");
            while (dataReader.Read())
            {
                comboBoxUsuario.Items.Add("C-" + dataReader[0]);
            }
            comboBoxUsuario.Text = "Todos";
        }

        private void buttonBuscarUsuario_Click(object sender, EventArgs e)
        {
            ObtenerCliente ob = new ObtenerCliente();

            if (ob.ShowDialog() == DialogResult.OK)
            {
                // The first two characters of the chosen row's first cell are replaced with "C-".
                // On a DropDownList, setting Text selects an item only when one matches.
                comboBoxUsuario.Text = "C-" + ob.dataGridView1.CurrentRow.Cells[0].Value.ToString().Substring(2);

            }
        }
    }
}
