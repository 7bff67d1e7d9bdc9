/*
 * Renders a sales summary for the selected period to two outputs in one pass: most output is drawn
 * on the printer page through e1.Graphics and also placed in a PDF at cuadres/cuadre.pdf with
 * iTextSharp. The print handler loads the invoices matching IntervaloTiempo. For each one it loads
 * the invoice's LED line items and its cancelled payment receipts, and draws a block ending in
 * that invoice's total. One vertical cursor, the CuncurrentY field, positions both outputs, and
 * the fields x, z, IniciarDesde and the global totals carry state between iterations until they
 * are zeroed after the last invoice. The last invoice also draws the grand total line.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using MySqlConnector;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;



namespace Almacen
{
    public partial class Cuadre : Form

    {

        /// <summary>
        /// Handles one PrintPage event and, in the same pass, writes the whole report to PDF. Only
        /// the PDF is split into pages, through pdfDoc.NewPage, and the printer Graphics keeps
        /// drawing with the same CuncurrentY, so a PDF page break also moves the printed text back
        /// up to y 40. Positions start from whatever CuncurrentY holds when the event fires, and it
        /// is reset to 0 only at the end.
        /// </summary>
        private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {

            // Create a new PDF document
            Document pdfDoc = new Document();
            // FileMode.Create overwrites any earlier report. The relative path resolves against
            // the process working directory, and the cuadres folder must already exist, or the
            // FileStream constructor throws before anything is drawn.
            PdfWriter pdfWriter = PdfWriter.GetInstance(pdfDoc, new FileStream("cuadres/cuadre.pdf", FileMode.Create));
            // The document must be open before DirectContent is used and any text is placed. It
            // stays open until Close at the end of the method.
            pdfDoc.Open();

            // Text goes on the direct content layer at absolute coordinates, not as flowing
            // paragraphs, so all layout is manual. Every y comes from
            // PageSize.GetTop(CuncurrentY), which is the page top minus CuncurrentY points, so a
            // larger CuncurrentY moves text down, as on the printed page.
            PdfContentByte cb = pdfWriter.DirectContent;



            // Helvetica with CP1252 is one of the standard PDF fonts, and the false argument means
            // it is not embedded.
            var myFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);

            // A font must be set on cb before any text block. The size changes later to 12 for the
            // title, 9 for detail rows and 17 for the grand total, and each size holds until the
            // next SetFontAndSize call.
            cb.SetFontAndSize(myFont, 11);

          


            // Both flags start false on each print. saltarTodo is set only on the iteration for
            // the final invoice, after that invoice's block has been drawn.
            this.SaltarTitulo = false;
            this.saltarTodo = false;
            // The connection is never opened explicitly: each MySqlDataAdapter.Fill opens and
            // closes it as needed, so this one object serves all the queries below.
            MySqlConnection cnn = new MySqlConnection(ConexionDB.obtenerConexion());
            // Builds the invoice list from two branches. The first holds invoices of existing
            // customers (ClienteNuevo = 'n') with at least one item whose tipoArticulo is 'led',
            // labelled with the user's Nombre. The second holds invoices of new customers
            // (ClienteNuevo = 'Y'), labelled with NombreCliente. Both drop cancelled invoices, and
            // UNION removes the duplicate rows the item joins produce. IntervaloTiempo is appended
            // as raw SQL after the Codigo filter, so it must be empty or continue the WHERE
            // clause, for example with an AND condition. Positions read below: 0 Codigo, 1
            // FechaFactura, 2 name, 3 IDFactura.
            string consulta = "select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura, factura.IDusuario FROM factura, usuarios,detatalleventa,articulo   WHERE  detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID  AND articulo.tipoArticulo='led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado' union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, factura.IDusuario FROM factura, detatalleventa, articulo WHERE  factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura   where   factura.Codigo <>'' " +  this.IntervaloTiempo + "  ORDER BY factura.IDFactura DESC";

            MySqlDataAdapter cmd = new MySqlDataAdapter(consulta, cnn);

            DataSet ds = new DataSet();

            // Fill loads every matching invoice in one round trip. The while loop walks these rows
            // with the field x as its index, not a local counter.
            cmd.Fill(ds);
            
           

            // These fonts are for the printer side only; the PDF side uses myFont at whatever size
            // was last set on cb.
            Font drawFont = new Font("Times New Roman", 9);

            SolidBrush drawBrush = new SolidBrush(System.Drawing.Color.Black);



            // x is a field and is not reset here, so the loop resumes from its current value; it
            // is zeroed after the loop, so a normal run starts at the first invoice. When the
            // query returns no rows, the body never runs, nothing is drawn, and only the resets
            // and Close below execute.
            while (x < ds.Tables[0].Rows.Count)
            {
               

              
               

                // formatSombra is recreated as Center for each invoice, and later branches replace
                // it. The price cells and totals further down use whatever alignment the last
                // branch left.
                StringFormat formatSombra = new StringFormat();

                formatSombra.Alignment = StringAlignment.Center;



                // The printer layout box is 760 wide and starts at x 50, so Center and Far
                // alignments inside ClientRectSombra place text within the span from 50 to 810.
                // The height is measured per line before drawing.
                int ancho = 760;

                float posicionx = 50;

                float alto = 0.0F;

                RectangleF ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

               
                Font drawFont2 = new Font("Times New Roman", 14);

                // saltarTodo is false for every invoice block drawn here; it turns true only on
                // the last iteration, after that block is already drawn.
                if (this.saltarTodo == false)
                {

                    // The company header, the report title and the server date appear once, above
                    // the first invoice only.
                    if (this.x == 0)
                    {
                        StringFormat formatEmpresa = new StringFormat();
                        formatEmpresa = new StringFormat();
                        formatEmpresa.Alignment = StringAlignment.Center;
                        // Reads the company record from datosempresa and uses only its first row,
                        // by column position: 0 name, 1 address, 2 phone, 3 the RCN value. An
                        // empty table makes Rows[0] throw.
                        MySqlDataAdapter cmdEmpresa = new MySqlDataAdapter(" SELECT * FROM datosempresa", cnn);
                        DataSet dsEmpresa = new DataSet();

                        cmdEmpresa.Fill(dsEmpresa);

                        string empresa = dsEmpresa.Tables[0].Rows[0][0].ToString();
                        string direccion = dsEmpresa.Tables[0].Rows[0][1].ToString();
                        string telefono = "Tel: " + dsEmpresa.Tables[0].Rows[0][2].ToString();
                        string rcn = "RCN: " + dsEmpresa.Tables[0].Rows[0][3].ToString();

                        formatSombra = new StringFormat();

                        // Each header line advances CuncurrentY first and then draws at the new
                        // position: 20 units for the name and the address, 25 before the phone and
                        // 20 before the RCN.
                        CuncurrentY = CuncurrentY + 20;

                        alto = e1.Graphics.MeasureString(empresa, drawFont2, ancho, formatEmpresa).Height;

                        ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                        e1.Graphics.DrawString(empresa, drawFont2, System.Drawing.Brushes.Black, ClientRectSombra, formatEmpresa); // x, y, ancho, alto
                        cb.BeginText();
                        // The PDF x is the midpoint of the page width, so ALIGN_CENTER centres the
                        // line on the page, matching the Center StringFormat used for the printer.
                        cb.ShowTextAligned(Element.ALIGN_CENTER, empresa, (pdfDoc.PageSize.Left + pdfDoc.PageSize.Right) / 2, pdfDoc.PageSize.GetTop(Utilities.MillimetersToPoints(CuncurrentY)), 0);
                        cb.EndText();



                        CuncurrentY = CuncurrentY + 20;

                        alto = e1.Graphics.MeasureString(direccion, drawFont2, ancho, formatEmpresa).Height;

                        ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                        e1.Graphics.DrawString(direccion, drawFont2, System.Drawing.Brushes.Black, ClientRectSombra, formatEmpresa); // x, y, ancho, alto
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_CENTER, direccion, ( pdfDoc.PageSize.Left +  pdfDoc.PageSize.Right) / 2, pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();


                        CuncurrentY = CuncurrentY + 25;
                        alto = e1.Graphics.MeasureString(telefono, drawFont, ancho, formatEmpresa).Height;

                        ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                        e1.Graphics.DrawString(telefono, drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatEmpresa); // x, y, ancho, alto
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_CENTER, telefono, (pdfDoc.PageSize.Left + pdfDoc.PageSize.Right) / 2, pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();


                        CuncurrentY = CuncurrentY + 20;
                        alto = e1.Graphics.MeasureString(rcn, drawFont, ancho, formatEmpresa).Height;

                        ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                        e1.Graphics.DrawString(rcn, drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatEmpresa); // x, y, ancho, alto
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_CENTER, rcn, (pdfDoc.PageSize.Left + pdfDoc.PageSize.Right) / 2, pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();



                        // A 40-unit gap separates the contact block from the report title line.
                        CuncurrentY = CuncurrentY + 40;

                        Font drawFont3 = new Font("Times New Roman", 12);

                        cb.SetFontAndSize(myFont, 12);
                        // The title is drawn at a fixed x of 10 without a layout box, so it is
                        // left-aligned. The server date on the same line is right-aligned through
                        // formatSombra.
                        e1.Graphics.DrawString("Reporte de Factura de Venta ", drawFont3, System.Drawing.Brushes.Black, 10, CuncurrentY);
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_LEFT, "Reporte de Factura de Venta ", pdfDoc.PageSize.GetLeft(10), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();


                        // The date comes from the database server's NOW(), not the local clock.
                        // Its text form follows the current culture's DateTime formatting.
                        MySqlDataAdapter cmdFecha = new MySqlDataAdapter("SELECT  NOW()", cnn);
                        DataSet dsFecha = new DataSet();

                        cmdFecha.Fill(dsFecha);


                        formatSombra.Alignment = StringAlignment.Far;

                        alto = e1.Graphics.MeasureString("Fecha: " + dsFecha.Tables[0].Rows[0][0].ToString(), drawFont, ancho, formatSombra).Height;

                        ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                        e1.Graphics.DrawString("Fecha: " + dsFecha.Tables[0].Rows[0][0].ToString(), drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto

                        

                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, "Fecha: " + dsFecha.Tables[0].Rows[0][0].ToString(), pdfDoc.PageSize.GetRight(10), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                    }



                    // Each invoice block starts 30 units below the previous content.
                    CuncurrentY = CuncurrentY + 30;

                    float PrecioCompra = 0;

                    float PrecioVenta = 0;

                    float Diferencia = 0;





                    //DETALLE VENTAS

                    MySqlDataAdapter cmd2 = new MySqlDataAdapter("SELECT IDFactura, ArticuloNombre, Cantidad , detatalleventa.P_D, ArticuloPrecioCompra, ArticuloPrecioVendido ,FechaFactura  AS'PRECIO COMPRA DETALLE' , detatalleventa.Formato  FROM detatalleventa, articulo   where detatalleventa.IDArticulo = articulo.ID AND articulo.tipoArticulo = 'led'   AND   detatalleventa.IDFactura = @IDFactura", cnn);
                    // The item query keeps only articles whose tipoArticulo is 'led' and is bound
                    // to the current invoice's id from column 3. The loop reads its result by
                    // position: 1 article name, 2 quantity, 5 sale price, 7 Formato.
                    cmd2.SelectCommand.Parameters.AddWithValue("@IDFactura", ds.Tables[0].Rows[x][3]);
                    DataSet ds2 = new DataSet();

                    cmd2.Fill(ds2);

                    // The per-invoice totals start from zero unless Sumar is true here. Inside the
                    // item loop Sumar ends up true only when the last item forced a PDF page
                    // break, and the line after the loop clears it for every invoice, so only the
                    // first invoice of a pass can see it true.
                    if (Sumar == false)
                    {
                        TotalPrecioCompra = 0;
                        TotalPrecioVenta = 0;
                        TotalDiferecia = 0;
                    }
                    

                    // z is a field that starts at IniciarDesde, which is zeroed after the outer
                    // loop. When z is 0, the invoice header and the column headings are drawn
                    // before the first item.
                    for (this.z = IniciarDesde; this.z < ds2.Tables[0].Rows.Count; this.z++)
                    {
                        // Checks whether the next row fits on the current PDF page. It reserves an
                        // extra 65 units when the invoice header still has to be drawn, plus 15
                        // for the row. With the default iTextSharp page (A4, 842 high, 36 bottom
                        // margin) the limit is 806. So a first item at CuncurrentY 730 needs 730 +
                        // 65 + 15 = 810 and forces a new page, while a later item at 780 needs 795
                        // and fits.
                        if (CuncurrentY + (z == 0 ? 65 : 0) + 15 < pdfDoc.PageSize.Height - pdfDoc.BottomMargin)
                        {
                            Sumar = false;
                        }
                        else
                        {
                            // The break applies only to the PDF. Resetting CuncurrentY to 40 also
                            // moves the printer drawing back toward the top of the same printed
                            // page. The font size is set again for the new page.
                            pdfDoc.NewPage();
                            cb.SetFontAndSize(myFont, 9);
                            CuncurrentY = 40;
                            Sumar = true;
                           
                        }

                        
                        // Draws the invoice header: a label row (Factura left, Cliente centred,
                        // Fecha right), then the invoice code, name and date, then the item column
                        // headings.
                        if (z == 0)
                        {
                            formatSombra = new StringFormat();

                            formatSombra.Alignment = StringAlignment.Far;
                            alto = e1.Graphics.MeasureString("Fecha", drawFont, ancho, formatSombra).Height;

                            ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                            e1.Graphics.DrawString("Fecha", drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                            cb.SetFontAndSize(myFont, 9);
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_RIGHT, "Fecha", pdfDoc.PageSize.GetRight(1), pdfDoc.PageSize.GetTop((CuncurrentY)), 0);
                            cb.EndText();



                            formatSombra = new StringFormat();

                            formatSombra.Alignment = StringAlignment.Center;
                            alto = e1.Graphics.MeasureString("Cliente", drawFont, ancho, formatSombra).Height;

                            ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);


                            
                            
                            e1.Graphics.DrawString("Cliente", drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_CENTER, "Cliente", (pdfDoc.PageSize.Left + pdfDoc.PageSize.Right) / 2, pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();




                            e1.Graphics.DrawString("Factura", drawFont, System.Drawing.Brushes.Black, 10, CuncurrentY);
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, "Factura", pdfDoc.PageSize.GetLeft(10), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();




                            CuncurrentY = CuncurrentY + 15;

                            e1.Graphics.DrawString(ds.Tables[0].Rows[x][0].ToString(), drawFont, System.Drawing.Brushes.Black, 10, CuncurrentY);
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, ds.Tables[0].Rows[x][0].ToString(), pdfDoc.PageSize.GetLeft(10), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();

                            formatSombra = new StringFormat();

                            formatSombra.Alignment = StringAlignment.Far;
                            // The date text drops its last 14 characters of the culture-dependent
                            // DateTime string. Text shorter than 14 characters makes Substring
                            // throw ArgumentOutOfRangeException.
                            alto = e1.Graphics.MeasureString(ds.Tables[0].Rows[x][1].ToString().Substring(0, ds.Tables[0].Rows[x][1].ToString().Length - 14), drawFont, ancho, formatSombra).Height;

                            ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                            e1.Graphics.DrawString(ds.Tables[0].Rows[x][1].ToString().Substring(0, ds.Tables[0].Rows[x][1].ToString().Length - 14), drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_RIGHT, ds.Tables[0].Rows[x][1].ToString().Substring(0, ds.Tables[0].Rows[x][1].ToString().Length - 14), pdfDoc.PageSize.GetRight(1), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();




                            formatSombra = new StringFormat();

                            formatSombra.Alignment = StringAlignment.Center;
                            alto = e1.Graphics.MeasureString(ds.Tables[0].Rows[x][1].ToString().Substring(0, ds.Tables[0].Rows[x][1].ToString().Length - 14), drawFont, ancho, formatSombra).Height;

                            ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);


                            // Column 2 holds either the user's Nombre or NombreCliente, depending
                            // on which branch of the union produced the row.
                            e1.Graphics.DrawString(ds.Tables[0].Rows[x][2].ToString(), drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_CENTER, ds.Tables[0].Rows[x][2].ToString(), (pdfDoc.PageSize.Left + pdfDoc.PageSize.Right) / 2, pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();



                            CuncurrentY = CuncurrentY + 30;


                            // The turquoise band behind the item headings is drawn on the printer
                            // only; the PDF has no matching shape. A pen 15 wide stroking a
                            // rectangle 10 high at CuncurrentY covers the heading line.
                            System.Drawing.Pen rdPen = new System.Drawing.Pen(System.Drawing.Color.Turquoise,15);
                            //Create a rectangle with the location and size mentioned
                            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, CuncurrentY, 1000,10);
                            //DrawRectangle method used to draw a rectangle with the mentioned pen
                            e1.Graphics.DrawRectangle(rdPen, rectangle);






                            // Printer columns sit at x 60, 400 and 480, while the PDF uses offsets
                            // 60, 300 and 380 from its left edge. Changing one side does not move
                            // the other.
                            e1.Graphics.DrawString("PRODUCTO" , drawFont, System.Drawing.Brushes.Black, 60, CuncurrentY);                            
                            e1.Graphics.DrawString("CANTIDAD" , drawFont, System.Drawing.Brushes.Black, 400, CuncurrentY);
                            e1.Graphics.DrawString("FORMATO", drawFont, System.Drawing.Brushes.Black, 480, CuncurrentY);

                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, "PRODUCTO", pdfDoc.PageSize.GetLeft(60), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();
                          
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, "CANTIDAD", pdfDoc.PageSize.GetLeft(300), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();

                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, "FORMATO", pdfDoc.PageSize.GetLeft(380), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();




                            formatSombra = new StringFormat();

                            formatSombra.Alignment = StringAlignment.Far;
                            alto = e1.Graphics.MeasureString("P.VENTA", drawFont, ancho, formatSombra).Height;

                            ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                            e1.Graphics.DrawString("P.VENTA", drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_RIGHT, "P.VENTA", pdfDoc.PageSize.GetRight(1), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();


                            CuncurrentY = CuncurrentY + 20;

                        }

                        

                        e1.Graphics.DrawString(ds2.Tables[0].Rows[this.z][1].ToString() , drawFont, System.Drawing.Brushes.Black, 60, CuncurrentY);
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_LEFT, ds2.Tables[0].Rows[this.z][1].ToString(),  pdfDoc.PageSize.GetLeft(10), pdfDoc.PageSize.GetTop( CuncurrentY), 0);
                        cb.EndText();


                        e1.Graphics.DrawString(ds2.Tables[0].Rows[this.z][2].ToString(), drawFont, System.Drawing.Brushes.Black, 400, CuncurrentY);
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_LEFT, ds2.Tables[0].Rows[this.z][2].ToString(), pdfDoc.PageSize.GetLeft(300), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();


                        e1.Graphics.DrawString(ds2.Tables[0].Rows[this.z][7].ToString(), drawFont, System.Drawing.Brushes.Black, 480, CuncurrentY);
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_LEFT, ds2.Tables[0].Rows[this.z][7].ToString(), pdfDoc.PageSize.GetLeft(380), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();



                        // The line total is the sale price (column 5) times the quantity (column
                        // 2), both parsed from their string forms with float.Parse under the
                        // current culture; for example, 150.5 × 3 gives 451.5. A NULL value
                        // becomes an empty string and throws FormatException. That exception
                        // leaves the handler with x, z and the totals unreset, because the reset
                        // lines come after the loop.
                        PrecioVenta = float.Parse(ds2.Tables[0].Rows[this.z][5].ToString()) * float.Parse(ds2.Tables[0].Rows[this.z][2].ToString());
                        Diferencia = PrecioVenta - PrecioCompra;

                        // formatSombra here is the Far alignment left by the z == 0 header block,
                        // so the amount is right-aligned at x 810, under P.VENTA.
                        alto = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(PrecioVenta.ToString()), drawFont, ancho, formatSombra).Height;

                        ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                        e1.Graphics.DrawString(FuncionesPropias.PonerComa(PrecioVenta.ToString()), drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                        cb.BeginText();                       
                        cb.ShowTextAligned(Element.ALIGN_RIGHT,FuncionesPropias.PonerComa(PrecioVenta.ToString()),  pdfDoc.PageSize.GetRight(1),   pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        // The per-invoice sums feed the Total line after the loop. The Global sums
                        // keep growing across invoices until the TOTAL en caja line and are zeroed
                        // only when the method finishes.
                        TotalPrecioCompra += PrecioCompra;
                        TotalPrecioVenta += PrecioVenta;
                        TotalDiferecia += Diferencia;


                        //Compra,Venta,Diferencia

                        TotalPrecioCompraGlobal += PrecioCompra;
                        TotalPrecioVentaGlobal = TotalPrecioVentaGlobal + PrecioVenta;
                        TotalDifereciaGlobal = TotalDifereciaGlobal + Diferencia;

                        // Each item takes 20 units, so the cursor ends one row below the last
                        // item.
                        CuncurrentY = CuncurrentY + 20;
                    }


                    // Cleared here so that the next invoice's totals restart from zero at the
                    // Sumar check.
                    Sumar = false;

                    alto = e1.Graphics.MeasureString("Total ", drawFont, ancho, formatSombra).Height;

                    ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);
                    // Steps back 20 units to the last item's row, so the underline is drawn on
                    // that same line under its amount, and the Total then goes 15 units below.
                    // With CuncurrentY at 300 after the loop, the underline sits at 280 and the
                    // Total at 295.
                    CuncurrentY = CuncurrentY - 20;

                    alto = e1.Graphics.MeasureString("_______________________", drawFont, ancho, formatSombra).Height;

                    ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                    e1.Graphics.DrawString("_______________________", drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto

                    


                    cb.BeginText();
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, "_______________________", pdfDoc.PageSize.GetRight(1), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                   
                    CuncurrentY = CuncurrentY + 15;


                    // Uses formatSombra's current alignment. That is Far when this invoice drew
                    // its item header, but Center, as set at the top of the loop, when a later
                    // invoice had no items, and then the Total is centred.
                    alto = e1.Graphics.MeasureString("Total------> " + FuncionesPropias.PonerComa(TotalPrecioVenta.ToString()), drawFont, ancho, formatSombra).Height;

                    ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                    // Shows TotalPrecioVenta, the sum of this invoice's line totals: items of
                    // 451.5 and 200 give 651.5 before PonerComa formatting.
                    e1.Graphics.DrawString("Total------> " + FuncionesPropias.PonerComa(TotalPrecioVenta.ToString()), drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                    cb.BeginText();
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, "Total------> " + FuncionesPropias.PonerComa(TotalPrecioVenta.ToString()), pdfDoc.PageSize.GetRight(1), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();


                    CuncurrentY = CuncurrentY + 20;


                        //DETALLE ABONOS
                        MySqlDataAdapter cmd3 = new MySqlDataAdapter("SELECT CONCAT( historialabonos.codigo,'-', historialabonos.ID) as 'Codigo', FORMAT( historialabonos.Importe, 2) AS Importe, historialabonos.Fecha FROM historialabonos WHERE historialabonos.estado = 'Cancelado'  and IDFactura = @IDFactura", cnn);
                        // Receipts are looked up by the same invoice id, keeping only those whose
                        // estado is 'Cancelado'. MySQL FORMAT(Importe, 2) returns text with two
                        // decimals and thousands separators, so column 1 is printed as it comes
                        // and is not added to any total.
                        cmd3.SelectCommand.Parameters.AddWithValue("@IDFactura", ds.Tables[0].Rows[x][3]);
                        DataSet ds3 = new DataSet();

                        cmd3.Fill(ds3);

                    // With no cancelled receipts, nothing is drawn here. Otherwise a heading comes
                    // before the first receipt, and each receipt takes a 20-unit row with its
                    // code, date and amount.
                    for (int i = 0; i < ds3.Tables[0].Rows.Count; i++)
                        {
                            if (i == 0)
                            {

                                // On the printer, the heading text at x 620 and the underscore
                                // line from x 550 share the same row.
                                e1.Graphics.DrawString("Recibo de Ingreso Cancelado", drawFont, System.Drawing.Brushes.Black, 620, CuncurrentY);
                                e1.Graphics.DrawString("_____________________________________________", drawFont, System.Drawing.Brushes.Black, 550, CuncurrentY);

                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, "Recibo de Ingreso Cancelado", pdfDoc.PageSize.GetLeft(370), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();

                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, "_____________________________________________", pdfDoc.PageSize.GetLeft(300), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();


                            CuncurrentY = CuncurrentY + 20;
                            }


                            e1.Graphics.DrawString(ds3.Tables[0].Rows[i][0].ToString() + "---> Cancelado", drawFont, System.Drawing.Brushes.Black, 550, CuncurrentY);


                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, ds3.Tables[0].Rows[i][0].ToString() + "---> Cancelado", pdfDoc.PageSize.GetLeft(300), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                            cb.EndText();



                        // This applies the same 14-character trim as the invoice date, with the
                        // same exception for shorter text.
                        e1.Graphics.DrawString(ds3.Tables[0].Rows[i][2].ToString().Substring(0, ds3.Tables[0].Rows[i][2].ToString().Length - 14), drawFont, System.Drawing.Brushes.Black, 680, CuncurrentY);


                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_LEFT, ds3.Tables[0].Rows[i][2].ToString().Substring (0, ds3.Tables[0].Rows[i][2].ToString().Length - 14), pdfDoc.PageSize.GetLeft(420), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        alto = e1.Graphics.MeasureString("$" + ds3.Tables[0].Rows[i][1].ToString(), drawFont, ancho, formatSombra).Height;

                        ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);

                        e1.Graphics.DrawString("$" + ds3.Tables[0].Rows[i][1].ToString(), drawFont, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, "$" + ds3.Tables[0].Rows[i][1].ToString(), pdfDoc.PageSize.GetRight(1), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();
                        CuncurrentY = CuncurrentY + 20;

                    }

                        // 45 units of space separate this invoice from the next block.
                        CuncurrentY = CuncurrentY + 45;

                }



                // The grand total is drawn only after the last invoice's block, in the same
                // iteration.
                if (x == ds.Tables[0].Rows.Count - 1)
                {

                    this.saltarTodo = true;
                    // Reserves 35 units for the rule line. If they do not fit, the PDF moves to a
                    // new page and the cursor restarts at 40; the empty branch means the line fits
                    // and drawing continues in place.
                    if (CuncurrentY + 35 < pdfDoc.PageSize.Height - pdfDoc.BottomMargin)
                    {

                    }
                    else
                    {

                        pdfDoc.NewPage();
                       CuncurrentY = 40;


                    }

                        Font drawFont4 = new Font("Times New Roman", 17);

                        cb.SetFontAndSize(myFont, 17);
                        // The underscore run reaches past the right edge of both pages, giving a
                        // full-width rule.
                        e1.Graphics.DrawString("__________________________________________________________________________________________________________________________________________________________________________________________________________", drawFont4, System.Drawing.Brushes.Black, 0, CuncurrentY);
                        cb.BeginText();
                        cb.ShowTextAligned(Element.ALIGN_LEFT, "__________________________________________________________________________________________________________________________________________________________________________________________________________", pdfDoc.PageSize.GetLeft(10), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        

                        CuncurrentY = CuncurrentY + 35;


                        // TotalPrecioVentaGlobal holds every item line total from all invoices in
                        // this pass, so invoices totalling 651.5 and 300 show 951.5.
                        alto = e1.Graphics.MeasureString("TOTAL en caja " + FuncionesPropias.PonerComa(TotalPrecioVentaGlobal.ToString()), drawFont4, ancho, formatSombra).Height;

                        ClientRectSombra = new RectangleF(posicionx, CuncurrentY, ancho, alto);
                    e1.Graphics.DrawString("TOTAL en caja " + FuncionesPropias.PonerComa(TotalPrecioVentaGlobal.ToString()), drawFont4, System.Drawing.Brushes.Black, ClientRectSombra, formatSombra); // x, y, ancho, alto
                    
                    

                    cb.BeginText();
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, "TOTAL en caja " + FuncionesPropias.PonerComa(TotalPrecioVentaGlobal.ToString()), pdfDoc.PageSize.GetRight(1), pdfDoc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();


                    CuncurrentY = CuncurrentY + 35;
                        
                        CuncurrentY = CuncurrentY + 75;

                        formatSombra.Alignment = StringAlignment.Center;

                }





                // Advancing x ends the loop after the last invoice; the while condition, not
                // saltarTodo, is what stops it.
                x = x + 1;

               

                try
                {

                }
                catch (Exception exc)
                {
                    throw new Exception("Exception Occured While Printing", exc);
                }

            }


            // The cursor, the indexes and the global totals are zeroed only here, after a full
            // pass, so the next PrintPage call starts at the first invoice at the top. Sumar and
            // the per-invoice totals are left alone here and rely on the reset at the Sumar check.
            this.IniciarDesde = 0;
            this.TotalPrecioCompraGlobal = 0;
            this.TotalPrecioVentaGlobal = 0;
            this.TotalDifereciaGlobal = 0;
            this.CuncurrentY = 0;
            this.x = 0;
            this.z = 0;
            // Close finishes the PDF and releases the FileStream passed to GetInstance.
            pdfDoc.Close();
        }
    }
}
