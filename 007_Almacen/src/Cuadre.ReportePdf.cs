/*
 * Builds the sales reconciliation report as a PDF and starts the printed version of it. pdf reads
 * the invoices in the date range picked in dpDesde and dpHasta. For each invoice it draws a
 * header, the article lines with a subtotal and any cancelled payment receipts, and after the last
 * invoice it draws a cash total. Drawing uses absolute positions: the field CuncurrentY holds the
 * distance from the page top and grows as text is placed, and pdf starts a new page itself when a
 * block would pass the bottom margin. The totals, the invoice index x and the line index z are
 * fields shared across the partial class, and pdf resets them when it finishes. The button handler
 * resets its own fields and sends printDocument1 to the printer or to a preview.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using MySqlConnector;

namespace Almacen
{
    public partial class Cuadre : Form
    {

    

        /// <summary>
        /// tipo picks both the output file and the rows. For detail lines, "led" keeps articles of
        /// type led and every other value keeps the rest. "F" limits the invoices to those with a
        /// non-empty ncf, and any other non-led value limits them to those with an empty one.
        /// </summary>
        void pdf(string tipo)
        {

            // x is the field that indexes the current invoice row. It must start at 0 because the
            // company header is drawn only when x is 0.
            x = 0;

            Document doc = new Document();

            PdfWriter writer;
            FileStream salida;

            // The "cuadres" folder sits in the working directory; a fresh install has none yet.
            Directory.CreateDirectory("cuadres");

            if (tipo == "led")
            {
                // FileMode.Create replaces an existing report of the same type.
                writer = PdfWriter.GetInstance(doc, salida = new FileStream("cuadres/cuadreled.pdf", FileMode.Create));
            }
            else if (tipo == "F")
            {
                writer = PdfWriter.GetInstance(doc, salida = new FileStream("cuadres/cuadreF.pdf", FileMode.Create));

            }
            else
            {
                writer = PdfWriter.GetInstance(doc, salida = new FileStream("cuadres/cuadre.pdf", FileMode.Create));
            }



            doc.Open();


            //Obteniendo Datos de las Facturas


            PdfContentByte cb = writer.DirectContent;

            // Helvetica is one of the standard PDF fonts, so NOT_EMBEDDED leaves it out of the
            // file. CP1252 covers the accented Spanish letters in names and titles.
            BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);

            cb.SetFontAndSize(bf, 11);

            SaltarTitulo = false;
            saltarTodo = false;


            // All the adapters below share this connection. Fill opens a closed connection and
            // closes it again after each query, so it is never opened explicitly here.
            MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexion());

            IntervaloTiempo = "";

            // Both bounds are compared as dates, so whole days are included: the same day in both
            // pickers keeps every invoice of that day whatever its time. The clause starts with
            // AND because it is appended to the outer where of each query.
            IntervaloTiempo = "AND CAST(Factura.FechaFactura AS DATE) >= '" + dpDesde.Value.ToString("yyyy-MM-dd") + "' AND CAST(Factura.FechaFactura AS DATE) <= '" + dpHasta.Value.ToString("yyyy-MM-dd") + "'";

            MySqlDataAdapter ad;

            if (tipo == "led")
            {
                // The first branch joins registered users (ClienteNuevo 'n') whose invoice has at
                // least one led article. The second takes ClienteNuevo 'Y' invoices, uses the name
                // stored on the invoice and applies no article-type test. UNION drops duplicate
                // rows, so an invoice joined through several detail lines is listed once. Result
                // columns by index: 0 Codigo, 1 FechaFactura, 2 client name, 3 IDFactura, 4
                // TipoFactura, 5 IDusuario, 6 ncf.
                ad = new MySqlDataAdapter("select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, usuarios,detatalleventa,articulo   WHERE  detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID  AND articulo.tipoArticulo='led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado' union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, detatalleventa, articulo WHERE  factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura   where   factura.Codigo <>'' " + IntervaloTiempo + "  ORDER BY factura.IDFactura DESC", con);

                // The same SQL text is copied into textBox2 so the query behind the report can be
                // read on the form. Any edit to a query has to be made in both strings.
                textBox2.Text = "select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, usuarios,detatalleventa,articulo   WHERE  detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID  AND articulo.tipoArticulo='led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado' union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, detatalleventa, articulo WHERE  factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura   where   factura.Codigo <>'' " + IntervaloTiempo + "  ORDER BY factura.IDFactura DESC";

            }
            else if (tipo == "F")
            {
                // Same shape as the led query, but the first branch takes non-led articles and the
                // outer filter keeps only invoices that carry an ncf value.
                ad = new MySqlDataAdapter("select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, usuarios,detatalleventa,articulo   WHERE  detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID  AND articulo.tipoArticulo<>'led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado' union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, detatalleventa, articulo WHERE  factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura   where   Factura.ncf <> '' " + IntervaloTiempo + "  ORDER BY factura.IDFactura DESC", con);

                textBox2.Text = "select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, usuarios,detatalleventa,articulo   WHERE  detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID  AND articulo.tipoArticulo<>'led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado' union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, detatalleventa, articulo WHERE  factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura   where   Factura.ncf <> '' " + IntervaloTiempo + "  ORDER BY factura.IDFactura DESC";


            }
            else
            {
                // Differs from the "F" query only in the outer filter, which keeps invoices whose
                // ncf is empty, so the two split the non-led invoices by ncf. A NULL ncf matches
                // neither filter, because a comparison with NULL is never true.
                ad = new MySqlDataAdapter("select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, usuarios,detatalleventa,articulo   WHERE  detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID  AND articulo.tipoArticulo<>'led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado' union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, detatalleventa, articulo WHERE  factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura   where   Factura.ncf ='' " + IntervaloTiempo + "  ORDER BY factura.IDFactura DESC", con);

                textBox2.Text = "select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, usuarios,detatalleventa,articulo   WHERE  detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID  AND articulo.tipoArticulo<>'led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado' union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, factura.IDusuario,ncf FROM factura, detatalleventa, articulo WHERE  factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura   where   Factura.ncf ='' " + IntervaloTiempo + "  ORDER BY factura.IDFactura DESC";

            }

            DataSet ds = new DataSet();


            MySqlDataAdapter miad;

            // All invoice rows are loaded at once into ds.Tables[0]. The loop below walks them by
            // position using the shared field x.
            ad.Fill(ds);

            // With no invoice rows this loop never runs, so neither the company header nor the
            // cash total is drawn.
            while (x < ds.Tables[0].Rows.Count)
            {

                // The company block and the report title are drawn once, above the first invoice.
                if (x == 0)
                {
                    //Imprimiendo Informaciones
                    MySqlDataAdapter miad2 = new MySqlDataAdapter(" SELECT * FROM datosempresa", con);

                    DataSet miDs2 = new DataSet();

                    miad2.Fill(miDs2);


                    // Reads the first row of datosempresa by column position 0 to 3. If the table
                    // is empty, Rows[0] throws before anything is drawn.
                    String principal = miDs2.Tables[0].Rows[0][0].ToString(), secundario = miDs2.Tables[0].Rows[0][1].ToString(), NSS = "Tel: " + miDs2.Tables[0].Rows[0][2].ToString(), NRC = "RCN: " + miDs2.Tables[0].Rows[0][3].ToString();

                    // CuncurrentY counts points down from the top edge, and GetTop turns it into
                    // the PDF y coordinate. Each line adds its spacing before it is drawn.
                    // Alignment 1 is centre, placed at the horizontal middle of the page.
                    CuncurrentY = CuncurrentY + 20;
                    cb.BeginText();
                    cb.ShowTextAligned(1, principal, (doc.PageSize.Left + doc.PageSize.Right) / 2, doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    CuncurrentY = CuncurrentY + 20;
                    cb.BeginText();
                    cb.ShowTextAligned(1, secundario, (doc.PageSize.Left + doc.PageSize.Right) / 2, doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    CuncurrentY = CuncurrentY + 35;
                    cb.BeginText();
                    cb.ShowTextAligned(1, NSS, (doc.PageSize.Left + doc.PageSize.Right) / 2, doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    CuncurrentY = CuncurrentY + 20;
                    cb.BeginText();
                    cb.ShowTextAligned(1, NRC, (doc.PageSize.Left + doc.PageSize.Right) / 2, doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    // A gap of 40 separates the company block from the title, and the font goes to
                    // 12 for the title and the date.
                    CuncurrentY += 40;
                    cb.SetFontAndSize(bf, 12);

                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "Reporte de Factura de Venta ", doc.PageSize.GetLeft(10), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    //Imprimiendo fecha
                    MySqlDataAdapter ADFecha = new MySqlDataAdapter("SELECT  NOW()", con);

                    DataSet DSFecha = new DataSet();

                    // The date comes from the database server's NOW(), not from the local clock.
                    // It is printed as its ToString text on the same line as the title, aligned
                    // right.
                    ADFecha.Fill(DSFecha);


                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "Fecha: " + DSFecha.Tables[0].Rows[0][0].ToString(), doc.PageSize.GetRight(10), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                }//Cerrrando Impresion de informaciones

                // precioT is set to 0 here and not assigned again in this method. As a result,
                // totalp below equals the sale amount and the purchase totals only ever add zero.
                float precioT = 0, precioTV = 0, totalp = 0;

                if (tipo == "led")
                {
                    // Detail columns by index: 1 ArticuloNombre, 2 Cantidad, 5
                    // ArticuloPrecioVendido, 7 Formato. The others are fetched but not drawn. The
                    // invoice id comes from column 3 of the invoice row.
                    miad = new MySqlDataAdapter("SELECT IDFactura, ArticuloNombre, Cantidad , detatalleventa.P_D, ArticuloPrecioCompra, ArticuloPrecioVendido ,FechaFactura  AS'PRECIO COMPRA DETALLE' , detatalleventa.Formato  FROM detatalleventa, articulo   where detatalleventa.IDArticulo = articulo.ID AND articulo.tipoArticulo = 'led'   AND   detatalleventa.IDFactura = " + ds.Tables[0].Rows[x][3].ToString(), con);

                }
                else
                {
                    // Every tipo other than "led", "F" included, lists the non-led lines of the
                    // invoice.
                    miad = new MySqlDataAdapter("SELECT IDFactura, ArticuloNombre, Cantidad , detatalleventa.P_D, ArticuloPrecioCompra, ArticuloPrecioVendido ,FechaFactura  AS'PRECIO COMPRA DETALLE' , detatalleventa.Formato  FROM detatalleventa, articulo   where detatalleventa.IDArticulo = articulo.ID AND articulo.tipoArticulo <> 'led'   AND   detatalleventa.IDFactura = " + ds.Tables[0].Rows[x][3].ToString(), con);

                }

                DataSet miDs = new DataSet();

                miad.Fill(miDs);

                // Sumar is cleared at the end of every invoice. From the second invoice on, these
                // per-invoice totals therefore restart at zero, and the printed subtotal covers
                // only that invoice.
                if (!Sumar)
                {
                    TotalPrecioCompra = 0;
                    TotalPrecioVenta = 0;
                    TotalDiferecia = 0;
                }



                // z is a shared field and is reset to 0 after the loop over invoices.
                for (z = 0; z < miDs.Tables[0].Rows.Count; z++)
                {

                    // Once this line, with the invoice header before the first line and the total
                    // after it, would pass the bottom margin, a new page starts at offset 40. This
                    // check runs before every line, including the header of the next invoice.
                    if (CuncurrentY + (z == 0 ? 95 : 0) + 15 < doc.PageSize.Height - doc.BottomMargin)
                    {
                        Sumar = false;
                    }
                    else
                    {
                        // After a page break the offset restarts at 40, which leaves a top margin.
                        // Document() defaults to A4, 842 high, with a 36 bottom margin, so the
                        // limit is 806. At offset 700 the header-line test gives 700 + 95 + 15 =
                        // 810, which breaks the page; a later line at 790 gives 805 and stays.
                        doc.NewPage();
                        CuncurrentY = 40;
                        Sumar = true;
                    }


                    //imprimiendo encabezado
                    if (z == 0)
                    {
                        // The header block advances the offset by 30, 15, 30 and 20, 95 in all,
                        // which is the amount the page-break test reserves when z is 0.
                        CuncurrentY += 30;
                        cb.SetFontAndSize(bf, 9);
                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "Fecha", doc.PageSize.GetRight(1), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, "Cliente", (doc.PageSize.Left + doc.PageSize.Right) / 2, doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "Factura", doc.PageSize.GetLeft(10), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();


                        CuncurrentY = CuncurrentY + 15;
                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, ds.Tables[0].Rows[x][0].ToString(), doc.PageSize.GetLeft(10), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();


                        cb.BeginText();
                        // Drops the last 14 characters of the invoice date's text. A value shorter
                        // than 14 characters makes Substring throw.
                        cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, ds.Tables[0].Rows[x][1].ToString().Substring(0, ds.Tables[0].Rows[x][1].ToString().Length - 14), doc.PageSize.GetRight(1), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, ds.Tables[0].Rows[x][2].ToString(), (doc.PageSize.Left + doc.PageSize.Right) / 2, doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        CuncurrentY = CuncurrentY + 30;

                        System.Drawing.Pen myPen = new Pen(Color.Turquoise, 15);
                        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, CuncurrentY, 1000, 10);

                        cb.BeginText();

                        BaseFont subratadOrng = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);

                        // The orange underscores at size 50 form a coloured band under the column
                        // titles. They are drawn first so the titles print over them. The fill
                        // colour is set back to black right after, or all later text would be
                        // orange.
                        cb.SetColorFill(BaseColor.Orange);
                        cb.SetFontAndSize(subratadOrng, 50);
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "______________________________________________________________", doc.PageSize.GetLeft(10), doc.PageSize.GetTop(CuncurrentY), 0);

                        cb.EndText();

                        cb.SetColorFill(BaseColor.Black);

                        cb.SetFontAndSize(bf, 9);
                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "PRODUCTO", doc.PageSize.GetLeft(60), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "CANTIDAD", doc.PageSize.GetLeft(300), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "FORMATO", doc.PageSize.GetLeft(380), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "P.VENTA", doc.PageSize.GetRight(1), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        CuncurrentY = CuncurrentY + 20;
                    }
                    // The font is set on every line because doc.NewPage begins a new content
                    // stream where the earlier font setting no longer applies.
                    cb.SetFontAndSize(bf, 9);
                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, miDs.Tables[0].Rows[z][1].ToString(), doc.PageSize.GetLeft(10), doc.PageSize.GetTop(CuncurrentY), 0);

                    cb.EndText();

                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, miDs.Tables[0].Rows[z][2].ToString(), doc.PageSize.GetLeft(300), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, miDs.Tables[0].Rows[z][7].ToString(), doc.PageSize.GetLeft(380), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    // The line amount is the unit sale price times the quantity, both parsed with
                    // the current culture's number rules. For example, 3 units at 150.5 give
                    // 451.5. A non-numeric value makes float.Parse throw and stops the report.
                    precioTV = (float.Parse(miDs.Tables[0].Rows[z][5].ToString()) * float.Parse(miDs.Tables[0].Rows[z][2].ToString()));
                    totalp = precioTV - precioT;

                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, FuncionesPropias.PonerComa(precioTV.ToString()), doc.PageSize.GetRight(1), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    // The per-invoice sums feed the subtotal. The Global sums below keep growing
                    // across all invoices of this call and give the final cash total.
                    TotalPrecioCompra += precioT;
                    TotalPrecioVenta += precioTV;
                    TotalDiferecia += totalp;

                    TotalPrecioCompraGlobal += precioT;
                    TotalPrecioVentaGlobal += precioTV;
                    TotalDifereciaGlobal += totalp;

                    CuncurrentY = CuncurrentY + 20;

                    // After the invoice's last line, the offset steps back 20 so the rule sits
                    // just under the last amount. The subtotal then goes 15 below it, the space
                    // the page-break test reserves.
                    if (z == miDs.Tables[0].Rows.Count - 1)
                    {
                        Sumar = false;

                        CuncurrentY -= 20;

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "_______________________", doc.PageSize.GetRight(1), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();


                        CuncurrentY = CuncurrentY + 15;
                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "Total------> " + FuncionesPropias.PonerComa(TotalPrecioVenta.ToString()), doc.PageSize.GetRight(1), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                    }


                }//Fin de Imprimir Detractes


                // Cleared here as well, so an invoice with no matching detail lines still leaves
                // Sumar false for the next one.
                Sumar = false;



                //Buscando Recibo de Ingreso DE Plazo
                MySqlDataAdapter miadRI = new MySqlDataAdapter("SELECT CONCAT( historialabonos.codigo,'-', historialabonos.ID) as 'Codigo', FORMAT( historialabonos.Importe, 2) AS Importe, historialabonos.Fecha FROM historialabonos WHERE historialabonos.estado = 'Cancelado'  and IDFactura =" + ds.Tables[0].Rows[x][3].ToString(), con);

                DataSet miDsRI = new DataSet();

                // Cancelled payment receipts of this invoice. Columns are 0 code, 1 amount already
                // formatted with two decimals by MySQL FORMAT, and 2 date.
                miadRI.Fill(miDsRI);


                for (int g = 0; g < miDsRI.Tables[0].Rows.Count; g++)
                {

                    // The heading and its rule are drawn once, before the first receipt, and only
                    // when the invoice has receipts.
                    if (g == 0)
                    {
                        CuncurrentY = CuncurrentY + 20;

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "Recibo de Ingreso Cancelado", doc.PageSize.GetLeft(370), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        cb.BeginText();
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "_____________________________________________", doc.PageSize.GetLeft(300), doc.PageSize.GetTop(CuncurrentY), 0);
                        cb.EndText();

                        CuncurrentY = CuncurrentY + 20;
                    }


                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, miDsRI.Tables[0].Rows[g][0].ToString() + "---> Cancelado", doc.PageSize.GetLeft(300), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    cb.BeginText();
                    // Like the invoice date, the receipt date loses its last 14 characters.
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, miDsRI.Tables[0].Rows[g][2].ToString().Substring(0, miDsRI.Tables[0].Rows[g][2].ToString().Length - 14), doc.PageSize.GetLeft(420), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "$" + miDsRI.Tables[0].Rows[g][1].ToString(), doc.PageSize.GetRight(1), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    CuncurrentY = CuncurrentY + 20;



                }



                //Validando Total Global

                if (x == ds.Tables[0].Rows.Count - 1)
                {
                    // The cash total is drawn only after the last invoice. A new page starts
                    // unless the rule and the total fit above the bottom margin.
                    saltarTodo = true;

                    // With the example limit of 806, an offset of 760 fits (760 + 35 = 795). An
                    // offset of 780 gives 815 and starts a new page, since the rule and the total
                    // take 35 together.
                    if (CuncurrentY + 35 < doc.PageSize.Height - doc.BottomMargin)
                    {

                    }
                    else
                    {
                        doc.NewPage();
                        CuncurrentY = 40;


                    }

                    System.Drawing.Font f = new System.Drawing.Font("Times New Roman", 17);

                    cb.SetFontAndSize(bf, 17);

                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, "__________________________________________________________________________________________________________________________________________________________________________________________________________", doc.PageSize.GetLeft(10), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    CuncurrentY += 35;

                    // TotalPrecioVentaGlobal is the sum of every printed line's sale amount in
                    // this call. It is not built from the per-invoice subtotals, which restart.
                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "TOTAL en caja " + FuncionesPropias.PonerComa(TotalPrecioVentaGlobal.ToString()), doc.PageSize.GetRight(1), doc.PageSize.GetTop(CuncurrentY), 0);
                    cb.EndText();

                    CuncurrentY += 35;

                    CuncurrentY += 75;

                }

                x++;

            }//Fin de Agareglar Las Facturas a la tabla

            // Resetting the shared fields after the loop lets the next call to pdf, or the printed
            // report, start at the first invoice, the top of the page and zero totals.
            saltarTodo = false;
            IniciarDesde = 0;

            TotalPrecioCompraGlobal = 0;
            TotalPrecioVentaGlobal = 0;
            TotalDifereciaGlobal = 0;

            CuncurrentY = 0;
            x = 0;
            z = 0;

            // Closing the document flushes the content and finishes the PDF file. This port of
            // iTextSharp leaves the file open, and the next reconciliation must write it again.
            doc.Close();
            salida.Close();
        }//Fin de Funcion PDF

        //Zona de botones
        private void buttonReporteCuadre_Click(object sender, EventArgs e)
        {
            SaltarTitulo = false;

            sumar = false;

            TotalGlobal = 0;
            indexRI = 0;

            // Periodo holds the same inclusive date range as IntervaloTiempo in pdf, but without
            // the leading AND and the Factura prefix.
            Periodo = "CAST(FechaFactura AS DATE) >= '" + dpDesde.Value.ToString("yyyy-MM-dd") + "' AND CAST(FechaFactura AS DATE) <= '" + dpHasta.Value.ToString("yyyy-MM-dd") + "'";


            // 827 by 1169 hundredths of an inch is 8.27 by 11.69 inches, the A4 size.
            System.Drawing.Printing.PaperSize ps = new System.Drawing.Printing.PaperSize("papersize", 827, 1169); //This is in hundredths of an inch
            printDocument1.DefaultPageSettings.PaperSize = ps;

            // When Laser is "Virtual" the printer name is left unchanged and the report is shown
            // in the preview instead of being printed.
            if (ConfigurarImpresora.Laser != "Virtual")
            {
                printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Laser;
            }


            // CuncurrentY and x are the same fields pdf advances. They are zeroed so drawing
            // starts at the top with the first invoice.
            CuncurrentY = 0;
            x = 0;

            printPreviewDialog1.Document = printDocument1;

            printPreviewDialog1.WindowState = FormWindowState.Maximized;


            // Print sends the pages straight to the named printer without a preview. Otherwise the
            // preview dialog opens maximised.
            if (ConfigurarImpresora.Laser != "Virtual")
            {
                printDocument1.Print();
            }
            else
            {
                printPreviewDialog1.ShowDialog();
            }

        }

    }
}
