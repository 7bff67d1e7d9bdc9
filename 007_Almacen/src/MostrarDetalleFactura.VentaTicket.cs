/*
 * Draws a point-of-sale ticket for one invoice or pre-sale when a print document asks for a page.
 * Each page request reads the company record, the document header, its item lines and the
 * attending employee from MySQL. The items and employee queries depend on the IDFactura field. The
 * preventa field switches every document query from the factura tables to the preventa tables. The
 * facturaOnline field swaps the company header for static values, and an empty or filled NCF
 * column switches between a plain and a fiscal layout. Every row is placed at the CuncurrentY
 * field, a vertical cursor that only ever moves down as the ticket is laid out.
 */
using MySqlConnector;

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Almacen
{
    public partial class MostrarDetalleFactura : Form
    {

        /// <summary>
        /// Runs four queries through one connection and draws the whole ticket on a single page,
        /// since HasMorePages is never set and so stays false. CuncurrentY is only incremented here
        /// and never reset, so the ticket starts at whatever value the field holds when printing
        /// begins. Every Rows[0] read requires the company, header and employee queries to return
        /// at least one row; otherwise an IndexOutOfRangeException escapes from the print event.
        /// </summary>
        private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {
            x = 0;
            Font printFont = new System.Drawing.Font("Times New Roman", 11);
            Font printFont2 = new System.Drawing.Font("Times New Roman", 11);
            Brush myBrush = new SolidBrush(Color.Black);
            // This one StringFormat is shared by all rectangle-based DrawString calls, and its
            // Alignment is changed several times below. The overloads that take a plain x, y point
            // ignore it, so only text drawn into a RectangleF is centered or right-aligned.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            // Width of every layout rectangle, so Center and Far alignment are measured against it
            // rather than against the page bounds.
            int PaperWidth = FuncionesPropias.margen;

            // Stays 0 and serves as the left x of layout rectangles built from it, so those
            // rectangles span from the left margin to PaperWidth.
            float YPosition = 0;

            // Fill opens a closed connection and closes it again when done, so all four adapters
            // below share this connection without an explicit Open or Close.
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            // The CONVERT adds a date-only column, venciCompr, which the fiscal branch parses for
            // the sequence expiry line.
            MySqlDataAdapter SQLdts = new MySqlDataAdapter(" SELECT *, CONVERT(fechaVencimientoComprobante,date) as venciCompr FROM datosempresa ", conexion);
            DataSet Datasets = new DataSet();
            SQLdts.Fill(Datasets);



            // SELECT * over two tables returns the factura (or preventa) columns first and then
            // the usuarios columns. Later positional reads such as [5], [6], [13] or [18]
            // therefore depend on the exact column order of both tables.
            string consulta = "SELECT * FROM factura, usuarios where  factura.IDusuario = usuarios.id AND factura.IDFactura =" + IDFactura;
            if (preventa)
            {

                // Same header shape for a pre-sale, with an extra nombreVendedor column built from
                // the seller's first and last name, which the Preventa block prints.
                consulta = "SELECT *, (select concat(nombre , ' ',apellido )  from empleados where empleados.id = preventa.vendedor) as nombreVendedor FROM preventa, usuarios where  preventa.IDusuario = usuarios.id  AND preventa.IDFactura =" + IDFactura;
            }
            // Debug.WriteLine is conditional on the DEBUG symbol, so release builds do not log the
            // query.
            System.Diagnostics.Debug.WriteLine(consulta);
            MySqlDataAdapter SQLdts2 = new MySqlDataAdapter(consulta, conexion);
            DataSet Datasets2 = new DataSet();
            SQLdts2.Fill(Datasets2);
            

            // Columns 0 to 3 of the company row are read by position as name, address, phone and
            // RNC, so their order in datosempresa matters.
            String Nomb = Datasets.Tables[0].Rows[0][0].ToString();
            String direcc = Datasets.Tables[0].Rows[0][1].ToString();
            String telef = "Tel: " + Datasets.Tables[0].Rows[0][2].ToString();
            String RNC = "RNC: " + Datasets.Tables[0].Rows[0][3].ToString();
            String eslogan = Datasets.Tables[0].Rows[0]["eslogan"].ToString();

            // In online mode, the company header comes from static members of the form instead of
            // the datosempresa row. Those values must be set before printing.
            if (facturaOnline)
            {
                Nomb = MostrarDetalleFactura.Nombre;
                direcc = MostrarDetalleFactura.Direccion;
                telef = "Tel: " + MostrarDetalleFactura.Telefono;
                RNC = "RNC: " + MostrarDetalleFactura.RNC;
                eslogan = MostrarDetalleFactura.eslogan;
            }
            // DateTime.Parse uses the current culture. The "hh" format is 12-hour with no AM/PM
            // marker, so a sale at 15:30 prints as 03:30.
            string fecha = "Fecha " + DateTime.Parse(Datasets2.Tables[0].Rows[0]["FechaFactura"].ToString()).ToString("yyyy/MM/dd hh:mm");

            e1.Graphics.DrawString(".", printFont2, Brushes.Black, 0, CuncurrentY);
            // The first rectangle is sized for the company name at the starting cursor, before the
            // branch, so both layouts draw the name into the same centered box.
            float strSize2 = e1.Graphics.MeasureString(Nomb, printFont, PaperWidth, drawFormat).Height;
            RectangleF drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);

            // A non-empty NCF selects the fiscal layout. The same NCF test is repeated several
            // times below to add or skip fiscal-only lines.
            if (Datasets2.Tables[0].Rows[0]["NCF"].ToString() != "")//factura con valor fiscal
            {

                e1.Graphics.DrawString(Nomb, printFont, Brushes.Black, drawRect, drawFormat);
                CuncurrentY += 15;
                // A name longer than 19 characters is treated as wrapping to a second line. For
                // example, a 25-character name moves the cursor 30 instead of 15 before the
                // address.
                if (Nomb.Length > 19)
                {
                    CuncurrentY += 15;
                }
                // The address and slogan are measured with the same 9-point font used to draw
                // them, so the rectangle height matches the rendered text.
                strSize2 = e1.Graphics.MeasureString(direcc, new System.Drawing.Font("Times New Roman", 9), PaperWidth, drawFormat).Height;
                drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                e1.Graphics.DrawString(direcc, new System.Drawing.Font("Times New Roman", 9), Brushes.Black, drawRect, drawFormat);
                CuncurrentY += 15;

                if (eslogan.Length > 0)
                {
                    strSize2 = e1.Graphics.MeasureString(eslogan, new System.Drawing.Font("Times New Roman", 9), PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString(eslogan, new System.Drawing.Font("Times New Roman", 9), Brushes.Black, drawRect, drawFormat);
                    CuncurrentY += 15;
                }


                drawFormat.Alignment = StringAlignment.Center;
                strSize2 = e1.Graphics.MeasureString(RNC, printFont2, PaperWidth, drawFormat).Height;
                drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                e1.Graphics.DrawString(RNC, printFont2, Brushes.Black, drawRect, drawFormat);
                CuncurrentY += 15;


                strSize2 = e1.Graphics.MeasureString(telef, printFont2, PaperWidth, drawFormat).Height;
                drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                e1.Graphics.DrawString(telef, printFont2, Brushes.Black, drawRect, drawFormat);

                drawFormat.Alignment = StringAlignment.Near;

                // Leaves a 25-unit gap below the phone line before the date.
                CuncurrentY += 25;

            }
            else
            {
                // Inside this branch NCF is always empty, so only the mostrarInforacion flag
                // decides whether the company header prints. The flag is compared as lower-cased
                // text, so "True" and "TRUE" both pass.
                if ((Datasets.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true") || Datasets2.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    e1.Graphics.DrawString(Nomb, printFont, Brushes.Black, drawRect, drawFormat);
                    CuncurrentY += 15;
                    // Unlike the fiscal header, the plain header moves 30 below the name, and it
                    // prints no RNC line.
                    CuncurrentY += 15;

                    if (Nomb.Length > 19)
                    {
                        CuncurrentY += 15;
                    }

                    strSize2 = e1.Graphics.MeasureString(direcc, new System.Drawing.Font("Times New Roman", 9), PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString(direcc, new System.Drawing.Font("Times New Roman", 9), Brushes.Black, drawRect, drawFormat);
                    CuncurrentY += 15;
                    if (eslogan.Length > 0)
                    {
                        strSize2 = e1.Graphics.MeasureString(eslogan, new System.Drawing.Font("Times New Roman", 9), PaperWidth, drawFormat).Height;
                        drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                        e1.Graphics.DrawString(eslogan, new System.Drawing.Font("Times New Roman", 9), Brushes.Black, drawRect, drawFormat);
                        CuncurrentY += 15;
                    }


                    drawFormat.Alignment = StringAlignment.Center;

                    strSize2 = e1.Graphics.MeasureString(telef, printFont2, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString(telef, printFont2, Brushes.Black, drawRect, drawFormat);
                    drawFormat.Alignment = StringAlignment.Near;

                }
                if (!preventa)
                {
                    CuncurrentY += 20;
                    strSize2 = e1.Graphics.MeasureString("Conduce", printFont, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString("Conduce", printFont, Brushes.Black, drawRect, drawFormat);

                }
                else
                {
                    // The pre-sale label and seller line are drawn right-aligned against
                    // PaperWidth.
                    drawFormat.Alignment = StringAlignment.Far;
                    CuncurrentY += 20;
                    strSize2 = e1.Graphics.MeasureString("Preventa", printFont, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);


                    e1.Graphics.DrawString("Preventa", printFont, Brushes.Black, drawRect, drawFormat);


                    strSize2 = e1.Graphics.MeasureString("Vendedor: " + Datasets2.Tables[0].Rows[0]["nombreVendedor"].ToString(), printFont, PaperWidth, drawFormat).Height;
                    // The += inside the constructor argument advances the cursor by 20 before the
                    // rectangle is built, so the seller sits one row below "Preventa".
                    drawRect = new RectangleF(YPosition, CuncurrentY += 20, PaperWidth, strSize2);
                    e1.Graphics.DrawString("Vendedor: " + Datasets2.Tables[0].Rows[0]["nombreVendedor"].ToString(), printFont, Brushes.Black, drawRect, drawFormat);


                }

                // Leaves a 50-unit gap under the plain header before the date.
                CuncurrentY += 50;
            }

            // The date is drawn at the left margin with the point overload, so drawFormat does not
            // affect it.
            e1.Graphics.DrawString(fecha, printFont2, Brushes.Black, 0, CuncurrentY);

            // Both layouts move 20 below the date. The plain layout moves here, and the fiscal
            // layout moves at the start of the next block before the expiry line.
            if (Datasets2.Tables[0].Rows[0]["NCF"].ToString() == "")
            {
                CuncurrentY += 20;
            }


            // From here on, rectangle-based text is right-aligned until the end of the method.
            drawFormat.Alignment = StringAlignment.Far;

            if (Datasets2.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                CuncurrentY += 20;
                // The online mode takes the expiry from the fechaVencimientoComprobante field.
                // Otherwise it parses the venciCompr column from the company query, again with the
                // current culture.
                if (facturaOnline)
                {
                    e1.Graphics.DrawString("Vencimiento de Secuencia :" + fechaVencimientoComprobante.ToString("yyyy/MM/dd"), printFont2, Brushes.Black, 0, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString("Vencimiento de Secuencia :" + DateTime.Parse(Datasets.Tables[0].Rows[0]["venciCompr"].ToString()).ToString("yyyy/MM/dd"), printFont2, Brushes.Black, 0, CuncurrentY);
                }
                // Column 6 of the header is read by position and compared as exact text to choose
                // the invoice category labels.
                if (Datasets2.Tables[0].Rows[0][6].ToString() == "CONSUMIDOR FINAL")
                {
                    CuncurrentY += 20;
                    e1.Graphics.DrawString("FACTURA DE CONSUMO", printFont2, Brushes.Black, 0, CuncurrentY);

                }


            }
            drawFormat.Alignment = StringAlignment.Far;

            if (Datasets2.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                CuncurrentY += 20;

                // The NCF number is printed from positional column 13, while the tests around it
                // use the named NCF column.
                e1.Graphics.DrawString("NCF: " + Datasets2.Tables[0].Rows[0][13].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);

                CuncurrentY += 20;

            }
            // Joins header columns 11 and 0 with a hyphen to form the document number line; this
            // line prints for every document type.
            e1.Graphics.DrawString(Datasets2.Tables[0].Rows[0][11].ToString() + "-" + Datasets2.Tables[0].Rows[0][0].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;



            if (Datasets2.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                // Only the exact value "Contado" in column 5 selects the cash labels; any other
                // value falls through to the credit labels.
                if (Datasets2.Tables[0].Rows[0][5].ToString() == "Contado")
                {

                    if (Datasets2.Tables[0].Rows[0][6].ToString() == "FACTURA CON VALOR FISCAL")
                    {
                        strSize2 = e1.Graphics.MeasureString("FACTURA DE CREDITO FISCAL", printFont2, PaperWidth, drawFormat).Height;
                        // The right-aligned rectangle starts at -20, so its right edge sits 20
                        // units short of PaperWidth. For example, with a PaperWidth of 280, the
                        // label ends at x 260.
                        drawRect = new RectangleF(-20, CuncurrentY, PaperWidth, strSize2);
                        e1.Graphics.DrawString("FACTURA DE CREDITO FISCAL", printFont2, Brushes.Black, drawRect, drawFormat);
                        CuncurrentY += 20;
                    }

                    if (Datasets2.Tables[0].Rows[0][6].ToString() == "FACTURA CON REGIMEN ESPECIAL")
                    {
                        // These labels use fixed left x positions (80 or 100) instead of
                        // alignment, so their placement does not change with PaperWidth.
                        e1.Graphics.DrawString("V. CONTADO CON REGIMEN ESPECIAL", printFont2, Brushes.Black, 80, CuncurrentY);
                        CuncurrentY += 20;
                    }
                    if (Datasets2.Tables[0].Rows[0][6].ToString() == "EMPRESAS GUBERNAMENTALES")
                    {
                        e1.Graphics.DrawString("V. CONTADO EMPRESA GUBERNAMENTALESL", printFont2, Brushes.Black, 80, CuncurrentY);
                    }
                    if (Datasets2.Tables[0].Rows[0][6].ToString() == "EXPORTACIONES")
                    {
                        strSize2 = e1.Graphics.MeasureString("FACTURA DE EXPORTACIONES", printFont2, PaperWidth, drawFormat).Height;
                        drawRect = new RectangleF(-20, CuncurrentY, PaperWidth, strSize2);
                        e1.Graphics.DrawString("FACTURA DE EXPORTACIONES", printFont2, Brushes.Black, drawRect, drawFormat);
                        CuncurrentY += 20;
                    }

                }
                else
                {

                    if (Datasets2.Tables[0].Rows[0][6].ToString() == "FACTURA CON VALOR FISCAL")
                    {
                        e1.Graphics.DrawString("V. CREDITO CON VALOR FISCAL", printFont2, Brushes.Black, 100, CuncurrentY);
                        CuncurrentY += 20;
                    }
                    if (Datasets2.Tables[0].Rows[0][6].ToString() == "FACTURA CON REGIMEN ESPECIAL")
                    {
                        e1.Graphics.DrawString("V. CREDITO CON REGIMEN ESPECIAL", printFont2, Brushes.Black, 80, CuncurrentY);
                        CuncurrentY += 20;
                    }
                    if (Datasets2.Tables[0].Rows[0][6].ToString() == "EMPRESAS GUBERNAMENTALES")
                    {
                        e1.Graphics.DrawString("V. CREDITO EMPRESA GUBERNAMENTALES", printFont2, Brushes.Black, 80, CuncurrentY);
                        CuncurrentY += 20;
                    }
                    if (Datasets2.Tables[0].Rows[0][6].ToString() == "EXPORTACIONES")
                    {
                        e1.Graphics.DrawString("FACTURA DE EXPORTACIONES A CREDITO", printFont2, Brushes.Black, 0, CuncurrentY);
                        CuncurrentY += 20;
                    }

                }
            }


            // This test is independent of the fiscal labels above and ignores case. A fiscal
            // credit sale can therefore show both its category label and "VENTA A CREDITO".
            if (Datasets2.Tables[0].Rows[0]["TipoFactura"].ToString().ToLower() == "credito")
            {
                e1.Graphics.DrawString("VENTA A CREDITO", printFont2, Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;
            }


            // Only the exact text "Cancelado" triggers the large red stamp, which reserves 40
            // units for the 30-point font.
            if (Datasets2.Tables[0].Rows[0]["Estado"].ToString() == "Cancelado")
            {
                e1.Graphics.DrawString("Cancelado ", new Font("Times New Roman", 30), Brushes.Red, 50, CuncurrentY);
                CuncurrentY += 40;


            }

            e1.Graphics.DrawString("-----------------------------------------------------------------------------------", printFont2, Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;
            // When positional column 18 is "N", client data comes from the joined usuarios row by
            // name. Any other value uses the header's own client columns (19 to 21 and
            // TelefonoCliente) and prints code 0.
            if (Datasets2.Tables[0].Rows[0][18].ToString() == "N")
            {
                e1.Graphics.DrawString("Cod: " + Datasets2.Tables[0].Rows[0]["id"].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);

                strSize2 = e1.Graphics.MeasureString("Tel: " + Datasets2.Tables[0].Rows[0]["Telefono"].ToString(), printFont2, PaperWidth, drawFormat).Height;
                // The rectangle at -50 puts the right edge of the phone text 50 units inside
                // PaperWidth. For example, a width of 280 ends it at x 230.
                drawRect = new RectangleF(-50, CuncurrentY, PaperWidth, strSize2);
                e1.Graphics.DrawString("Tel: " + Datasets2.Tables[0].Rows[0]["Telefono"].ToString(), printFont2, Brushes.Black, drawRect, drawFormat);


                CuncurrentY += 20;

                if (Datasets2.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    strSize2 = e1.Graphics.MeasureString("RNC: " + Datasets2.Tables[0].Rows[0]["Cedula"].ToString(), printFont2, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(-50, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString("RNC: " + Datasets2.Tables[0].Rows[0]["Cedula"].ToString(), printFont2, Brushes.Black, drawRect, drawFormat);
                }
                CuncurrentY += 20;


                // A name under 25 characters prints whole. A longer one is cut from the prefixed
                // string to 13 characters, which is "Nomb: " (6) plus the first 7 characters of
                // the name.
                if (Datasets2.Tables[0].Rows[0]["Nombre"].ToString().Length < 25)
                {
                    e1.Graphics.DrawString("Nomb: " + Datasets2.Tables[0].Rows[0]["Nombre"].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);

                }
                else
                {
                    e1.Graphics.DrawString(("Nomb: " + Datasets2.Tables[0].Rows[0]["Nombre"].ToString()).Substring(0, 13),
                                       printFont2, Brushes.Black, 0, CuncurrentY);

                }
                CuncurrentY += 20;
                // The length test includes the 5-character "Dir: " prefix, so at most 20 address
                // characters fit. For example, a 40-character address prints as "Dir: " plus its
                // first 20 characters.
                if (("Dir: " + Datasets2.Tables[0].Rows[0]["Direccion"].ToString()).Length < 25)
                {
                    e1.Graphics.DrawString("Dir: " + Datasets2.Tables[0].Rows[0]["Direccion"].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(("Dir: " + Datasets2.Tables[0].Rows[0]["Direccion"].ToString()).Substring(0, 25),
                     printFont2, Brushes.Black, 0, CuncurrentY);
                }
            }
            else
            {
                e1.Graphics.DrawString("Cod: 0", printFont2, Brushes.Black, 0, CuncurrentY);

                e1.Graphics.DrawString("Tel: " + Datasets2.Tables[0].Rows[0]["TelefonoCliente"].ToString(), printFont2, Brushes.Black, 200, CuncurrentY);


                CuncurrentY += 20;

                // The cursor is not advanced between this RNC and the name below, so the RNC at x
                // 200 and the name at x 0 share one row.
                if (Datasets2.Tables[0].Rows[0]["NCF"].ToString() != "")//FACTURA CON VALOR FISCAL CONSUMIDOR FINAL
                {
                    e1.Graphics.DrawString("RNC: " + Datasets2.Tables[0].Rows[0][20].ToString(), printFont2, Brushes.Black, 200, CuncurrentY);
                }

                if (Datasets2.Tables[0].Rows[0][19].ToString().Length < 25)
                {
                    e1.Graphics.DrawString("Nomb: " + Datasets2.Tables[0].Rows[0][19].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);

                }
                else
                {
                    // Here Substring applies to the name alone, so a long name keeps 13 of its own
                    // characters after the prefix, unlike the 7 kept in the other branch.
                    e1.Graphics.DrawString("Nomb: " + Datasets2.Tables[0].Rows[0][19].ToString().Substring(0, 13),
                                       printFont2, Brushes.Black, 0, CuncurrentY);

                }
                CuncurrentY += 20;
                // This branch allows up to 30 characters of the prefixed address before cutting.
                if (("Dir: " + Datasets2.Tables[0].Rows[0][21].ToString()).Length < 30)
                {
                    e1.Graphics.DrawString("Dir: " + Datasets2.Tables[0].Rows[0]["DireccionCliente"].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(("Dir: " + Datasets2.Tables[0].Rows[0]["DireccionCliente"].ToString()).Substring(0, 30),
                     printFont2, Brushes.Black, 0, CuncurrentY);
                }
            }


            // Item column headers are placed at x 0, 70 and 120. "Monto" goes into a full-width
            // rectangle and, with drawFormat still Far, lands at the right edge.
            CuncurrentY += 20;
            e1.Graphics.DrawString("Cant", printFont2, Brushes.Black, 0, CuncurrentY);
            e1.Graphics.DrawString("Unid", printFont2, Brushes.Black, 70, CuncurrentY);
            e1.Graphics.DrawString("Producto", printFont2, Brushes.Black, 120, CuncurrentY);

            strSize2 = e1.Graphics.MeasureString("Monto", printFont2, PaperWidth, drawFormat).Height;
            drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
            e1.Graphics.DrawString("Monto", printFont2, Brushes.Black, drawRect, drawFormat);
            CuncurrentY += 20;
            e1.Graphics.DrawString("__________________________________________", printFont2, Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;



            // AHORA HACEMOS LA CONSULTA PARA TRAER LOS precios
            consulta = "SELECT * FROM detatalleventa, factura where  detatalleventa.IDFactura = factura.IDFactura AND factura.IDFactura =" + IDFactura;
            // Pre-sale lines come from detatalle_preventa joined to preventa, mirroring the
            // invoice query above.
            if (preventa)
            {
                consulta = "SELECT * FROM detatalle_preventa, preventa where  detatalle_preventa.IDFactura = preventa.IDFactura AND preventa.IDFactura =" + IDFactura;
            }


            // SELECT * puts the line-table columns first, so the positional reads [4], [6], [8],
            // [11] and [13] below index into the detail table's column order.
            MySqlDataAdapter SQLdts3 = new MySqlDataAdapter(consulta, conexion);
            DataSet Datasets3 = new DataSet();
            SQLdts3.Fill(Datasets3);

            // Each item takes two rows, or 40 units: quantity, unit and product on the first, and
            // price plus amount on the second. With no rows, the headers are followed directly by
            // the totals.
            for (int i = 0; i < Datasets3.Tables[0].Rows.Count; i++)
            {
                // An item whose ITBIS column reads exactly "0" is marked "E" at x 105, between the
                // unit and product columns. A value stored as "0.00" would not match.
                if (Datasets3.Tables[0].Rows[i]["ITBIS"].ToString() == "0")
                {
                    e1.Graphics.DrawString("E", printFont2, Brushes.Black, 105, CuncurrentY);
                }
                e1.Graphics.DrawString(Datasets3.Tables[0].Rows[i][4].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);

                // The unit is cut to 4 characters and the product name to 22, so long values
                // cannot run into the neighbouring columns.
                if (Datasets3.Tables[0].Rows[i][8].ToString().Length > 4)
                {
                    e1.Graphics.DrawString(Datasets3.Tables[0].Rows[i][8].ToString().Substring(0, 4), printFont2, Brushes.Black, 70, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(Datasets3.Tables[0].Rows[i][8].ToString(), printFont2, Brushes.Black, 70, CuncurrentY);
                }
                if (Datasets3.Tables[0].Rows[i][11].ToString().Length > 22)
                {
                    e1.Graphics.DrawString(Datasets3.Tables[0].Rows[i][11].ToString().Substring(0, 22), printFont2, Brushes.Black, 120, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(Datasets3.Tables[0].Rows[i][11].ToString(), printFont2, Brushes.Black, 120, CuncurrentY);
                }


                CuncurrentY += 20;
                // The second item row has the unit price at x 70 and the line amount right-aligned
                // at PaperWidth on the same y.
                e1.Graphics.DrawString("Prec:" + FuncionesPropias.PonerComa(Datasets3.Tables[0].Rows[i][13].ToString()), printFont2, Brushes.Black, 70, CuncurrentY);



                drawFormat.Alignment = StringAlignment.Far;

                strSize2 = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(Datasets3.Tables[0].Rows[i][6].ToString()), printFont2, PaperWidth, drawFormat).Height;
                drawRect = new RectangleF(YPosition, CuncurrentY, PaperWidth, strSize2);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(Datasets3.Tables[0].Rows[i][6].ToString()), printFont2, Brushes.Black, drawRect, drawFormat);



                CuncurrentY += 20;

            }

            CuncurrentY += 10;
            // Only invoices get totals; a pre-sale ends with a separator line and no amounts.
            if (!preventa)
            {
                // The breakdown of taxed sales, exempt sales, ITBIS and discount is skipped when
                // column 6, upper-cased, is "FACTURA". These rectangles start at -100, so the
                // amounts end 100 units short of PaperWidth.
                if (Datasets2.Tables[0].Rows[0][6].ToString() != "CONSUMIDOR FINALL" && Datasets2.Tables[0].Rows[0][6].ToString().ToUpper() != "FACTURA")
                {
                    e1.Graphics.DrawString("================================================", printFont2, Brushes.Black, 0, CuncurrentY);
                    CuncurrentY += 20;
                    strSize2 = e1.Graphics.MeasureString("Venta Gravada-- > " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][15].ToString()).ToString(), printFont2, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(-100, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString("Venta Gravada-- > " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][15].ToString()).ToString(), printFont2, Brushes.Black, drawRect, drawFormat);

                    CuncurrentY += 20;
                    strSize2 = e1.Graphics.MeasureString("Venta Exenta ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][16].ToString()), printFont2, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(-100, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString("Venta Exenta ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][16].ToString()), printFont2, Brushes.Black, drawRect, drawFormat);

                    CuncurrentY += 20;

                    // The "$" sign is removed from the ITBIS text before it goes to
                    // FuncionesPropias.PonerComa.
                    strSize2 = e1.Graphics.MeasureString("Itbis ----> "+FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][12].ToString().Replace("$","")), printFont2, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(-100, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString("Itbis ----> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][12].ToString().Replace("$", "")), printFont2, Brushes.Black, drawRect, drawFormat);

                    CuncurrentY += 20;
                    float ExentasPosibleCERO = float.Parse(Datasets2.Tables[0].Rows[0][16].ToString());

                    strSize2 = e1.Graphics.MeasureString("  Descuento ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][14].ToString()), printFont2, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(-100, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString("  Descuento ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][14].ToString()), printFont2, Brushes.Black, drawRect, drawFormat);


                    CuncurrentY += 20;




                }
                e1.Graphics.DrawString("================================================", printFont2, Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;



                // The net amount comes from positional header column 4 and always prints for an
                // invoice, whether or not the breakdown above was shown.
                strSize2 = e1.Graphics.MeasureString("Neto a Pagar ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][4].ToString()), printFont2, PaperWidth, drawFormat).Height;
                drawRect = new RectangleF(-100, CuncurrentY, PaperWidth, strSize2);
                e1.Graphics.DrawString("Neto a Pagar ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0][4].ToString()), printFont2, Brushes.Black, drawRect, drawFormat);

                // When the global esperarVuelta setting is on, the ticket also lists the cash
                // received and the change, from the efectivoRecibido and vuelta columns.
                if (ConfiguracionEmpresa.esperarVuelta)
                {
                    CuncurrentY += 20;

                    strSize2 = e1.Graphics.MeasureString("Recibido ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0]["efectivoRecibido"].ToString()), printFont2, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(-100, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString("Recibido ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0]["efectivoRecibido"].ToString()), printFont2, Brushes.Black, drawRect, drawFormat);
                    CuncurrentY += 20;

                    strSize2 = e1.Graphics.MeasureString("Cambio ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0]["vuelta"].ToString()), printFont2, PaperWidth, drawFormat).Height;
                    drawRect = new RectangleF(-100, CuncurrentY, PaperWidth, strSize2);
                    e1.Graphics.DrawString("Cambio ---> " + FuncionesPropias.PonerComa(Datasets2.Tables[0].Rows[0]["vuelta"].ToString()), printFont2, Brushes.Black, drawRect, drawFormat);
                }
            }
            else
            {
                e1.Graphics.DrawString("================================================", printFont2, Brushes.Black, 0, CuncurrentY);

            }



            // Leaves a 50-unit gap before the attending employee line.
            CuncurrentY += 50;

            // The employee is found through the document's IDEmpleado. If this query returns no
            // row, Rows[0] at the "Atendido por" line throws whenever that line is printed.
            string consulta3 = "Select  NombreUsuario from factura,empleados WHERE factura.IDEmpleado = empleados.id AND factura.IDFactura =" + IDFactura;

            if (preventa)
            {
                consulta3 = "Select  NombreUsuario from preventa,empleados WHERE preventa.IDEmpleado = empleados.id AND preventa.IDFactura =" + IDFactura;

            }
            SQLdts3 = new MySqlDataAdapter(consulta3, conexion);
            Datasets3 = new DataSet();
            SQLdts3.Fill(Datasets3);

            // Uses the same condition as the company header: the mostrarInforacion flag is set or
            // the document is fiscal.
            if ((Datasets.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true") || Datasets2.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                e1.Graphics.DrawString("Atendido por :" + Datasets3.Tables[0].Rows[0][0].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);
            }

            // The note is drawn at a point with no layout rectangle, so it is neither wrapped nor
            // truncated to the paper width.
            if (Datasets2.Tables[0].Rows[0]["nota"].ToString().Length > 0)
            {
                CuncurrentY += 20;
                e1.Graphics.DrawString("Nota: " + Datasets2.Tables[0].Rows[0]["nota"].ToString(), printFont2, Brushes.Black, 0, CuncurrentY);
            }

            // The dots are drawn 150 units below the last text, so the printed area extends past
            // the note before the page ends.
            CuncurrentY += 150;
            e1.Graphics.DrawString(".....", printFont2, Brushes.Black, 0, CuncurrentY);

        }

        private void printPreviewDialog1_Load(object sender, EventArgs e)
        {

        }
    }
}
