/*
 * Shows a quotation's customer details in header labels and its items in a grid, and prints them
 * either as a full page or as a narrow receipt. imprimir picks the layout from the checkbox, sets
 * the paper size and either prints to the configured printer or opens a preview when that printer
 * name is "Virtual". The full-page handler can span several pages. Between PrintPage calls it
 * keeps its place and running totals in fields, which BeginPrint resets. The receipt handler draws
 * everything on one tall page and keeps its totals in locals. Both handlers read company data from
 * MySQL on every page and take customer data from the label texts after dropping a fixed number of
 * leading characters.
 */
using MySqlConnector;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Almacen
{
    public partial class DetalleCTC : Form
    {
        public Panel panelArriba;
        public Button buttonReimprimir;
        public Label labelCedulaRNC;
        public Label labelCodigo;
        public Label labelTelefono;
        public Label labelDireccion;
        public Label labelNombre;
        private Label label1;
        private Panel panel2;
        public Label label2;
        public TextBox textBoxTotal;
        public TextBox textBoxVuelta;
        public Button buttonCobrar;
        public TextBox textBoxEfectivo;
        public Label labelEfectivo;
        public Label labelVuelta;
        public DataGridView dataGridView1;
        /// <summary>
        /// Vertical drawing cursor shared by both PrintPage handlers. Each handler resets it at the
        /// start of every page and advances it after each drawn line.
        /// </summary>
        private int CuncurrentY = 0;
        private int x = 0;
        /// <summary>
        /// When true, the next full-format page skips the company and customer header. It is set
        /// once a page has overflowed, so continuation pages start directly with item rows.
        /// </summary>
        private bool SaltarTitulo = false;
        /// <summary>
        /// When true, the next full-format page skips the item rows and draws only the totals. This
        /// is used when the last rows leave no room for the totals block.
        /// </summary>
        private bool SaltarArticulos = false;
        /// <summary>
        /// Grid row index where the next full-format page resumes. For example, if row 40 pushes
        /// the cursor past the limit, this becomes 41.
        /// </summary>
        private int IniciarDesde = 0;
        /// <summary>
        /// Quotation ID used by the receipt handler, both in its header text and as the bound
        /// parameter of its TipoCliente query.
        /// </summary>
        public string IDCotizacion = "";
        /// <summary>
        /// Running sum of column 7 across all pages of one full-format job. It is read only when
        /// the totals block is drawn.
        /// </summary>
        private float TotalCTC = 0;
        /// <summary>
        /// Running sum of the ITBIS column, taken only from rows whose column 6 is not "Y". The
        /// full-format totals show it as ITBIS and subtract it from TotalCTC to get the subtotal.
        /// </summary>
        private float itbis = 0;
        /// <summary>
        /// Number printed after "CTC-" on the full-format page. The receipt shows IDCotizacion
        /// instead.
        /// </summary>
        public int NoCotizacion = 0;


        private System.ComponentModel.IContainer components = null;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDocument printDocument2;
        public CheckBox checkBoxTipoImpresora;

        /// <summary>
        /// Builds the form's controls, then hooks BeginPrint. The hook must come after
        /// InitializeComponent, because printDocument1 is created there and subscribing earlier
        /// would hit a null reference.
        /// </summary>
        public DetalleCTC()
        {
            InitializeComponent();
            printDocument1.BeginPrint += printDocument1_BeginPrint;
        }

        /// <summary>
        /// Runs before each job on printDocument1, including the job a preview dialog generates. It
        /// returns all paging and total fields to their starting values, so a second print or
        /// preview starts at row 0 with the header and zero totals.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            TotalCTC = 0;
            itbis = 0;
            IniciarDesde = 0;
            SaltarTitulo = false;
            SaltarArticulos = false;
        }


        /// <summary>
        /// Prints the current quotation. The checkbox selects printDocument1, the paged full-size
        /// layout, or printDocument2, the single-page receipt.
        /// </summary>
        public void imprimir()
        {
            // TotalCTC is a field that printDocument1_PrintPage adds to on every page. It must
            // start at zero here, or a reprint would add onto the previous job's total. This
            // method resets only TotalCTC; printDocument1_BeginPrint resets it and the paging fields before every job.
            TotalCTC = 0;
            // A new preview dialog is created on each call and is used only when the selected
            // printer name is "Virtual".
            PrintPreviewDialog printPrvDlg = new PrintPreviewDialog();


            if (checkBoxTipoImpresora.Checked)
            {
                // PaperSize takes hundredths of an inch, so this is 8.27 by 11.69 inches, the A4
                // size. The full-format handler's break points at 1100 and 1026 fall inside this
                // height.
                PaperSize ps = new PaperSize("papersize", 827, 1169);
                printDocument1.DefaultPageSettings.PaperSize = ps;

                // The literal name "Virtual" means show an on-screen preview. Any other value is
                // taken as an installed printer name and printed to directly, with no dialog.
                if(ConfigurarImpresora.Matricial != "Virtual")
                {
                    printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;
                    printDocument1.Print();
                }
                else
                {
                    printPrvDlg.Document = printDocument1;
                    printPrvDlg.Show();
                }

                
            }
            else
            {
                // The receipt page height grows with the item count, so the whole receipt fits on
                // one page. The handler never requests another page.
                int h = 800;

                // Worked example: 10 rows give 800 + 10 × 55 = 1350 hundredths, a 13.5-inch page.
                // The receipt loop itself advances 40 units per row.
                h += dataGridView1.RowCount * 55;
                // Width comes from FuncionesPropias.margen, the same value the receipt handler
                // uses as its layout width. Changing one changes both.
                PaperSize ps = new PaperSize("papersize", FuncionesPropias.margen, h);
                printDocument2.DefaultPageSettings.PaperSize = ps;

                // The receipt printer uses the same "Virtual" convention as the matrix printer,
                // with its own configured name.
                if (ConfigurarImpresora.PtoVta != "Virtual")
                {
                    printDocument2.PrinterSettings.PrinterName = ConfigurarImpresora.PtoVta;
                    printDocument2.Print();
                }
                else
                {
                    printPrvDlg.Document = printDocument2;
                    printPrvDlg.Show();
                }
            }

        }

        /// <summary>
        /// Reprints using whichever layout the checkbox currently selects.
        /// </summary>
        private void buttonReimprimir_Click(object sender, EventArgs e)
        {
            imprimir();
        }

        /// <summary>
        /// Called once per page of printDocument1. The header is drawn unless SaltarTitulo is set.
        /// Rows are drawn from IniciarDesde onward unless SaltarArticulos is set. The totals are
        /// drawn only on the page where both rows and space allow. Paging state lives in fields, so
        /// calls must come in order within one job started after BeginPrint.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e1)
        {
            // Every page, including continuation pages, starts drawing 10 units from the top.
            CuncurrentY = 10;
            x = 0;

            // Two sizes are used: 14 for the company name lines and 11 for everything else.
            System.Drawing.Font justText = new System.Drawing.Font("Times New Roman", 14);
            System.Drawing.Font lil = new System.Drawing.Font("Times New Roman", 11);
            System.Drawing.SolidBrush black = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();

            // This StringFormat is shared and its alignment is changed later. Once it is set to
            // Far, every later rectangle-based draw on the page stays right-aligned until it is
            // changed again.
            format.Alignment = System.Drawing.StringAlignment.Center;

            // Layout rectangles start at x = 50 and are 760 wide, so right-aligned text ends at x
            // = 810 and centred text centres on x = 430.
            int AnhoMargen = 760;
            float temporalX = 50;


            // A connection is created on every page. DataAdapter.Fill opens and closes a closed
            // connection itself, so no explicit Open is needed. If datosempresa has no rows, the
            // Rows[0] reads below throw.
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter adan = new MySqlDataAdapter(" SELECT * FROM datosempresa", connection);
            DataSet ds = new DataSet();
            adan.Fill(ds);

            MySqlDataAdapter adan1 = new MySqlDataAdapter(" SELECT * FROM datosempresa", connection);
            DataSet ds1 = new DataSet();

            // The print date comes from the database server's clock through SELECT NOW(), not from
            // the local machine.
            MySqlDataAdapter adan2 = new MySqlDataAdapter(" SELECT NOW()", connection);
            DataSet ds3 = new DataSet();
            adan2.Fill(ds3);

            ////////////////////////////////DATOS DE LA EMPRESA
            string Dato1 = ds.Tables[0].Rows[0][0].ToString();
            // Columns 0 to 3 of the first datosempresa row are taken by position. Their meaning
            // depends on the table's column order.
            string Dato2 = ds.Tables[0].Rows[0][1].ToString();
            string Dato3 = "Tel: " + ds.Tables[0].Rows[0][2].ToString();
            string Dato4 = "RCN: " + ds.Tables[0].Rows[0][3].ToString();
            /////////////////////////////////


            float teh = 0;
            // Dato1 is drawn with this rectangle, built before the cursor moves at 161. Each later
            // header line rebuilds the rectangle at the current cursor.
            System.Drawing.RectangleF rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;

            /////////////////////////////Datos de la factura
            if (!SaltarTitulo)
            {
                CuncurrentY += 20;
                teh = e1.Graphics.MeasureString(Dato1, justText, AnhoMargen, format).Height;
                // Centred over the 760-wide band because the format alignment is still Center.
                e1.Graphics.DrawString(Dato1, justText, System.Drawing.Brushes.Black, rectanheader, format);

                CuncurrentY += 10;
                teh = e1.Graphics.MeasureString(Dato2, justText, AnhoMargen, format).Height;
                rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                e1.Graphics.DrawString(Dato2, justText, System.Drawing.Brushes.Black, rectanheader, format);

                CuncurrentY += 25;
                teh = e1.Graphics.MeasureString(Dato3, lil, AnhoMargen, format).Height;
                rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                e1.Graphics.DrawString(Dato3, lil, System.Drawing.Brushes.Black, rectanheader, format);

                CuncurrentY += 20;
                teh = e1.Graphics.MeasureString(Dato4, lil, AnhoMargen, format).Height;
                rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                e1.Graphics.DrawString(Dato4, lil, System.Drawing.Brushes.Black, rectanheader, format);

                try
                {
                    // The logo is loaded from a path relative to the process working directory. If
                    // it is missing or unreadable, the empty catch below leaves the header without
                    // a logo and printing continues.
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile("logo.png"))
                    {
                        int logoHeight = 60; 
                        // The logo is scaled to 60 units high with its aspect ratio kept. For
                        // example, a 300×150 image becomes 300 × (60 / 150) = 120 wide.
                        int logoWidth = (int)(image.Width * ((float)logoHeight / image.Height));

                        using (System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(logoWidth, logoHeight))
                        {
                            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(resizedImage))
                            {
                                graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, logoWidth, logoHeight));
                            }
                                // The logo is placed at a fixed top-right position. It does not
                                // use CuncurrentY, so it does not push the header text down.
                                e1.Graphics.DrawImage(resizedImage, new System.Drawing.Rectangle(670, 10, logoWidth, logoHeight));
                        }
                    }
                }
                catch
                {

                }

                CuncurrentY += 40;
                // Left-aligned point draws are not affected by the shared format alignment.
                e1.Graphics.DrawString("COTIZACION", lil, System.Drawing.Brushes.Black, 20, CuncurrentY);

                CuncurrentY += 20;
                e1.Graphics.DrawString("CTC-" + this.NoCotizacion.ToString(), lil, System.Drawing.Brushes.Black, 20, CuncurrentY);

                // From here the shared format is right-aligned. The date, telephone, RNC and
                // "Monto" header all end at x = 810.
                string Fecha = "FECHA: " + ds3.Tables[0].Rows[0][0].ToString();
                format.Alignment = System.Drawing.StringAlignment.Far;
                teh = e1.Graphics.MeasureString(Fecha, lil, AnhoMargen, format).Height;
                rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                e1.Graphics.DrawString(Fecha, lil, System.Drawing.Brushes.Black, rectanheader, format);





                CuncurrentY += 10;
                e1.Graphics.DrawString("_____________________________________________________________________________________________________________________________________", lil, System.Drawing.Brushes.Black, 0, CuncurrentY);

                CuncurrentY += 20;
                // Substring(8) drops the first 8 characters of the label text. For "Codigo :" that
                // is exactly the designer prefix. A label shorter than the cut length makes
                // Substring throw.
                e1.Graphics.DrawString("Codigo: " + this.labelCodigo.Text.Substring(8), lil, System.Drawing.Brushes.Black, 50, CuncurrentY);
                
                format.Alignment = System.Drawing.StringAlignment.Far;
                // Substring(10) matches the 10-character prefix "Telefono :".
                teh = e1.Graphics.MeasureString("Telefono: " + this.labelTelefono.Text.Substring(10), lil, AnhoMargen, format).Height;
                rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                e1.Graphics.DrawString("Telefono: " + this.labelTelefono.Text.Substring(10), lil, System.Drawing.Brushes.Black, rectanheader, format);
                
                CuncurrentY += 20;
                // Names are capped at 300 characters, counting the "Nombre: " prefix.
                if (("Nombre: " + this.labelNombre.Text.Substring(8)).Length < 300)
                {
                    e1.Graphics.DrawString("Nombre: " + this.labelNombre.Text.Substring(8), lil, System.Drawing.Brushes.Black, 50, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(("Nombre: " + this.labelNombre.Text.Substring(8)).Substring(0, 300), lil, System.Drawing.Brushes.Black, 50, CuncurrentY);
                }

                teh = e1.Graphics.MeasureString("RNC: " + this.labelCedulaRNC.Text.Substring(8), lil, AnhoMargen, format).Height;
                rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                e1.Graphics.DrawString("RNC: " + this.labelCedulaRNC.Text.Substring(8), lil, System.Drawing.Brushes.Black, rectanheader, format);

                CuncurrentY += 20;
                // The address is capped at 40 characters including the "Dir: " prefix. For
                // example, "Dir: " plus a 50-character address prints only the first 35 address
                // characters.
                if (("Dir: " + this.labelDireccion.Text.Substring(11)).Length < 40)
                {
                    e1.Graphics.DrawString("Dir: " + this.labelDireccion.Text.Substring(11), lil, System.Drawing.Brushes.Black, 50, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(("Dir: " + this.labelDireccion.Text.Substring(11)).Substring(0, 40), lil, System.Drawing.Brushes.Black, 50, CuncurrentY);
                }

                CuncurrentY += 20;

                CuncurrentY += 20;
                e1.Graphics.DrawString("Codigo", lil, System.Drawing.Brushes.Black, 50, CuncurrentY);
                e1.Graphics.DrawString("Cantidad", lil, System.Drawing.Brushes.Black, 150, CuncurrentY);
                e1.Graphics.DrawString("Formato", lil, System.Drawing.Brushes.Black, 250, CuncurrentY);
                e1.Graphics.DrawString("Nombre", lil, System.Drawing.Brushes.Black, 350, CuncurrentY);
                e1.Graphics.DrawString("Precio", lil, System.Drawing.Brushes.Black, 600, CuncurrentY);

                // The right-aligned "Monto" heading lines up with the right-aligned amounts drawn
                // for each row.
                teh = e1.Graphics.MeasureString("Monto", lil, AnhoMargen, format).Height;
                rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                e1.Graphics.DrawString("Monto", lil, System.Drawing.Brushes.Black, rectanheader, format);

                CuncurrentY += 5;
                e1.Graphics.DrawString("_____________________________________________________________________________________________________________________________________", lil, System.Drawing.Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;
            }
            //////////////////////////////////////



            ///////////////////////////////ARTICULOS//////////////////////////////
            if (!SaltarArticulos)
            {
                // Resumes at IniciarDesde. The grid columns are read by position: 0 code, 1 name,
                // 2 quantity, 3 format, 6 flag, 7 amount. Price and ITBIS are read by column name.
                // A null cell Value makes ToString throw here.
                for (int i = IniciarDesde; i < dataGridView1.Rows.Count; i++)
                {
                    e1.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), lil, System.Drawing.Brushes.Black, 50, CuncurrentY);//Codigo
                    e1.Graphics.DrawString(FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells[2].Value.ToString()), lil, System.Drawing.Brushes.Black, 175, CuncurrentY);//Cantidad
                    e1.Graphics.DrawString(dataGridView1.Rows[i].Cells[3].Value.ToString(), lil, System.Drawing.Brushes.Black, 250, CuncurrentY);//Formato

                    // Item names are cut to 25 characters so they stay left of the price column at
                    // x = 600.
                    if(dataGridView1.Rows[i].Cells[1].Value.ToString().Length < 25)
                    {
                        e1.Graphics.DrawString(dataGridView1.Rows[i].Cells[1].Value.ToString(), lil, System.Drawing.Brushes.Black, 350, CuncurrentY);//nombre
                    }
                    else
                    {
                        e1.Graphics.DrawString(dataGridView1.Rows[i].Cells[1].Value.ToString().Substring(0, 25), lil, System.Drawing.Brushes.Black, 350, CuncurrentY);//nombre
                    }

                    // Column 6 equal to "Y" selects a branch that adds column 7 to TotalCTC but
                    // nothing to itbis. Both inner branches draw and add column 7 the same way,
                    // whatever the format.
                    if (dataGridView1.Rows[i].Cells[6].Value.ToString() == "Y")
                    {
                        format.Alignment = System.Drawing.StringAlignment.Far;
                        if(dataGridView1.Rows[i].Cells[3].Value.ToString() == "Detalle")
                        {

                            teh = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells[7].Value.ToString()), lil, AnhoMargen, format).Height;
                            rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells[7].Value.ToString()), lil, System.Drawing.Brushes.Black, rectanheader, format);

                            // float.Parse uses the current culture and throws on an empty or
                            // non-numeric cell. In this branch, no empty check comes first.
                            TotalCTC += float.Parse(dataGridView1.Rows[i].Cells[7].Value.ToString());
                        }
                        else
                        {
                            teh = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells[7].Value.ToString()), lil, AnhoMargen, format).Height;
                            rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells[7].Value.ToString()), lil, System.Drawing.Brushes.Black, rectanheader, format);

                            TotalCTC += float.Parse(dataGridView1.Rows[i].Cells[7].Value.ToString());
                        }
                        // In this branch the price is drawn after the amount. In the other branch
                        // it is drawn first.
                        e1.Graphics.DrawString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells["precio"].Value.ToString()), lil, System.Drawing.Brushes.Black, 600, CuncurrentY);//precio
                    }
                    else
                    {
                        // Rows not marked "Y" contribute both their amount and their ITBIS.
                        e1.Graphics.DrawString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells["precio"].Value.ToString()), lil, System.Drawing.Brushes.Black, 600, CuncurrentY);//precio
                        format.Alignment = System.Drawing.StringAlignment.Far;
                        teh = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells[7].Value.ToString()), lil, AnhoMargen, format).Height;
                        rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
                        e1.Graphics.DrawString(FuncionesPropias.PonerComa(dataGridView1.Rows[i].Cells[7].Value.ToString()), lil, System.Drawing.Brushes.Black, rectanheader, format);


                        // An empty amount is skipped for TotalCTC, but the ITBIS cell on the next
                        // statement is parsed unguarded.
                        if (dataGridView1.Rows[i].Cells[7].Value.ToString() != "")
                        {
                            TotalCTC += float.Parse(dataGridView1.Rows[i].Cells[7].Value.ToString());
                        }
                        // Example: an amount of 118 with an ITBIS of 18 adds 118 to TotalCTC and
                        // 18 to itbis, giving a subtotal of 100.
                        itbis += float.Parse(dataGridView1.Rows[i].Cells["ITBIS"].Value.ToString());
                    }

                    CuncurrentY += 20;

                    // After each row, the page continues while the cursor is below 1100. Past that
                    // point, the remaining rows move to a new page.
                    if (CuncurrentY < 1100)
                    {
                        e1.HasMorePages = false;
                    }
                    else
                    {
                        CuncurrentY = 30;

                        // Saves the next row to draw. The totals fields are not touched, so the
                        // sums continue on the next page.
                        IniciarDesde = i + 1;

                        // Continuation pages omit the company and customer header.
                        SaltarTitulo = true;

                        e1.HasMorePages = true;
                        return;
                    }

                }
            }
            // After the last row, the totals block needs about 160 more units. If the cursor is at
            // 1026 or more, the totals move alone to a fresh page. On that page both skip flags
            // are set, so it draws only the totals starting near the top.
            if (CuncurrentY < 1026)
            {
                e1.HasMorePages = false;
            }
            else
            {
                CuncurrentY = 30;

                // Prevents the rows from being drawn again on the totals-only page, since
                // IniciarDesde already points past the last row.
                SaltarArticulos = true;
                SaltarTitulo = true;

                e1.HasMorePages = true;
                return;
            }

            /////////////////////////////////
            CuncurrentY += 30;
            e1.Graphics.DrawString("_____________________________________________________________________________________________________________________________________", lil, System.Drawing.Brushes.Black, 0, CuncurrentY);
            
            CuncurrentY += 20;
            // The shared format is still right-aligned here, so all three total lines end at x =
            // 810. On a totals-only page its alignment is still Center, because no Far assignment
            // runs on that page.
            teh = e1.Graphics.MeasureString("ITBIS-----> " + FuncionesPropias.PonerComa(itbis.ToString()), lil, AnhoMargen, format).Height;
            rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
            e1.Graphics.DrawString("ITBIS-----> " + FuncionesPropias.PonerComa(itbis.ToString()), lil, System.Drawing.Brushes.Black, rectanheader, format);
            
            CuncurrentY += 20;
            // The subtotal is derived as TotalCTC minus itbis, with the accumulated float values
            // converted to text before formatting.
            teh = e1.Graphics.MeasureString("Sub Total-----> " + FuncionesPropias.PonerComa((TotalCTC - itbis).ToString()), lil, AnhoMargen, format).Height;
            rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
            e1.Graphics.DrawString("Sub Total-----> " + FuncionesPropias.PonerComa((TotalCTC - itbis).ToString()), lil, System.Drawing.Brushes.Black, rectanheader, format);



            CuncurrentY += 20;
            // The net amount is the full accumulated TotalCTC, which already includes ITBIS.
            teh = e1.Graphics.MeasureString("Neto a Pagar-----> " + FuncionesPropias.PonerComa(TotalCTC.ToString()), lil, AnhoMargen, format).Height;
            rectanheader = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, teh); ;
            e1.Graphics.DrawString("Neto a Pagar-----> " + FuncionesPropias.PonerComa(TotalCTC.ToString()), lil, System.Drawing.Brushes.Black, rectanheader, format);

            CuncurrentY += 20;
            CuncurrentY += 50;
            // x is incremented after the final page is drawn. Nothing in this class reads it.
            e1.Graphics.DrawString("Atendido por :" + FuncionesPropias.USUARIO, lil, System.Drawing.Brushes.Black, 20, CuncurrentY);
            x++;
        }

        /// <summary>
        /// Draws the whole receipt on one page. HasMorePages is never set, so the job ends after
        /// this call, and the page height set in imprimir must hold every row. Totals are locals,
        /// so each call starts from zero without needing BeginPrint.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e1)
        {
            // This local hides the itbis field, so receipt totals never mix with full-format
            // totals.
            float itbis = 0;
            float monto = 0;

            CuncurrentY = 10;
            x = 0;

            System.Drawing.Font s = new System.Drawing.Font("Times New Roman", 11);
            System.Drawing.Font a = new System.Drawing.Font("Times New Roman", 11);
            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();

            format.Alignment = System.Drawing.StringAlignment.Center;

            // The layout width matches the receipt paper width set in imprimir, and rectangles
            // start at x = 0.
            int AnhoMargen = FuncionesPropias.margen;
            float temporalX = 0;


            // The company data is read the same way as in the full format. An empty datosempresa
            // table throws on Rows[0].
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter adan = new MySqlDataAdapter(" SELECT * FROM datosempresa", connection);
            DataSet ds = new DataSet();
            adan.Fill(ds);

            MySqlDataAdapter adan1 = new MySqlDataAdapter(" SELECT NOW()", connection);
            DataSet ds1 = new DataSet();
            adan1.Fill(ds1);

            // Joins each detail row to its quotation and filters on IDCotizacion. The value is
            // bound as a parameter rather than concatenated into the SQL.
            MySqlDataAdapter adan2 = new MySqlDataAdapter(" SELECT TipoCliente from cotizacion,detallecotizacion  where detallecotizacion.IDCotizacion=cotizacion.ID AND cotizacion.ID = @IDCotizacion", connection);
            adan2.SelectCommand.Parameters.AddWithValue("@IDCotizacion", IDCotizacion);
            DataSet ds3 = new DataSet();
            adan2.Fill(ds3);



            // The receipt prints the RNC line before the telephone line, the reverse of the full
            // format.
            string Dato1 = ds.Tables[0].Rows[0][0].ToString();
            string Dato2 = ds.Tables[0].Rows[0][1].ToString();

            string Dato3 = "Tel: " + ds.Tables[0].Rows[0][2].ToString();
            string Dato4 = "RCN: " + ds.Tables[0].Rows[0][3].ToString();

            string RRR = ds1.Tables[0].Rows[0][0].ToString()??"";

            /////////////////////////////Datos de la factura

            CuncurrentY += 20;
            float alturatextoX = e1.Graphics.MeasureString(Dato1, s, AnhoMargen, format).Height;
            System.Drawing.RectangleF recX2 = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, alturatextoX);
            e1.Graphics.DrawString(Dato1, s, System.Drawing.Brushes.Black, recX2, format);

            CuncurrentY += 20;
            alturatextoX = e1.Graphics.MeasureString(Dato2, s, AnhoMargen, format).Height;
            recX2 = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, alturatextoX);
            e1.Graphics.DrawString(Dato2, s, System.Drawing.Brushes.Black, recX2, format);

            CuncurrentY += 25;

            format.Alignment = System.Drawing.StringAlignment.Center;
            alturatextoX = e1.Graphics.MeasureString(Dato4, a, AnhoMargen, format).Height;
            recX2 = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, alturatextoX);
            e1.Graphics.DrawString(Dato4, a, System.Drawing.Brushes.Black, recX2, format);


            CuncurrentY += 20;

            format.Alignment = System.Drawing.StringAlignment.Center;
            alturatextoX = e1.Graphics.MeasureString(Dato3, a, AnhoMargen, format).Height;
            recX2 = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, alturatextoX);
            e1.Graphics.DrawString(Dato3, a, System.Drawing.Brushes.Black, recX2, format);
            CuncurrentY += 20;


            // The receipt date comes from the local clock, unlike the full format's server date.
            e1.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm"), a, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;

            format.Alignment = System.Drawing.StringAlignment.Far;
            // Drawn at a point, so the Far alignment just set on format has no effect on this
            // line.
            e1.Graphics.DrawString("CTC-" + this.IDCotizacion, a, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;
            e1.Graphics.DrawString("COTIZACION", a, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;
            /////////////////////////////////
            e1.Graphics.DrawString("__________________________________________", a, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;
            // The receipt places code and telephone on one line, at x = 0 and x = 200.
            e1.Graphics.DrawString("Cod: " + this.labelCodigo.Text.Substring(8), a, System.Drawing.Brushes.Black, 0, CuncurrentY);
            e1.Graphics.DrawString("Tel: " + this.labelTelefono.Text.Substring(10), a, System.Drawing.Brushes.Black, 200, CuncurrentY);
            CuncurrentY += 20;
            // The length test uses only the name part, but the cut applies to the prefixed text. A
            // name of 18 or more characters prints as "Nomb: " plus its first 12 characters.
            if(this.labelNombre.Text.Substring(8).Length < 18)
            {
                e1.Graphics.DrawString("Nomb: " + this.labelNombre.Text.Substring(8), a, System.Drawing.Brushes.Black, 0, CuncurrentY);
            }
            else
            {
                e1.Graphics.DrawString(("Nomb: " + this.labelNombre.Text.Substring(8)).Substring(0, 18), a, System.Drawing.Brushes.Black, 0, CuncurrentY);
            }

            // The RNC, with its prefix, is capped at 30 characters at x = 200.
            if (("RNC: " + this.labelCedulaRNC.Text.Substring(8)).Length < 30)
            {
                e1.Graphics.DrawString("RNC: " + this.labelCedulaRNC.Text.Substring(8), a, System.Drawing.Brushes.Black, 200, CuncurrentY);
            }
            else
            {
                e1.Graphics.DrawString(("RNC: " + this.labelCedulaRNC.Text.Substring(8)).Substring(0, 30), a, System.Drawing.Brushes.Black, 200, CuncurrentY);
            }

            CuncurrentY += 20;
            // The address, with its prefix, is capped at 30 characters on its own line.
            if (("Dir: " + this.labelDireccion.Text.Substring(11)).Length < 30)
            {
                e1.Graphics.DrawString("Dir: " + this.labelDireccion.Text.Substring(11), a, System.Drawing.Brushes.Black, 0, CuncurrentY);
            }
            else
            {
                e1.Graphics.DrawString(("Dir: " + this.labelDireccion.Text.Substring(11)).Substring(0, 30), a, System.Drawing.Brushes.Black, 0, CuncurrentY);
            }

            /////////////////////////////
            /////////////////////////////
            CuncurrentY += 40;
            // The heading positions 0, 70 and 120 match the row columns below. The shared format
            // is Center here, so "Monto" is centred across the receipt width.
            e1.Graphics.DrawString("Cant", a, System.Drawing.Brushes.Black, 0, CuncurrentY);
            e1.Graphics.DrawString("Unid", a, System.Drawing.Brushes.Black, 70, CuncurrentY);
            e1.Graphics.DrawString("Producto", a, System.Drawing.Brushes.Black, 120, CuncurrentY);

            alturatextoX = e1.Graphics.MeasureString("Monto", a, AnhoMargen, format).Height;
            recX2 = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, alturatextoX);
            e1.Graphics.DrawString("Monto", a, System.Drawing.Brushes.Black, recX2, format);


            CuncurrentY += 20;
            e1.Graphics.DrawString("__________________________________________", a, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;
            // Each grid row takes two lines, 40 units in all. The first line holds quantity, unit
            // and product. The second holds price and amount.
            for (int i = 0;i < dataGridView1.Rows.Count ;i++)
            {
                e1.Graphics.DrawString(FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells[2].Value.ToString()), a, System.Drawing.Brushes.Black, 0, CuncurrentY);
                // The unit from column 3 is cut to its first 4 characters to fit between x = 70
                // and x = 120.
                if(dataGridView1.Rows[i].Cells[3].Value.ToString().Length > 4)
                {
                    e1.Graphics.DrawString(dataGridView1.Rows[i].Cells[3].Value.ToString().Substring(0,4), a, System.Drawing.Brushes.Black, 70, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(dataGridView1.Rows[i].Cells[3].Value.ToString(), a, System.Drawing.Brushes.Black, 70, CuncurrentY);
                }

                // Product names are cut to 22 characters.
                if (dataGridView1.Rows[i].Cells[1].Value.ToString().Length > 22)
                {
                    e1.Graphics.DrawString(dataGridView1.Rows[i].Cells[1].Value.ToString().Substring(0,22), a, System.Drawing.Brushes.Black, 120, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(dataGridView1.Rows[i].Cells[1].Value.ToString(), a, System.Drawing.Brushes.Black, 120, CuncurrentY);
                }

                // Moves to the second line of the row before price and amount are drawn.
                CuncurrentY += 20;
                // Both the "Y" and non-"Y" paths draw the same price and amount. They differ only
                // in which parts sit inside a try.
                if (dataGridView1.Rows[i].Cells[6].Value.ToString() == "Y")
                {
                    if(dataGridView1.Rows[i].Cells[3].Value.ToString() == "Detalle")
                    {
                        e1.Graphics.DrawString("Prec:" + FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells["precio"].Value.ToString()), a, System.Drawing.Brushes.Black, 70, CuncurrentY);

                        format.Alignment = System.Drawing.StringAlignment.Far;
                        alturatextoX = e1.Graphics.MeasureString(FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells[7].Value.ToString()), a, AnhoMargen, format).Height;
                        recX2 = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, alturatextoX);
                        e1.Graphics.DrawString(FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells[7].Value.ToString()), a, System.Drawing.Brushes.Black, recX2, format);

                    }
                    else
                    {
                        // A failure while formatting or drawing leaves this row's price and amount
                        // blank, and printing continues.
                        try
                        {
                            e1.Graphics.DrawString("Prec:" + FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells["precio"].Value.ToString()), a, System.Drawing.Brushes.Black, 70, CuncurrentY);

                            format.Alignment = System.Drawing.StringAlignment.Far;
                            alturatextoX = e1.Graphics.MeasureString(FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells[7].Value.ToString()), a, AnhoMargen, format).Height;
                            recX2 = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, alturatextoX);
                            e1.Graphics.DrawString(FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells[7].Value.ToString()), a, System.Drawing.Brushes.Black, recX2, format);
                        }
                        catch
                        {

                        }
                    }
                }
                else
                {
                    // Same silent handling as above, for rows not marked "Y".
                    try
                    {
                        e1.Graphics.DrawString("Prec:" + FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells["precio"].Value.ToString()), a, System.Drawing.Brushes.Black, 70, CuncurrentY);

                        format.Alignment = System.Drawing.StringAlignment.Far;
                        alturatextoX = e1.Graphics.MeasureString(FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells[7].Value.ToString()), a, AnhoMargen, format).Height;
                        recX2 = new System.Drawing.RectangleF(temporalX, CuncurrentY, AnhoMargen, alturatextoX);
                        e1.Graphics.DrawString(FuncionesPropias.PonerComaTextBox(dataGridView1.Rows[i].Cells[7].Value.ToString()), a, System.Drawing.Brushes.Black, recX2, format);
                    }
                    catch
                    {

                    }
                }


                // These parses sit outside any try. An empty or non-numeric amount or ITBIS cell
                // throws here even when drawing succeeded. Unlike the full format, ITBIS is summed
                // for every row, including "Y" rows.
                monto += float.Parse(dataGridView1.Rows[i].Cells[7].Value.ToString());
                itbis += float.Parse(dataGridView1.Rows[i].Cells["ITBIS"].Value.ToString());

                CuncurrentY += 20;
            }
            // The separator of "=" characters is drawn at a fixed x = 0 and is not measured
            // against the receipt width.
            CuncurrentY += 20;
            e1.Graphics.DrawString("=======================================", a, System.Drawing.Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;

            format.Alignment = System.Drawing.StringAlignment.Far;

            // Example: a monto of 236 with an itbis of 36 prints a taxable sale of 200.
            string aux = "Venta Gravada-- > " + FuncionesPropias.PonerComa((monto - itbis).ToString()); 
            alturatextoX = e1.Graphics.MeasureString(aux, a, AnhoMargen, format).Height;
            // With Far alignment and x = -150, the total lines end 150 units left of the receipt's
            // right edge (AnhoMargen).
            recX2 = new System.Drawing.RectangleF(-150, CuncurrentY, AnhoMargen, alturatextoX);
            e1.Graphics.DrawString(aux, a, System.Drawing.Brushes.Black, recX2, format);
            CuncurrentY += 20;


            format.Alignment = System.Drawing.StringAlignment.Far;
            alturatextoX = e1.Graphics.MeasureString("ITBIS ---> " + FuncionesPropias.PonerComa(itbis.ToString()), a, AnhoMargen, format).Height;
            recX2 = new System.Drawing.RectangleF(-150, CuncurrentY, AnhoMargen, alturatextoX);
            e1.Graphics.DrawString("ITBIS ---> " + FuncionesPropias.PonerComa(itbis.ToString()), a, System.Drawing.Brushes.Black, recX2, format);
            CuncurrentY += 20;

            format.Alignment = System.Drawing.StringAlignment.Far;
            // The net amount is the summed column 7, which includes ITBIS.
            alturatextoX = e1.Graphics.MeasureString("Neto a Pagar ---> " + FuncionesPropias.PonerComa(monto.ToString()), a, AnhoMargen, format).Height;
            recX2 = new System.Drawing.RectangleF(-150, CuncurrentY, AnhoMargen, alturatextoX);
            e1.Graphics.DrawString("Neto a Pagar ---> " + FuncionesPropias.PonerComa(monto.ToString()), a, System.Drawing.Brushes.Black, recX2, format);

            // Leaves a 50-unit gap before the attendant line, which shows the logged-in user from
            // FuncionesPropias.USUARIO.
            CuncurrentY += 50;
            e1.Graphics.DrawString("Atendido por :" + FuncionesPropias.USUARIO, a, System.Drawing.Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 175;
            // Draws a single dot 175 units below the attendant line, so drawn content reaches that
            // far down the page.
            e1.Graphics.DrawString(".", a, System.Drawing.Brushes.Black, 0, CuncurrentY);
        }

        private void DetalleCTC_Load(object sender, EventArgs e)
        {

        }

        private void panelArriba_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Releases designer components when the form is disposed with disposing true, then lets
        /// the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DetalleCTC));
            this.panelArriba = new Panel();
            this.checkBoxTipoImpresora = new CheckBox();
            this.buttonReimprimir = new Button();
            this.labelCedulaRNC = new Label();
            this.labelCodigo = new Label();
            this.labelTelefono = new Label();
            this.labelDireccion = new Label();
            this.labelNombre = new Label();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.textBoxTotal = new TextBox();
            this.textBoxVuelta = new TextBox();
            this.buttonCobrar = new Button();
            this.textBoxEfectivo = new TextBox();
            this.labelEfectivo = new Label();
            this.labelVuelta = new Label();
            this.dataGridView1 = new DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.panelArriba.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelArriba
            // 
            this.panelArriba.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelArriba.Controls.Add(this.checkBoxTipoImpresora);
            this.panelArriba.Controls.Add(this.buttonReimprimir);
            this.panelArriba.Controls.Add(this.labelCedulaRNC);
            this.panelArriba.Controls.Add(this.labelCodigo);
            this.panelArriba.Controls.Add(this.labelTelefono);
            this.panelArriba.Controls.Add(this.labelDireccion);
            this.panelArriba.Controls.Add(this.labelNombre);
            this.panelArriba.Controls.Add(this.label1);
            this.panelArriba.Dock = DockStyle.Top;
            this.panelArriba.Location = new Point(0, 0);
            this.panelArriba.Name = "panelArriba";
            this.panelArriba.Size = new System.Drawing.Size(888, 121);
            this.panelArriba.TabIndex = 1;
            this.panelArriba.Paint += new PaintEventHandler(this.panelArriba_Paint);
            // 
            // checkBoxTipoImpresora
            // 
            this.checkBoxTipoImpresora.AutoSize = true;
            this.checkBoxTipoImpresora.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.checkBoxTipoImpresora.ForeColor = Color.White;
            this.checkBoxTipoImpresora.Location = new Point(569, 7);
            this.checkBoxTipoImpresora.Name = "checkBoxTipoImpresora";
            this.checkBoxTipoImpresora.Size = new System.Drawing.Size(172, 29);
            this.checkBoxTipoImpresora.TabIndex = 81;
            this.checkBoxTipoImpresora.Text = "Imp. Matricial";
            this.checkBoxTipoImpresora.UseVisualStyleBackColor = true;
            // 
            // buttonReimprimir
            // 
            this.buttonReimprimir.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonReimprimir.BackColor = Color.White;
            this.buttonReimprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReimprimir.Location = new Point(755, 7);
            this.buttonReimprimir.Name = "buttonReimprimir";
            this.buttonReimprimir.Size = new System.Drawing.Size(121, 35);
            this.buttonReimprimir.TabIndex = 6;
            this.buttonReimprimir.Text = "Reimprimir";
            this.buttonReimprimir.UseVisualStyleBackColor = false;
            this.buttonReimprimir.Visible = false;
            this.buttonReimprimir.Click += new EventHandler(this.buttonReimprimir_Click);
            // 
            // labelCedulaRNC
            // 
            this.labelCedulaRNC.AutoSize = true;
            this.labelCedulaRNC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCedulaRNC.ForeColor = Color.White;
            this.labelCedulaRNC.Location = new Point(496, 52);
            this.labelCedulaRNC.Name = "labelCedulaRNC";
            this.labelCedulaRNC.Size = new System.Drawing.Size(155, 24);
            this.labelCedulaRNC.TabIndex = 5;
            this.labelCedulaRNC.Text = "Cedula o RNC :";
            // 
            // labelCodigo
            // 
            this.labelCodigo.AutoSize = true;
            this.labelCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCodigo.ForeColor = Color.White;
            this.labelCodigo.Location = new Point(12, 52);
            this.labelCodigo.Name = "labelCodigo";
            this.labelCodigo.Size = new System.Drawing.Size(89, 24);
            this.labelCodigo.TabIndex = 5;
            this.labelCodigo.Text = "Codigo :";
            // 
            // labelTelefono
            // 
            this.labelTelefono.AutoSize = true;
            this.labelTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTelefono.ForeColor = Color.White;
            this.labelTelefono.Location = new Point(305, 85);
            this.labelTelefono.Name = "labelTelefono";
            this.labelTelefono.Size = new System.Drawing.Size(105, 24);
            this.labelTelefono.TabIndex = 5;
            this.labelTelefono.Text = "Telefono :";
            // 
            // labelDireccion
            // 
            this.labelDireccion.AutoSize = true;
            this.labelDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDireccion.ForeColor = Color.White;
            this.labelDireccion.Location = new Point(305, 52);
            this.labelDireccion.Name = "labelDireccion";
            this.labelDireccion.Size = new System.Drawing.Size(111, 24);
            this.labelDireccion.TabIndex = 5;
            this.labelDireccion.Text = "Direccion :";
            // 
            // labelNombre
            // 
            this.labelNombre.AutoSize = true;
            this.labelNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNombre.ForeColor = Color.White;
            this.labelNombre.Location = new Point(12, 85);
            this.labelNombre.Name = "labelNombre";
            this.labelNombre.Size = new System.Drawing.Size(97, 24);
            this.labelNombre.TabIndex = 5;
            this.labelNombre.Text = "Nombre :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 33);
            this.label1.TabIndex = 4;
            this.label1.Text = "Detalle de Factura";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.textBoxTotal);
            this.panel2.Controls.Add(this.textBoxVuelta);
            this.panel2.Controls.Add(this.buttonCobrar);
            this.panel2.Controls.Add(this.textBoxEfectivo);
            this.panel2.Controls.Add(this.labelEfectivo);
            this.panel2.Controls.Add(this.labelVuelta);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 340);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(888, 54);
            this.panel2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "Total:";
            // 
            // textBoxTotal
            // 
            this.textBoxTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold);
            this.textBoxTotal.Location = new Point(57, 8);
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.Size = new System.Drawing.Size(119, 27);
            this.textBoxTotal.TabIndex = 8;
            // 
            // textBoxVuelta
            // 
            this.textBoxVuelta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVuelta.ForeColor = Color.Green;
            this.textBoxVuelta.Location = new Point(458, 8);
            this.textBoxVuelta.Name = "textBoxVuelta";
            this.textBoxVuelta.ReadOnly = true;
            this.textBoxVuelta.Size = new System.Drawing.Size(119, 27);
            this.textBoxVuelta.TabIndex = 5;
            this.textBoxVuelta.Visible = false;
            // 
            // buttonCobrar
            // 
            this.buttonCobrar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonCobrar.BackColor = Color.White;
            this.buttonCobrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCobrar.Location = new Point(637, 8);
            this.buttonCobrar.Name = "buttonCobrar";
            this.buttonCobrar.Size = new System.Drawing.Size(104, 28);
            this.buttonCobrar.TabIndex = 7;
            this.buttonCobrar.Text = "Cobrar";
            this.buttonCobrar.UseVisualStyleBackColor = false;
            this.buttonCobrar.Visible = false;
            // 
            // textBoxEfectivo
            // 
            this.textBoxEfectivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEfectivo.Location = new Point(265, 8);
            this.textBoxEfectivo.Name = "textBoxEfectivo";
            this.textBoxEfectivo.Size = new System.Drawing.Size(119, 27);
            this.textBoxEfectivo.TabIndex = 5;
            this.textBoxEfectivo.Text = "0";
            this.textBoxEfectivo.Visible = false;
            // 
            // labelEfectivo
            // 
            this.labelEfectivo.AutoSize = true;
            this.labelEfectivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEfectivo.ForeColor = Color.White;
            this.labelEfectivo.Location = new Point(182, 8);
            this.labelEfectivo.Name = "labelEfectivo";
            this.labelEfectivo.Size = new System.Drawing.Size(77, 20);
            this.labelEfectivo.TabIndex = 4;
            this.labelEfectivo.Text = "Efectivo";
            // 
            // labelVuelta
            // 
            this.labelVuelta.AutoSize = true;
            this.labelVuelta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVuelta.ForeColor = Color.White;
            this.labelVuelta.Location = new Point(390, 8);
            this.labelVuelta.Name = "labelVuelta";
            this.labelVuelta.Size = new System.Drawing.Size(62, 20);
            this.labelVuelta.TabIndex = 4;
            this.labelVuelta.Text = "Vuelta";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 121);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(888, 219);
            this.dataGridView1.TabIndex = 4;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDocument2
            // 
            this.printDocument2.PrintPage += new PrintPageEventHandler(this.printDocument2_PrintPage);
            // 
            // DetalleCTC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 394);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelArriba);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "DetalleCTC";
            this.Text = "DetalleCTC";
            this.Load += new EventHandler(this.DetalleCTC_Load);
            this.panelArriba.ResumeLayout(false);
            this.panelArriba.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
