/*
 * Prints two reports from the cuadre form: a multi-page sales report that lists each invoice with
 * its item lines, its total and any cancelled receipts, and a one-page narrow receipt that copies
 * the cash summary already shown in the form's text boxes. The sales report runs across several
 * PrintPage calls and keeps its place in form fields (this.x for the invoice, z and IniciarDesde
 * for the item row, Sumar, saltarTodo, CuncurrentY and the running totals). When a page fills, the
 * handler returns mid-invoice and the next call resumes from those fields. The fields are reset
 * only after the last invoice is drawn. The print button sends the small receipt either to a
 * configured printer or to a preview dialog.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MySqlConnector;
using System.Drawing;
using System.Drawing.Printing;

namespace Almacen
{
    public partial class Cuadre : Form
    {
        /// <summary>
        /// Draws one page of the sales report each time it is called. Multiple pages work by
        /// setting HasMorePages and returning early, so all progress must live in fields, not
        /// locals. Each call queries the database again and indexes the result by this.x. Because
        /// of that, the invoice list must come back in the same order and size on every page of one
        /// print job.
        /// </summary>
        private void printDocument3_PrintPage(object sender, PrintPageEventArgs e1)
        {
            SaltarTitulo = false;
            // One connection is used for every adapter in this call. DataAdapter.Fill opens a
            // closed connection and closes it again afterwards, so no explicit Open is needed.
            MySqlConnection myConnection = new MySqlConnection(ConexionDB.obtenerConexion());

            // Invoices joined with their detail and article rows produce one row per item. The
            // UNION (without ALL) collapses those rows back to one per invoice. The first branch
            // takes the name from usuarios when ClienteNuevo is 'n', and the second takes
            // NombreCliente when it is 'Y'. Columns by index: 0 code-id, 1 date, 2 name, 3
            // IDFactura. IntervaloTiempo is pasted straight after the WHERE condition, so it must
            // be empty or begin with a connector such as AND.
            MySqlDataAdapter adapter = new MySqlDataAdapter("select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura, factura.IDusuario FROM factura, usuarios,detatalleventa,articulo   WHERE  detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID  AND articulo.tipoArticulo<>'led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado' union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, factura.IDusuario FROM factura, detatalleventa, articulo WHERE  factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura   where   factura.Codigo <>'' " + IntervaloTiempo + "  ORDER BY factura.IDFactura DESC", myConnection);

            DataSet set = new DataSet();
            adapter.Fill(set);

            Font MyFont = new Font("Times New Roman", 9);
            SolidBrush StringBrush = new SolidBrush(Color.Black);

            // Here x is the field this.x, the current invoice index. An early return leaves it
            // unchanged, so the next page continues with the same invoice.
            while (x < set.Tables[0].Rows.Count)
            {
                StringFormat StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Center;
                // The local x (left margin 50) shadows the field inside the loop. Every rectangle
                // below therefore spans 50 to 810 horizontally, while this.x still means the
                // invoice index.
                int width = 760;
                float x = 50;
                float height = 0;
                RectangleF rect1 = new RectangleF(x, CuncurrentY, width, height);
                Font selbFont = new Font("Times New Roman", 14);

                // saltarTodo becomes true once the last invoice has been drawn. If the grand total
                // then has to move to a new page, the next call skips all invoice drawing and goes
                // straight to the total block.
                if (!saltarTodo)
                {
                    // Encabezado Factura
                    if (this.x == 0)
                    {

                        StrFormat = new StringFormat();
                        StrFormat.Alignment = StringAlignment.Center;
                        MySqlDataAdapter adapter1 = new MySqlDataAdapter(" SELECT * FROM datosempresa", myConnection);
                        DataSet set1 = new DataSet();
                        adapter1.Fill(set1);
                        // Takes the first row of datosempresa by column position (0 name, 1
                        // address, 2 phone, 3 RCN). An empty table makes Rows[0] throw.
                        string Nombre = set1.Tables[0].Rows[0][0].ToString();
                        string Direccion = set1.Tables[0].Rows[0][1].ToString();
                        string Telefono = "Tel: " + set1.Tables[0].Rows[0][2].ToString();
                        string Ruc = "RCN: " + set1.Tables[0].Rows[0][3].ToString();

                        CuncurrentY += 20;
                        height = e1.Graphics.MeasureString(Nombre, selbFont, width, StrFormat).Height; ;
                        rect1 = new RectangleF(x, CuncurrentY, width, height);
                        e1.Graphics.DrawString(Nombre, selbFont, Brushes.Black, rect1, StrFormat);

                        CuncurrentY += 20;
                        height = e1.Graphics.MeasureString(Direccion, selbFont, width, StrFormat).Height;
                        rect1 = new RectangleF(x, CuncurrentY, width, height);
                        e1.Graphics.DrawString(Direccion, selbFont, Brushes.Black, rect1, StrFormat);

                        CuncurrentY += 25;
                        height = e1.Graphics.MeasureString(Telefono, MyFont, width, StrFormat).Height;
                        rect1 = new RectangleF(x, CuncurrentY, width, height);
                        e1.Graphics.DrawString(Telefono, MyFont, Brushes.Black, rect1, StrFormat);

                        CuncurrentY += 20;
                        height = e1.Graphics.MeasureString(Ruc, MyFont, width, StrFormat).Height;
                        rect1 = new RectangleF(x, CuncurrentY, width, height);
                        e1.Graphics.DrawString(Ruc, MyFont, Brushes.Black, rect1, StrFormat);

                        CuncurrentY += 40;
                        Font selbFont1 = new Font("Times New Roman", 12);
                        e1.Graphics.DrawString("Reporte de Factura de Venta ", selbFont1, Brushes.Black, 10, CuncurrentY);

                        // The printed date comes from the database server clock via NOW(), not
                        // from the local machine.
                        MySqlDataAdapter adapterFecha = new MySqlDataAdapter("SELECT  NOW()", myConnection);
                        DataSet setFecha = new DataSet();
                        adapterFecha.Fill(setFecha);
                        StrFormat.Alignment = StringAlignment.Far;
                        height = e1.Graphics.MeasureString("Fecha: " + setFecha.Tables[0].Rows[0][0].ToString(), MyFont, width, StrFormat).Height;
                        rect1 = new RectangleF(x, CuncurrentY, width, height);
                        e1.Graphics.DrawString("Fecha: " + setFecha.Tables[0].Rows[0][0].ToString(), MyFont, Brushes.Black, rect1, StrFormat);
                    }
                    // This 30-unit gap is also added when an invoice resumes on a new page, so
                    // continued rows start at 70 rather than 40.
                    CuncurrentY += 30;

                    float CancelPrecioProducto = 0;
                    float PrecioVentaDetalle = 0;
                    float Diferencia = 0;
                    // Loads the item lines of the current invoice through a parameter, excluding
                    // articles of type 'led'. Only columns 1 (name), 2 (quantity), 5 (price sold)
                    // and 7 (format) are printed.
                    MySqlDataAdapter adapterD = new MySqlDataAdapter("SELECT IDFactura, ArticuloNombre, Cantidad , detatalleventa.P_D, ArticuloPrecioCompra, ArticuloPrecioVendido ,FechaFactura  AS'PRECIO COMPRA DETALLE' , detatalleventa.Formato  FROM detatalleventa, articulo   where detatalleventa.IDArticulo = articulo.ID AND articulo.tipoArticulo <> 'led'   AND   detatalleventa.IDFactura = @IDFactura", myConnection);
                    adapterD.SelectCommand.Parameters.AddWithValue("@IDFactura", set.Tables[0].Rows[this.x][3].ToString());

                    DataSet setD = new DataSet();
                    adapterD.Fill(setD);

                    // Sumar is true only when this invoice is resuming after a page break. In that
                    // case the per-invoice totals keep what the earlier page added. Otherwise they
                    // start at zero.
                    if (!Sumar)
                    {
                        TotalPrecioCompra = 0;
                        TotalPrecioVenta = 0;
                        TotalDiferecia = 0;
                    }

                    // z is a field so its value can be saved into IniciarDesde when a page fills.
                    // Normally IniciarDesde is 0.
                    for (z = IniciarDesde; z < setD.Tables[0].Rows.Count; z++)
                    {
                        // The space check runs before each item row is drawn. At a Y of 1050 or
                        // more, the row index is saved, Y goes back to 40 and the method returns
                        // with HasMorePages set. this.x is not advanced, so the next call
                        // re-queries the same invoice and continues from row z. Once a row fits,
                        // IniciarDesde is reset to 0 so the following invoices start from their
                        // first row.
                        if (CuncurrentY < 1050)
                        {
                            e1.HasMorePages = false;
                            Sumar = false;
                            IniciarDesde = 0;
                        }
                        else
                        {
                            IniciarDesde = z;
                            CuncurrentY = 40;
                            Sumar = true;
                            e1.HasMorePages = true;
                            return;
                        }


                        // The invoice sub-header and column headings are drawn only for row 0. A
                        // continuation page that starts at a later row shows item lines without
                        // headings.
                        if (z == 0)
                        {

                            StrFormat.Alignment = StringAlignment.Far;
                            height = e1.Graphics.MeasureString("Fecha", MyFont, width, StrFormat).Height;
                            rect1 = new RectangleF(x, CuncurrentY, width, height);
                            e1.Graphics.DrawString("Fecha", MyFont, Brushes.Black, rect1, StrFormat);


                            StrFormat.Alignment = StringAlignment.Center;
                            height = e1.Graphics.MeasureString("Cliente", MyFont, width, StrFormat).Height;
                            rect1 = new RectangleF(x, CuncurrentY, width, height);
                            e1.Graphics.DrawString("Cliente", MyFont, Brushes.Black, rect1, StrFormat);


                            e1.Graphics.DrawString("Factura", MyFont, Brushes.Black, 10, CuncurrentY);

                            CuncurrentY += 15;
                            e1.Graphics.DrawString(set.Tables[0].Rows[this.x][0].ToString(), MyFont, Brushes.Black, 10, CuncurrentY);//Codigo
                                                                                                                                     // Fecha de Factura

                            StrFormat.Alignment = StringAlignment.Far;
                            // Drops the last 14 characters of the date text to keep only the date
                            // part. A text shorter than 14 characters makes Substring throw
                            // ArgumentOutOfRangeException.
                            height = e1.Graphics.MeasureString((set.Tables[0].Rows[this.x][1].ToString()).Substring(0, (set.Tables[0].Rows[this.x][1].ToString()).Length - 14), MyFont, width, StrFormat).Height;
                            rect1 = new RectangleF(x, CuncurrentY, width, height);
                            e1.Graphics.DrawString((set.Tables[0].Rows[this.x][1].ToString()).Substring(0, (set.Tables[0].Rows[this.x][1].ToString()).Length - 14), MyFont, Brushes.Black, rect1, StrFormat);

                            StrFormat.Alignment = StringAlignment.Center;
                            height = e1.Graphics.MeasureString((set.Tables[0].Rows[this.x][1].ToString()).Substring(0, (set.Tables[0].Rows[this.x][1].ToString()).Length - 14), MyFont, width, StrFormat).Height;
                            rect1 = new RectangleF(x, CuncurrentY, width, height);
                            // Column 2 is the user name or the walk-in customer name, depending on
                            // which UNION branch produced the row.
                            e1.Graphics.DrawString(set.Tables[0].Rows[this.x][2].ToString(), MyFont, Brushes.Black, rect1, StrFormat);

                            CuncurrentY += 30;


                            //Dibujar Barra
                            Pen pluma = new Pen(Color.Turquoise, 15);
                            // A 15-wide turquoise pen stroked around a 10-high rectangle gives a
                            // thick band across the page behind the column headings.
                            Rectangle rec = new Rectangle(0, CuncurrentY, 1000, 10);
                            e1.Graphics.DrawRectangle(pluma, rec);

                            e1.Graphics.DrawString("PRODUCTO", MyFont, Brushes.Black, 60, CuncurrentY);
                            e1.Graphics.DrawString("CANTIDAD", MyFont, Brushes.Black, 400, CuncurrentY);
                            e1.Graphics.DrawString("FORMATO", MyFont, Brushes.Black, 480, CuncurrentY);
                            StrFormat.Alignment = StringAlignment.Far;
                            height = e1.Graphics.MeasureString("P.VENTA", MyFont, width, StrFormat).Height;
                            rect1 = new RectangleF(x, CuncurrentY, width, height);
                            e1.Graphics.DrawString("P.VENTA", MyFont, Brushes.Black, rect1, StrFormat);

                            CuncurrentY += 20;
                        }




                        e1.Graphics.DrawString(setD.Tables[0].Rows[z][1].ToString(), MyFont, Brushes.Black, 60, CuncurrentY);
                        e1.Graphics.DrawString(setD.Tables[0].Rows[z][2].ToString(), MyFont, Brushes.Black, 400, CuncurrentY);

                        e1.Graphics.DrawString(setD.Tables[0].Rows[z][7].ToString(), MyFont, Brushes.Black, 480, CuncurrentY);

                        // The line amount is the price sold times the quantity. For example, 12.5
                        // × 4 gives 50. Both values are parsed with float.Parse under the current
                        // culture, so the database text must match that culture's number format.
                        PrecioVentaDetalle = float.Parse(setD.Tables[0].Rows[z][5].ToString()) * float.Parse(setD.Tables[0].Rows[z][2].ToString());
                        // CancelPrecioProducto is never changed from 0 in this method. Diferencia
                        // therefore equals the line amount (50 in the example above), and the
                        // purchase totals gain nothing.
                        Diferencia = PrecioVentaDetalle - CancelPrecioProducto;

                        height = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(PrecioVentaDetalle.ToString()), MyFont, width, StrFormat).Height;
                        rect1 = new RectangleF(x, CuncurrentY, width, height);
                        e1.Graphics.DrawString(FuncionesPropias.PonerComa(PrecioVentaDetalle.ToString()), MyFont, Brushes.Black, rect1, StrFormat);

                        // The per-invoice totals feed the invoice footer. The Global totals
                        // accumulate across all invoices and pages, and are cleared only after the
                        // loop ends.
                        TotalPrecioCompra += CancelPrecioProducto;
                        TotalPrecioVenta += PrecioVentaDetalle;
                        TotalDiferecia += Diferencia;

                        TotalPrecioCompraGlobal += CancelPrecioProducto;
                        TotalPrecioVentaGlobal += PrecioVentaDetalle;
                        TotalDifereciaGlobal += Diferencia;

                        CuncurrentY += 20;
                    }

                    // Clearing Sumar here means the next invoice resets its totals instead of
                    // adding to this one.
                    Sumar = false;
                    // Dibuja el Fin
                    height = e1.Graphics.MeasureString("Total ", MyFont, width, StrFormat).Height;
                    rect1 = new RectangleF(x, CuncurrentY, width, height);
                    // Moves back up 20 units so the underline sits just below the last item row,
                    // which had already advanced Y.
                    CuncurrentY -= 20;
                    height = e1.Graphics.MeasureString("_______________________", MyFont, width, StrFormat).Height;
                    rect1 = new RectangleF(x, CuncurrentY, width, height);
                    e1.Graphics.DrawString("_______________________", MyFont, Brushes.Black, rect1, StrFormat);
                    CuncurrentY += 15;
                    // TotalPrecioVenta is the sum of this invoice's line amounts, including lines
                    // drawn on an earlier page when the invoice was split.
                    height = e1.Graphics.MeasureString("Total------> " + FuncionesPropias.PonerComa(TotalPrecioVenta.ToString()), MyFont, width, StrFormat).Height;
                    rect1 = new RectangleF(x, CuncurrentY, width, height);
                    e1.Graphics.DrawString("Total------> " + FuncionesPropias.PonerComa(TotalPrecioVenta.ToString()), MyFont, Brushes.Black, rect1, StrFormat);
                    CuncurrentY += 20;

                    // Loads the receipts marked 'Cancelado' for the same invoice. MySQL
                    // FORMAT(..., 2) returns the amount as text with two decimals, so it is
                    // printed as-is rather than parsed.
                    MySqlDataAdapter adapter2 = new MySqlDataAdapter("SELECT CONCAT( historialabonos.codigo,'-', historialabonos.ID) as 'Codigo', FORMAT( historialabonos.Importe, 2) AS Importe, historialabonos.Fecha FROM historialabonos WHERE historialabonos.estado = 'Cancelado'  and IDFactura = @IDFactura", myConnection);
                    adapter2.SelectCommand.Parameters.AddWithValue("@IDFactura", set.Tables[0].Rows[this.x][3].ToString());
                    DataSet set2 = new DataSet();
                    adapter2.Fill(set2);

                    for (int x1 = 0; x1 < set2.Tables[0].Rows.Count; x1++)
                    {
                        // The block title and its rule are drawn once, before the first receipt.
                        // An invoice without cancelled receipts gets no block at all.
                        if (x1 == 0)
                        {
                            e1.Graphics.DrawString("Recibo de Ingreso Cancelado", MyFont, Brushes.Black, 620, CuncurrentY);
                            e1.Graphics.DrawString("_____________________________________________", MyFont, Brushes.Black, 550, CuncurrentY);
                            CuncurrentY += 20;
                        }

                        e1.Graphics.DrawString(set2.Tables[0].Rows[x1][0].ToString() + "---> Cancelado", MyFont, Brushes.Black, 550, CuncurrentY);
                        // Applies the same 14-character trim to the receipt date, with the same
                        // length requirement.
                        e1.Graphics.DrawString(set2.Tables[0].Rows[x1][2].ToString().Substring(0, set2.Tables[0].Rows[x1][2].ToString().Length - 14), MyFont, Brushes.Black, 680, CuncurrentY);


                        height = e1.Graphics.MeasureString("$" + set2.Tables[0].Rows[x1][1].ToString(), MyFont, width, StrFormat).Height;
                        rect1 = new RectangleF(x, CuncurrentY, width, height);
                        e1.Graphics.DrawString("$" + set2.Tables[0].Rows[x1][1].ToString(), MyFont, Brushes.Black, rect1, StrFormat);

                        CuncurrentY += 20;
                    }

                    // The receipt block has no page-fit check. Only item rows and the grand total
                    // test the remaining space.
                    CuncurrentY += 45;
                }


                // Reached after the last invoice, or directly on a follow-on page when saltarTodo
                // skipped the invoice block.
                if (this.x == set.Tables[0].Rows.Count - 1)
                {

                    saltarTodo = true;
                    // The grand total block needs roughly 145 units below Y, so it is drawn only
                    // when Y is under 900. Otherwise Y resets to 40 and the method returns. On the
                    // next call saltarTodo is true, this branch runs again at the top of a fresh
                    // page, and the total is printed there.
                    if (CuncurrentY < 900)
                    {
                        e1.HasMorePages = false;

                    }
                    else
                    {
                        CuncurrentY = 40;
                        e1.HasMorePages = true;

                        return;
                    }

                    Font selbFont13 = new Font("Times New Roman", 17);

                    e1.Graphics.DrawString("__________________________________________________________________________________________________________________________________________________________________________________________________________", selbFont13, Brushes.Black, 0, CuncurrentY);

                    CuncurrentY += 35;
                    // TotalPrecioVentaGlobal is the sum of every printed item line across all
                    // invoices and pages of this print job.
                    height = e1.Graphics.MeasureString("TOTAL en caja " + FuncionesPropias.PonerComa(TotalPrecioVentaGlobal.ToString()), selbFont13, width, StrFormat).Height;
                    rect1 = new RectangleF(x, CuncurrentY, width, height);
                    e1.Graphics.DrawString("TOTAL en caja " + FuncionesPropias.PonerComa(TotalPrecioVentaGlobal.ToString()), selbFont13, Brushes.Black, rect1, StrFormat);

                    CuncurrentY += 35;
                    CuncurrentY += 75;

                    StrFormat.Alignment = StringAlignment.Center;
                }
                // Advancing here, after a fully drawn invoice, is what lets a page-break return
                // resume at the same invoice.
                this.x++;
            }
            // Reached only once every invoice is done, or at once when the query returns no rows.
            // Clearing the shared fields lets the next print job start from the first invoice with
            // zero totals. HasMorePages stays as set above, so printing stops.
            saltarTodo = false;
            IniciarDesde = 0;
            TotalPrecioCompraGlobal = 0;
            TotalPrecioVentaGlobal = 0;
            TotalDifereciaGlobal = 0;
            CuncurrentY = 0;
            this.x = 0;
            z = 0;
        }
        
        /// <summary>
        /// PaperSize is given in hundredths of an inch, so 280 × 650 is a 2.8 × 6.5 inch slip. When
        /// PtoVta is "Virtual" the slip only goes to the preview dialog. Any other value is used as
        /// the printer name and printed directly, which raises printDocumentPeq_PrintPage.
        /// </summary>
        private void btnImprimir_Click(object sender, System.EventArgs e)
        {
            PaperSize PS = new PaperSize("papersize", 280, 650);
            this.printDocumentPeq.DefaultPageSettings.PaperSize = PS;
            this.printPreviewDialog1.Document = this.printDocumentPeq;

            if (ConfigurarImpresora.PtoVta != "Virtual")
            {
                this.printDocumentPeq.PrinterSettings.PrinterName = ConfigurarImpresora.PtoVta;
                this.printDocumentPeq.Print();
            }
            else
            {
                this.printPreviewDialog1.ShowDialog(); ;
            }

        }

        /// <summary>
        /// Draws the whole slip on one page, since HasMorePages is never set. It writes to the same
        /// CuncurrentY and this.x fields as the multi-page report and resets them at the start, so
        /// it does not depend on where that report stopped.
        /// </summary>
        private void printDocumentPeq_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {
            CuncurrentY = 10;
            this.x = 0;
            Font selbFont = new Font("Times New Roman", 9);
            Font selbFont1 = new Font("Times New Roman", 9);
            SolidBrush StringBrush = new SolidBrush(Color.Black);

            // Encabezado Factura
            StringFormat StrFormat = new StringFormat();
            StrFormat.Alignment = StringAlignment.Center;

            // The layout width of 280 matches the paper width set in btnImprimir_Click, so centred
            // text is centred on the slip.
            int width = 280;
            float x = 0;



            MySqlConnection myConnection = new MySqlConnection(ConexionDB.obtenerConexion());

            MySqlDataAdapter adapter = new MySqlDataAdapter(" SELECT * FROM datosempresa", myConnection);
            MySqlDataAdapter adapterH = new MySqlDataAdapter(" SELECT now()", myConnection);

            DataSet set = new DataSet();
            adapter.Fill(set);
            DataSet setH = new DataSet();
            adapterH.Fill(setH);
            // Uses the same datosempresa column positions as the sales report. An empty table
            // throws here too.
            string Nombre = set.Tables[0].Rows[0][0].ToString();
            string Direccion = set.Tables[0].Rows[0][1].ToString();
            string Telefono = "Tel: " + set.Tables[0].Rows[0][2].ToString();
            string Ruc = "RCN: " + set.Tables[0].Rows[0][3].ToString();
            string FechaHoy = setH.Tables[0].Rows[0][0].ToString();

            StrFormat.Alignment = StringAlignment.Center;
            float height = e1.Graphics.MeasureString(Nombre, selbFont, width, StrFormat).Height;
            RectangleF rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString(Nombre, selbFont, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString(Direccion, selbFont, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString(Direccion, selbFont, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString(Ruc, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString(Ruc, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            StrFormat.Alignment = StringAlignment.Center;
            height = e1.Graphics.MeasureString(Telefono, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString(Telefono, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;

            // Together with the line above, this leaves a 45-unit gap between the header and the
            // date.
            CuncurrentY += 25;


            StrFormat.Alignment = StringAlignment.Near;
            // The date uses the local clock with "hh", which is a 12-hour value with no AM/PM
            // marker.
            height = e1.Graphics.MeasureString(DateTime.Now.ToString("yyyy/MM/dd hh:mm"), selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString(DateTime.Now.ToString("yyyy/MM/dd hh:mm"), selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            StrFormat.Alignment = StringAlignment.Near;
            height = e1.Graphics.MeasureString(Telefono, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString(Telefono, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            StrFormat.Alignment = StringAlignment.Near;
            height = e1.Graphics.MeasureString("Cuadre General", selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Cuadre General", selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            StrFormat.Alignment = StringAlignment.Near;
            // Prints whatever text the employee combo box currently shows, so the slip reflects
            // the selection at print time.
            height = e1.Graphics.MeasureString("Cuadre correspondiente a " + comboBoxEmpleados.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Cuadre correspondiente a " + comboBoxEmpleados.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            StrFormat.Alignment = StringAlignment.Near;
            height = e1.Graphics.MeasureString("Cuadre impreso por: " + FuncionesPropias.USUARIO , selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Cuadre impreso por: " + FuncionesPropias.USUARIO, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            e1.Graphics.DrawString("======================", selbFont1, Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;
            // The summary figures are copied as text from the form's text boxes with no
            // recalculation. The slip always matches what is on screen, even if a box was edited
            // by hand.
            height = e1.Graphics.MeasureString("Venta Contado  ---> " + textBoxVetanContado.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Venta Contado  ---> " + textBoxVetanContado.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("Total Cobrado  ---> " + textBoxTotalCobrado.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Total Cobrado  ---> " + textBoxTotalCobrado.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("Venta Credito  ---> " + textBoxVentaCredito.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Venta Credito  ---> " + textBoxVentaCredito.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("F. Cancelado  ---> " + textBoxFacturaCancelado.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("F. Cancelado  ---> " + textBoxFacturaCancelado.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("RI. Cancelado  ---> " + textBoxRICancelado.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("RI. Cancelado  ---> " + textBoxRICancelado.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("Total Cancelado  ---> " + textBoxTotalCancelado.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Total Cancelado  ---> " + textBoxTotalCancelado.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("Desembolsado  ---> " + textBoxDesembolsado.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Desembolsado  ---> " + textBoxDesembolsado.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("Total Flujo  ---> " + textBoxTotalFlujo.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Total Flujo  ---> " + textBoxTotalFlujo.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("----------------------------", selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("----------------------------", selbFont1, Brushes.Black, rect1, StrFormat);

            CuncurrentY += 20;
            height = e1.Graphics.MeasureString("Total en caja  ---> " + textBoxTotalCaja.Text, selbFont1, width, StrFormat).Height;
            rect1 = new RectangleF(x, CuncurrentY, width, height);
            e1.Graphics.DrawString("Total en caja  ---> " + textBoxTotalCaja.Text, selbFont1, Brushes.Black, rect1, StrFormat);

            // These two marker lines place printed content 50 and then 170 units below the last
            // total, lengthening the printed output past the figures.
            CuncurrentY += 50;
            e1.Graphics.DrawString("...", selbFont1, Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 120;
            e1.Graphics.DrawString("...", selbFont1, Brushes.Black, 0, CuncurrentY);

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// ShowDialog opens the counter form modally, so this form waits until it is closed.
        /// </summary>
        private void btnContar_Click(object sender, System.EventArgs e)
        {
            frmContador frm = new frmContador();
            frm.ShowDialog();
        }

        /// <summary>
        /// With disposing true, the designer's components container is released before the base
        /// Form cleans up. From a finalizer (disposing false), only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
