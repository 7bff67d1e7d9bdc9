/*
 * Prints a supplier purchase invoice over as many pages as it needs, copies an existing sale into
 * a new consumer sale with a freshly issued NCF, issues those NCF numbers, and handles the form's
 * save or close button. The print handler is called once per page and carries its progress between
 * calls in form fields: CuncurrentY (the next vertical position), SaltarTitulo, SaltarArticulos
 * and IniciarDesde. IDFactura picks the record for both the printout and the copy. The copy calls
 * CalcularNCF before its insert runs, so a number is always issued before the new sale row exists.
 */
using MySqlConnector;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    public partial class MostrarDetalleFactura : Form
    {
        /// <summary>
        /// Draws one page per call and sets HasMorePages so the print framework calls it again.
        /// Each call re-reads the company row, the invoice header and the detail lines. It then
        /// draws the header unless SaltarTitulo is set, the detail rows from IniciarDesde unless
        /// SaltarArticulos is set, and finally the totals and signatures. CuncurrentY must already
        /// hold the first page's top position when printing starts. This method only resets it to
        /// 30 when it breaks to a new page.
        /// </summary>
        private void printDocument3_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {
            Font fuenteNombreNegocio = new Font("Times New Roman", 14);
            Font fuenteBasica = new Font("Times New Roman", 11);
            Font fuenteBasicaNegrita = new Font("Times New Roman", 11,FontStyle.Bold);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            // Almost every right-aligned value is drawn in one box running from x=50 to
            // x=50+740=790. With Far alignment its text ends at x=790, which forms the amount
            // column.
            int width = 740;
            float marginLeft = 50;
            // This one StringFormat has its Alignment changed many times below. At any point it
            // holds whatever alignment was set last, which is not necessarily Center.
            StringFormat formatoCentro = new StringFormat();
            formatoCentro.Alignment = StringAlignment.Center;

            // The company data is read by column position from the first row of datosempresa: 0 is
            // the name, 1 the address, 2 the phone and 3 the RNC. If the table is empty, Rows[0]
            // throws and nothing is printed.
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter dataAdapter = new MySqlDataAdapter(" SELECT * FROM datosempresa ", conexion);
            DataSet ds = new DataSet();
            dataAdapter.Fill(ds);

            string nombreNegocio = ds.Tables[0].Rows[0][0].ToString();

            // Joining the purchase invoice with its supplier gives one row that holds both invoice
            // columns (FechaFactura, NCF, Total, Codigo) and supplier columns (Nombre, telefono,
            // RNC, Direccion). Every header read below uses Rows[0] of this result.
            MySqlDataAdapter dataAdapterEncabezado = new MySqlDataAdapter("SELECT * FROM facturacompra, proveedores where facturacompra.IDProveedor = proveedores.ID and idFacrturaCompra = "+ IDFactura.ToString(), conexion);
            DataSet dsEncabezado = new DataSet();
            dataAdapterEncabezado.Fill(dsEncabezado);

            // The detail rows are later read by position. IniciarDesde stores the position where
            // the next page resumes, so it relies on this query returning the rows in the same
            // order on every page call.
            MySqlDataAdapter dataAdapterDetalle3 = new MySqlDataAdapter("SELECT * FROM detatallefactcompra where IDFactCompra = " + IDFactura.ToString() , conexion);
            DataSet dsDetalle3= new DataSet();
            dataAdapterDetalle3.Fill(dsDetalle3);


            float adjustedHeight = e1.Graphics.MeasureString(nombreNegocio, fuenteNombreNegocio, width, formatoCentro).Height;
            RectangleF drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
            // The header is drawn only on a page where SaltarTitulo is false. A page break sets it
            // to true, so continuation pages start directly with rows or totals at y=30.
            if (!SaltarTitulo)
            {
                x=0;
                string direccion = ds.Tables[0].Rows[0][1].ToString();
                string telefono = "Tel: " + ds.Tables[0].Rows[0][2].ToString();
                string rnc = "RCN: " + ds.Tables[0].Rows[0][3].ToString();
                // The first page drops 30 units before the business name. The logo is placed at a
                // fixed position and does not move CuncurrentY.
                CuncurrentY = CuncurrentY + 30;
                // The logo is optional. Any failure while loading or drawing logo.png, such as a
                // missing file or an unreadable image, is swallowed and the page prints without
                // it. The relative path is resolved against the process's current directory.
                try
                {
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile("logo.png"))
                    {
                        int altura = 60;
                        // The width is scaled to keep the aspect ratio at a fixed height of 60.
                        // For example, a 300x120 image gives 300*(60/120)=150, so it is drawn from
                        // x=670 to x=820. Wider logos reach further to the right.
                        int ancho = (int)((float)image.Width * ((float)altura / (float)image.Height));
                        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ancho, altura))
                        {
                            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                            {
                                g.DrawImage(image, new System.Drawing.Rectangle(0, 0,
                                    ancho, altura));
                            }
                            e1.Graphics.DrawImage(bmp, new System.Drawing.Rectangle(670, 10,
                                    ancho, altura));
                        }
                    }
                }
                catch
                {
                }
                
               
                // Each header line moves down by a fixed step (25, 25, 20, 20) rather than by its
                // measured height. Text that wraps inside the 740-wide box therefore runs into the
                // space of the next line.
                e1.Graphics.DrawString(nombreNegocio, fuenteNombreNegocio, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);
                CuncurrentY = CuncurrentY + 25;
                adjustedHeight = e1.Graphics.MeasureString(direccion, fuenteNombreNegocio, width, formatoCentro).Height;
                drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                e1.Graphics.DrawString(direccion, fuenteNombreNegocio, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);
                CuncurrentY = CuncurrentY + 25;
                adjustedHeight = e1.Graphics.MeasureString(telefono, fuenteBasica, width, formatoCentro).Height;
                drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                e1.Graphics.DrawString(telefono, fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);
                CuncurrentY = CuncurrentY + 20;
                adjustedHeight = e1.Graphics.MeasureString(rnc, fuenteBasica, width, formatoCentro).Height;
                drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                e1.Graphics.DrawString(rnc, fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);
                CuncurrentY = CuncurrentY + 20;
                // The date text is built here but drawn after the optional due-date line, so it
                // lands below that line when the due date is present.
                string NColumna = "FECHA: " + dsEncabezado.Tables[0].Rows[0]["FechaFactura"].ToString();
                CuncurrentY = CuncurrentY + 25;

                //#########################################################################################################################
                // FECHA A PAGAR
                //#########################################################################################################################
                if (dsEncabezado.Tables[0].Rows[0]["FechaFactura"].ToString() == "credito")
                {
                    // This branch runs only when the header's FechaFactura text equals "credito".
                    // It right-aligns the FechaLimitePago line against x=790 and adds 20 only in
                    // that case, which pushes everything below it down.
                    formatoCentro.Alignment = StringAlignment.Far;
                    adjustedHeight = e1.Graphics.MeasureString("Fecha Venc." + dsEncabezado.Tables[0].Rows[0]["FechaLimitePago"].ToString(), fuenteBasica, width, formatoCentro).Height;
                    drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                    e1.Graphics.DrawString("Fecha Venc." + dsEncabezado.Tables[0].Rows[0]["FechaLimitePago"].ToString(), fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);
                    CuncurrentY = CuncurrentY + 20;
                }

                // The date is right-aligned. The alignment is switched to Near and then straight
                // back to Far, so the next label is right-aligned too.
                formatoCentro.Alignment = StringAlignment.Far;
                adjustedHeight = e1.Graphics.MeasureString(NColumna, fuenteBasica, width, formatoCentro).Height;
                drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                e1.Graphics.DrawString(NColumna, fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);
                formatoCentro.Alignment = StringAlignment.Near;

                CuncurrentY = CuncurrentY + 20;
                formatoCentro.Alignment = StringAlignment.Far;
                // The text "contado" prints "Compra Contado". Any other value, including an empty
                // one, prints "Compra Credito". The label is right-aligned on the same row as the
                // invoice number, which is drawn at the left.
                if (dsEncabezado.Tables[0].Rows[0]["FechaFactura"].ToString() == "contado")
                {
                    adjustedHeight = e1.Graphics.MeasureString("Compra Contado", fuenteBasicaNegrita, width, formatoCentro).Height;
                    drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);                    
                    e1.Graphics.DrawString("Compra Contado", fuenteBasicaNegrita, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);
                }
                else
                {
                    adjustedHeight = e1.Graphics.MeasureString("Compra Credito", fuenteBasicaNegrita, width, formatoCentro).Height;
                    drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                    e1.Graphics.DrawString("Compra Credito", fuenteBasicaNegrita, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);
                }
                formatoCentro.Alignment = StringAlignment.Far;
                // The invoice number is Codigo, then a dash, then idFacrturaCompra, so an id of 15
                // prints ending in "-15". It is drawn at a point at the left margin, not in the
                // aligned box.
                e1.Graphics.DrawString("NO. Factura: " + dsEncabezado.Tables[0].Rows[0]["Codigo"].ToString()+"-"+ dsEncabezado.Tables[0].Rows[0]["idFacrturaCompra"].ToString(), fuenteBasicaNegrita, Brushes.Black, marginLeft, CuncurrentY);
                CuncurrentY = CuncurrentY + 20;
                e1.Graphics.DrawString("F.Origen: " + dsEncabezado.Tables[0].Rows[0]["NoFactura"].ToString(), fuenteBasicaNegrita, Brushes.Black, marginLeft, CuncurrentY);
                // F.Origen sits at the left and the comprobante number is right-aligned on the
                // same row.
                adjustedHeight = e1.Graphics.MeasureString("No.Comprobante: " + dsEncabezado.Tables[0].Rows[0]["NCF"].ToString(), fuenteBasicaNegrita, width, formatoCentro).Height;
                drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                e1.Graphics.DrawString("No.Comprobante: " + dsEncabezado.Tables[0].Rows[0]["NCF"].ToString(), fuenteBasicaNegrita, Brushes.Black, drawRect, formatoCentro);
                formatoCentro.Alignment = StringAlignment.Near;
                // The step here is only 10, so the dashed rule sits just under the last row. The
                // rule is drawn from x=0 and runs across the page.
                CuncurrentY = CuncurrentY + 10;
                e1.Graphics.DrawString("--------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", fuenteBasica, Brushes.Black, 0,CuncurrentY);

                CuncurrentY = CuncurrentY + 20;
                // The supplier block starts here. Left items are drawn at marginLeft, and right
                // items in the Far-aligned box, which formatoCentro holds from here to the column
                // headers.
                e1.Graphics.DrawString("Codigo: P-" + dsEncabezado.Tables[0].Rows[0]["ID"].ToString(), fuenteBasicaNegrita, Brushes.Black, marginLeft, CuncurrentY);
                formatoCentro.Alignment = StringAlignment.Far;
                adjustedHeight = e1.Graphics.MeasureString("Telefono: " + dsEncabezado.Tables[0].Rows[0]["telefono"].ToString(), fuenteBasica, width, formatoCentro).Height;
                drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                e1.Graphics.DrawString("Telefono: " + dsEncabezado.Tables[0].Rows[0]["telefono"].ToString(), fuenteBasicaNegrita, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);

                CuncurrentY = CuncurrentY + 20;
                adjustedHeight = e1.Graphics.MeasureString("RNC: " + dsEncabezado.Tables[0].Rows[0]["RNC"].ToString(), fuenteBasicaNegrita, width, formatoCentro).Height;
                // The RNC box is shifted 20 to the left, so its right edge is at x=770 instead of
                // 790. It shares the row with the supplier name at the left.
                drawRect = new RectangleF(marginLeft -20, CuncurrentY, width, adjustedHeight);
                e1.Graphics.DrawString("RNC: " + dsEncabezado.Tables[0].Rows[0]["RNC"].ToString(), fuenteBasicaNegrita, Brushes.Black, new RectangleF(marginLeft-20, CuncurrentY, width, adjustedHeight), formatoCentro);
                e1.Graphics.DrawString("Nombre: " + dsEncabezado.Tables[0].Rows[0]["Nombre"].ToString(), fuenteBasicaNegrita, Brushes.Black, marginLeft, CuncurrentY);

                CuncurrentY = CuncurrentY + 20;
                e1.Graphics.DrawString("Direccion: " + dsEncabezado.Tables[0].Rows[0]["Direccion"].ToString(), fuenteBasicaNegrita, Brushes.Black, marginLeft, CuncurrentY);
                CuncurrentY = CuncurrentY + 20;
                // The NCF line is drawn only when the value is non-empty. The 40-unit step below
                // happens either way, so an empty NCF leaves a blank gap.
                if (dsEncabezado.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    e1.Graphics.DrawString("NCF:" + dsEncabezado.Tables[0].Rows[0]["NCF"].ToString(), fuenteBasicaNegrita, Brushes.Black, marginLeft, CuncurrentY);
                }


                // The column headers sit at x=50, 150, 250, 350 and 600. "Monto" is right-aligned
                // against x=790 because formatoCentro is still Far from the supplier block, which
                // lines it up with the row totals.
                CuncurrentY = CuncurrentY + 40;
                e1.Graphics.DrawString("Codigo", fuenteBasicaNegrita, Brushes.Black, marginLeft, CuncurrentY);
                e1.Graphics.DrawString("Cantidad", fuenteBasicaNegrita, Brushes.Black, 150, CuncurrentY);
                e1.Graphics.DrawString("Formato", fuenteBasicaNegrita, Brushes.Black, 250, CuncurrentY);
                e1.Graphics.DrawString("Nombre", fuenteBasicaNegrita, Brushes.Black, 350, CuncurrentY);
                e1.Graphics.DrawString("Precio", fuenteBasicaNegrita, Brushes.Black, 600, CuncurrentY);
                adjustedHeight = e1.Graphics.MeasureString("Monto", fuenteBasicaNegrita, width, formatoCentro).Height;
                drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                e1.Graphics.DrawString("Monto", fuenteBasica, Brushes.Black, drawRect, formatoCentro);
                CuncurrentY = CuncurrentY + 5;
                e1.Graphics.DrawString("---------------------------------------------------------------------------------------------------------------------------------------------------------------------", fuenteBasica, Brushes.Black, 0, CuncurrentY);


                CuncurrentY = CuncurrentY + 20;
            }
            

            // SaltarArticulos is set only when the totals overflow a page. The page that follows
            // then skips both the header and the rows and goes straight to the totals.
            if (!SaltarArticulos)
            {
                // The loop starts at 0 on the first page and at the saved position on continuation
                // pages. Each row takes 20 units of height.
                for (int i = IniciarDesde; i < dsDetalle3.Tables[0].Rows.Count; i++)
                {

                    e1.Graphics.DrawString(dsDetalle3.Tables[0].Rows[i]["ArticuloCodigo"].ToString(), fuenteBasica, Brushes.Black, marginLeft, CuncurrentY);
                    // The quantity is drawn at x=170, which is 20 to the right of its header at
                    // x=150.
                    e1.Graphics.DrawString(dsDetalle3.Tables[0].Rows[i]["Cantidad"].ToString(), fuenteBasica, Brushes.Black, 170, CuncurrentY);
                    e1.Graphics.DrawString(dsDetalle3.Tables[0].Rows[i]["formato"].ToString(), fuenteBasica, Brushes.Black, 250, CuncurrentY);
                    // A name of 27 or more characters is cut to its first 27 characters, so a
                    // 30-character name loses its last 3. This keeps it clear of the price column
                    // at x=600.
                    if (dsDetalle3.Tables[0].Rows[i]["ArticuloNombre"].ToString().Length < 27)
                    {
                        e1.Graphics.DrawString(dsDetalle3.Tables[0].Rows[i]["ArticuloNombre"].ToString(), fuenteBasica, Brushes.Black, 350, CuncurrentY);
                    }
                    else
                    {
                        e1.Graphics.DrawString(dsDetalle3.Tables[0].Rows[i]["ArticuloNombre"].ToString().Substring(0, 27), fuenteBasica, Brushes.Black, 350, CuncurrentY);
                    }
                    e1.Graphics.DrawString(dsDetalle3.Tables[0].Rows[i]["ArticuloPrecioCompra"].ToString(), fuenteBasica, Brushes.Black, 600, CuncurrentY);

                    // The row total uses formatoCentro's current alignment. That is Far after a
                    // full header, and Center on a page where the header was skipped, because the
                    // StringFormat is created fresh on each call.
                    adjustedHeight = e1.Graphics.MeasureString(dsDetalle3.Tables[0].Rows[i]["Total"].ToString(), fuenteBasica, width, formatoCentro).Height;
                    drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
                    e1.Graphics.DrawString(dsDetalle3.Tables[0].Rows[i]["Total"].ToString(), fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);

                    CuncurrentY = CuncurrentY + 20;

                    // After each row the next position is checked against 1100. For example, a row
                    // drawn at y=1085 moves CuncurrentY to 1105, so the page ends. IniciarDesde
                    // becomes the next row's index, the header is skipped, and the return keeps
                    // the totals off this page.
                    if (CuncurrentY < 1100)
                    {
                        e1.HasMorePages = false;
                    }
                    else
                    {
                        CuncurrentY = 30;
                        IniciarDesde = i+1;
                        SaltarTitulo = true;
                        e1.HasMorePages = true;
                        return;
                    }
                }
            }
            // The totals section is reached after the last row, or right away on a page where
            // SaltarArticulos skipped the rows.
            e1.Graphics.DrawString("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", fuenteBasica, Brushes.Black, 0, CuncurrentY);
            CuncurrentY = CuncurrentY + 25;
            float varTempor;

            // Each subtotal is right-aligned against x=790. Its label is right-aligned in a box
            // starting at -100, so the label ends at -100+740=640, which leaves 150 units for the
            // amount. PonerComa formats the stored text before it is drawn.
            adjustedHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dsEncabezado.Tables[0].Rows[0]["CompraGrabada"].ToString().ToString()), fuenteBasica, width, formatoCentro).Height;
            drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dsEncabezado.Tables[0].Rows[0]["CompraGrabada"].ToString().ToString()), fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);

            adjustedHeight = e1.Graphics.MeasureString("Venta Gravada-- > ", fuenteBasica, width, formatoCentro).Height;
            drawRect = new RectangleF(-100, CuncurrentY, width, adjustedHeight);
            e1.Graphics.DrawString("Venta Gravada-- > ", fuenteBasica, Brushes.Black, new RectangleF(-100, CuncurrentY, width, adjustedHeight), formatoCentro);

            CuncurrentY = CuncurrentY + 20;

            adjustedHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dsEncabezado.Tables[0].Rows[0]["CompraExenta"].ToString()), fuenteBasica, width, formatoCentro).Height;
            drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dsEncabezado.Tables[0].Rows[0]["CompraExenta"].ToString()), fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);

            adjustedHeight = e1.Graphics.MeasureString("Venta Exenta ---> ", fuenteBasica, width, formatoCentro).Height;
            drawRect = new RectangleF(-100, CuncurrentY, width, adjustedHeight);
            e1.Graphics.DrawString("Venta Exenta ---> ", fuenteBasica, Brushes.Black, new RectangleF(-100, CuncurrentY, width, adjustedHeight), formatoCentro);

            CuncurrentY = CuncurrentY + 20;

            adjustedHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dsEncabezado.Tables[0].Rows[0]["CompraITBIS"].ToString()), fuenteBasica, width, formatoCentro).Height;
            drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dsEncabezado.Tables[0].Rows[0]["CompraITBIS"].ToString()), fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);

            adjustedHeight = e1.Graphics.MeasureString("Itbis ----> ", fuenteBasica, width, formatoCentro).Height;
            drawRect = new RectangleF(-100, CuncurrentY, width, adjustedHeight);
            e1.Graphics.DrawString("Itbis ----> ", fuenteBasica, Brushes.Black, new RectangleF(-100, CuncurrentY, width, adjustedHeight), formatoCentro);
            CuncurrentY = CuncurrentY + 20;




            // If the subtotals reach y=1026, the net total and signatures (about 125 more units)
            // move to a new page. That page skips the header and the rows but draws the rule and
            // the three subtotals again before the net amount.
            if (CuncurrentY < 1026)
            {
                e1.HasMorePages = false;
            }
            else
            {
                CuncurrentY = 30;
                SaltarArticulos = true;
                SaltarTitulo = true;
                e1.HasMorePages = true;
                return;
            }
            // The stored Total has its '$' removed and is parsed as a float in the current
            // culture. Text that still does not parse throws here, and nothing in this method
            // catches it.
            varTempor = float.Parse(FuncionesPropias.QuitaCaracter(dsEncabezado.Tables[0].Rows[0]["Total"].ToString(), '$'));
            adjustedHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(varTempor.ToString()), fuenteBasica, width, formatoCentro).Height;
            drawRect = new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight);
            e1.Graphics.DrawString(FuncionesPropias.PonerComa(varTempor.ToString()), fuenteBasica, Brushes.Black, new RectangleF(marginLeft, CuncurrentY, width, adjustedHeight), formatoCentro);

            // The label text that is measured is longer than the text that is drawn. Only the
            // one-line height is used, so both produce the same box.
            adjustedHeight = e1.Graphics.MeasureString("Neto a Pagar---------------> ", fuenteBasica, width, formatoCentro).Height;
            drawRect = new RectangleF(-100, CuncurrentY, width, adjustedHeight);
            e1.Graphics.DrawString("Neto a Pagar--------> ", fuenteBasica, Brushes.Black, new RectangleF(-100, CuncurrentY, width, adjustedHeight), formatoCentro);
            // The two signature rules are drawn at x=100 and x=300, with their captions offset 30
            // to the right of each.
            CuncurrentY = CuncurrentY + 45;
            e1.Graphics.DrawString(" -------------------------------- ", fuenteBasicaNegrita, Brushes.Black, 100, CuncurrentY);
            e1.Graphics.DrawString(" -------------------------------- ", fuenteBasicaNegrita, Brushes.Black, 300, CuncurrentY);
            CuncurrentY = CuncurrentY + 20;
            e1.Graphics.DrawString(" Firma Vendedor ", fuenteBasicaNegrita, Brushes.Black, 130, CuncurrentY);
            e1.Graphics.DrawString(" Firma Comprador ", fuenteBasicaNegrita, Brushes.Black, 330, CuncurrentY);
            CuncurrentY = CuncurrentY + 60;

            x++;
            e1.HasMorePages = false;
            // Clearing these means a later print from the same form starts again with the header
            // and from the first detail row.
            SaltarTitulo = false;
            IniciarDesde = 0;
        }


        /// <summary>
        /// Re-inserts the sale IDFactura from factura and detatalleventa as a new sale with a newly
        /// issued NCF. It then copies each of its lines under the new id. The original rows are
        /// only read, never changed.
        /// </summary>
        private void btnConvertir_Click(object sender, EventArgs e)
        {
            //#########################################################################################
            // Con esta este boton convierte la consulta del cuadre a venta
            //#########################################################################################
            
            MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexion());
            // If no factura row matches, Rows[0] below throws before anything is inserted or any
            // NCF is issued.
            MySqlDataAdapter adapterObtenFactu = new MySqlDataAdapter("SELECT * FROM factura  where  IDFactura =" + IDFactura.ToString(), con);
            DataTable tblObtenFactu = new DataTable();
            adapterObtenFactu.Fill(tblObtenFactu);

            MySqlDataAdapter adapterObtenDetalle = new MySqlDataAdapter(" SELECT * FROM detatalleventa WHERE IDFactura =" + IDFactura.ToString(), con);
            DataTable tblObtenDetalle = new DataTable();
            adapterObtenDetalle.Fill(tblObtenDetalle);

            //##########################################################################################
            // INSERTO EN LA TABLA FACTURA LA NUEVA FACTURA
            //##########################################################################################
            MySqlCommand commandInsertarEncabezado = new MySqlCommand();
            commandInsertarEncabezado.CommandType = CommandType.Text;
            // Most columns are copied from the original sale. FacturaEspeciales is fixed to
            // 'CONSUMIDOR FINAL', estado to 'pago', Adeudado to 0 and codigo to 'VCO'.
            commandInsertarEncabezado.CommandText = "INSERT INTO factura (FechaFactura," +
                "IDusuario," +
                "IDEmpleado," +
                "Total," +
                "TipoFactura," +
                "FacturaEspeciales," +
                "estado," +
                "Adeudado," +
                "pagado," +
                "codigo, " +
                "Itbis," +
                "NCF, " +
                "descuento, " +
                "VentGravada, " +
                "VentExenta, " +
                "VentBruta," +
                "ClienteNuevo," +
                "NombreCliente," +
                "CedulaCliente," +
                "TelefonoCliente," +
                "DireccionCliente," +
                "nota," +

                "vuelta," +
                "efectivoRecibido, " +
                "vendedor) VALUES (  " +
                "@FechaFactura, " +
                "@IDusuario," +
                "@IDEmpleado," +
                "@Total," +
                "@TipoFactura," +
                "'CONSUMIDOR FINAL' ," +
                "'pago', 0," +
                "@pagado," +
                "'VCO'," +
                "@Itbis," +
                "@NCF," +
                "@descuento," +
                "@VentGravada," +
                "@VentExenta," +
                "@VentBruta," +
                "@ClienteNuevo," +
                "@NombreCliente," +
                "@CedulaCliente," +
                "@TelefonoCliente," +
                "@DireccionCliente, " +
                "@nota, " +
                "@vuelta," +
                "@efectivoRecibido, " +
                "@vendedor)";
            // The original date is turned back into a DateTime by parsing its text in the current
            // culture, so the copy keeps the source sale's date rather than the current time.
            commandInsertarEncabezado.Parameters.AddWithValue("@FechaFactura", DateTime.Parse(tblObtenFactu.Rows[0]["FechaFactura"].ToString()));
            commandInsertarEncabezado.Parameters.AddWithValue("@IDusuario", tblObtenFactu.Rows[0]["IDusuario"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@IDEmpleado", tblObtenFactu.Rows[0]["IDEmpleado"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@Total", tblObtenFactu.Rows[0]["Total"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@TipoFactura", tblObtenFactu.Rows[0]["TipoFactura"].ToString());
            commandInsertarEncabezado.Parameters.AddWithValue("@pagado", tblObtenFactu.Rows[0]["pagado"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@Itbis", tblObtenFactu.Rows[0]["Itbis"]);
            // CalcularNCF runs here, while the parameters are built, on its own connection. Its
            // sequence increment and authorized-count decrement are already stored before the
            // insert executes, so a failing insert still uses up a number.
            commandInsertarEncabezado.Parameters.AddWithValue("@NCF", CalcularNCF());
            commandInsertarEncabezado.Parameters.AddWithValue("@descuento", tblObtenFactu.Rows[0]["descuento"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@VentGravada", tblObtenFactu.Rows[0]["VentGravada"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@VentExenta", tblObtenFactu.Rows[0]["VentExenta"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@VentBruta", tblObtenFactu.Rows[0]["VentBruta"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@ClienteNuevo", tblObtenFactu.Rows[0]["ClienteNuevo"].ToString());
            commandInsertarEncabezado.Parameters.AddWithValue("@NombreCliente", tblObtenFactu.Rows[0]["NombreCliente"].ToString());
            commandInsertarEncabezado.Parameters.AddWithValue("@CedulaCliente", tblObtenFactu.Rows[0]["CedulaCliente"].ToString());
            commandInsertarEncabezado.Parameters.AddWithValue("@TelefonoCliente", tblObtenFactu.Rows[0]["TelefonoCliente"].ToString());
            commandInsertarEncabezado.Parameters.AddWithValue("@DireccionCliente", tblObtenFactu.Rows[0]["DireccionCliente"].ToString());
            commandInsertarEncabezado.Parameters.AddWithValue("@nota", tblObtenFactu.Rows[0]["nota"].ToString());
            commandInsertarEncabezado.Parameters.AddWithValue("@vuelta", tblObtenFactu.Rows[0]["vuelta"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@efectivoRecibido", tblObtenFactu.Rows[0]["efectivoRecibido"]);
            commandInsertarEncabezado.Parameters.AddWithValue("@vendedor", tblObtenFactu.Rows[0]["vendedor"]);
            commandInsertarEncabezado.Connection = con;
            con.Open();
            // The insert is run through a reader. Read only advances it, and closing the
            // connection ends the reader.
            MySqlDataReader manejadorEncabezado = commandInsertarEncabezado.ExecuteReader();
            manejadorEncabezado.Read();
            con.Close();
            //#######################################################################################
            // OBTENGO EL ID DE LA NUEVA FACTURA
            //#######################################################################################
            MySqlCommand commandObteneId = new MySqlCommand();
            commandObteneId.CommandType = CommandType.Text;
            // The new sale's ID is the one generated by the insert above. The line inserts
            // below depend on this being the row just written.
            commandObteneId.CommandText = "SELECT  IDFactura FROM factura ORDER BY IDFactura DESC limit 1";
            commandObteneId.Connection = con;
            DataSet dsIdFactura = new DataSet();
            con.Open();
            // LastInsertedId is the value the driver recorded when the header insert ran on this
            // command. Opening and closing the connection around it does not query the server
            // again.
            int IdMax = Convert.ToInt32(commandInsertarEncabezado.LastInsertedId);
            con.Close();

            // The same command object is reused for every line, with its parameters cleared and
            // its text replaced. A sale with no lines produces a header with no lines.
            for (int i = 0; i < tblObtenDetalle.Rows.Count; i++)
            {
                commandInsertarEncabezado.Parameters.Clear();
                commandInsertarEncabezado.CommandText = "INSERT INTO detatalleventa (IDFactura,IDArticulo,P_D," +
                    "Cantidad,FacturaEspeciales,total, " +
                    "FechaFactura , Formato , GravadoITBIS , ITBIS, ArticuloNombre , " +
                    "ArticuloPrecioCompra, " +
                    "ArticuloPrecioVendido," +
                    "ArticuloCodigo,Unidades,PrecDetalle,PrecPorMayor," +

                    "FormatoDetalle,FormatoPorMayor) VALUES (@IDFactura, " +
                    "@IDArticulo," +
                    "@P_D, " +
                    "@Cantidad," +
                    "@FacturaEspeciales, " +
                    "@total," +
                    "@FechaFactura," +
                    "@Formato," +
                    "@GravadoITBIS," +
                    "@ITBIS," +
                    "@ArticuloNombre," +
                    "@ArticuloPrecioCompra," +
                    "@ArticuloPrecioVendido," +
                    "@ArticuloCodigo," +
                    "@Unidades," +
                    "@PrecDetalle," +
                    "@PrecPorMayor," +

                    "@FormatoDetalle," +
                    "@FormatoPorMayor" +
                    ")";
                // Each copied line is attached to the new sale's id, so the original sale's lines
                // stay as they were.
                commandInsertarEncabezado.Parameters.AddWithValue("@IDFactura", IdMax);
                commandInsertarEncabezado.Parameters.AddWithValue("@IDArticulo", tblObtenDetalle.Rows[i]["IDArticulo"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@P_D", tblObtenDetalle.Rows[i]["P_D"].ToString());
                commandInsertarEncabezado.Parameters.AddWithValue("@Cantidad", tblObtenDetalle.Rows[i]["Cantidad"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@FacturaEspeciales", tblObtenDetalle.Rows[i]["FacturaEspeciales"].ToString());
                commandInsertarEncabezado.Parameters.AddWithValue("@total", tblObtenDetalle.Rows[i]["total"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@FechaFactura", DateTime.Parse(tblObtenDetalle.Rows[0]["FechaFactura"].ToString()));
                commandInsertarEncabezado.Parameters.AddWithValue("@Formato", tblObtenDetalle.Rows[i]["Formato"].ToString());
                commandInsertarEncabezado.Parameters.AddWithValue("@GravadoITBIS", tblObtenDetalle.Rows[i]["GravadoITBIS"].ToString());
                commandInsertarEncabezado.Parameters.AddWithValue("@ITBIS", tblObtenDetalle.Rows[i]["ITBIS"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@ArticuloNombre", tblObtenDetalle.Rows[i]["ArticuloNombre"].ToString());
                commandInsertarEncabezado.Parameters.AddWithValue("@ArticuloPrecioCompra", tblObtenDetalle.Rows[i]["ArticuloPrecioCompra"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@ArticuloPrecioVendido", tblObtenDetalle.Rows[i]["ArticuloPrecioVendido"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@ArticuloCodigo", tblObtenDetalle.Rows[i]["ArticuloCodigo"].ToString());
                commandInsertarEncabezado.Parameters.AddWithValue("@Unidades", tblObtenDetalle.Rows[i]["Unidades"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@PrecDetalle", tblObtenDetalle.Rows[i]["PrecDetalle"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@PrecPorMayor", tblObtenDetalle.Rows[i]["PrecPorMayor"]);
                commandInsertarEncabezado.Parameters.AddWithValue("@FormatoDetalle", tblObtenDetalle.Rows[i]["FormatoDetalle"].ToString());
                commandInsertarEncabezado.Parameters.AddWithValue("@FormatoPorMayor", tblObtenDetalle.Rows[i]["FormatoPorMayor"].ToString());
                commandInsertarEncabezado.Connection = con;
                // Each line is inserted on its own open and close with no transaction. An error
                // partway through leaves the new header and the lines already inserted.
                con.Open();
                MySqlDataReader manejador = commandInsertarEncabezado.ExecuteReader();
                manejador.Read();
                con.Close();
            }
        }


        /// <summary>
        /// Issues the next consumer NCF in three steps. It advances the stored sequence for the
        /// 'CONSUMIDOR FINAL' row, joins the fixed prefix to the 8-digit padded number, and
        /// decrements the authorized count, warning when that count falls to the Alertar level.
        /// </summary>
        private string CalcularNCF()
        {
            string NCF = "";
            string NCFSecuencia = "00000000";
            MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexion());
            int Sarta = 0;
            bool ContinuarFor = true;

            MySqlCommand commandActu = new MySqlCommand();
            // The stored counter is incremented by SQL, and the number returned is the value this
            // update wrote.
            commandActu.CommandText = "UPDATE ncf SET secuenciaVariable = LAST_INSERT_ID(secuenciaVariable+1) WHERE descripcion = 'CONSUMIDOR FINAL'   ";
            commandActu.CommandType = CommandType.Text;
            commandActu.Connection = con;
            // LAST_INSERT_ID is kept per connection, so the UPDATE and the SELECT must run on the
            // same open connection. Closing it between them would lose the value the UPDATE set.
            con.Open();
            commandActu.ExecuteNonQuery();
            commandActu.CommandText = "SELECT LAST_INSERT_ID()";
            Sarta = Convert.ToInt32(commandActu.ExecuteScalar());
            con.Close();

            // The number is left-padded with zeros to 8 characters. For example, 42 gives
            // "00000000".Substring(2) = "000000", plus "42", which is "00000042". A number longer
            // than 8 digits makes Substring throw.
            NCFSecuencia = NCFSecuencia.Substring(Sarta.ToString().Length);
            NCFSecuencia = NCFSecuencia + Sarta.ToString();

            // The returned NCF is the secuenciaFija prefix followed by the 8 padded digits. If no
            // row has this description, Rows[0] throws.
            MySqlDataAdapter adapterObtenNCF = new MySqlDataAdapter(" SELECT secuenciaFija FROM ncf WHERE descripcion='CONSUMIDOR FINAL'", con);
            DataSet dsNCF = new DataSet();
            adapterObtenNCF.Fill(dsNCF);

            NCF = dsNCF.Tables[0].Rows[0][0].ToString();
            NCF = NCF + NCFSecuencia;
            NCFSecuencia = NCF;



            // The authorized count is read after the sequence has advanced and before the SQL
            // decrement below.
            adapterObtenNCF = new MySqlDataAdapter(" SELECT autorizados,Alertar FROM ncf WHERE descripcion='CONSUMIDOR FINAL'", con);
            dsNCF = new DataSet();
            adapterObtenNCF.Fill(dsNCF);
            int ncfAutorizadso = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
            int alertar = int.Parse(dsNCF.Tables[0].Rows[0]["Alertar"].ToString());

            // The in-memory copy repeats the SQL's rule of not going below 0, so the warning shows
            // the count that is left after this issue.
            if (ncfAutorizadso > 0)
            {
                ncfAutorizadso--;
            }

            commandActu = new MySqlCommand();
            // The stored count is decremented in SQL and never goes below 0.
            commandActu.CommandText = "UPDATE ncf SET autorizados = autorizados - 1  WHERE descripcion = 'CONSUMIDOR FINAL' AND autorizados > 0";
            commandActu.CommandType = CommandType.Text;
            commandActu.Connection = con;
            con.Open();
            commandActu.ExecuteNonQuery();
            con.Close();

            // A warning is shown when the remaining count is at or below Alertar. For example,
            // autorizados 11 with Alertar 10 leaves 10, and 10 > 10 is false, so it shows "SOLO
            // QUEDAN 10". A starting count of 12 leaves 11 and shows nothing.
            if (!(ncfAutorizadso > alertar))
            {
                System.Windows.Forms.MessageBox.Show("SOLO QUEDAN " + ncfAutorizadso.ToString() + " NCF CONSUMIDOR FINAL");
            }
            // The NCF is returned even when the authorized count is already 0. Only a message is
            // shown, and issuing is not blocked.
            return NCFSecuencia;

        }

        /// <summary>
        /// The handler is empty, so the panel keeps its default painting.
        /// </summary>
        private void panelArriba_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// The same button either saves or closes, depending on its current text. Only the text
        /// "Guardar" runs the save path.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (btnCancelar.Text == "Guardar")
            {
                try{
                    // When cash is not selected, the amount checks are skipped entirely.
                    if (!rbEfectivo.Checked)
                    {                     
                        if (recibir == true)
                        {
                            // With recibir set, the received invoices are processed and the form
                            // closes. Otherwise DialogResult is set to OK for the caller, which
                            // also closes a form that was opened with ShowDialog.
                            ProcesarFacturasRecibidas();
                        this.Close();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    }
                    else
                    {
                        // The cash received must cover the total with its '$' removed. For
                        // example, a total of "$1500" and cash of "1000" gives 1000 < 1500, so a
                        // message is shown and the form stays open.
                        if (float.Parse(textBoxEfectivo.Text) < float.Parse(textBoxTotal.Text.Replace("$", "")) && rbEfectivo.Checked)
                        {
                            MessageBox.Show("Efectivo No valido ");
                            return;
                        }
                        // A negative change amount is also rejected, even when the cash check
                        // above has passed.
                        if (float.Parse(textBoxVuelta.Text) < 0 && rbEfectivo.Checked)
                        {
                            MessageBox.Show("Efectivo No valido ");
                            return;
                        }

                        if (recibir == true)
                        {
                            ProcesarFacturasRecibidas();
                        this.Close();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    }
                }
                catch
                {
                    // Any exception in the save path is reported with this same message and the
                    // form stays open. That includes unparsable numbers and errors from
                    // ProcesarFacturasRecibidas.
                    MessageBox.Show("Efectivo No valido");
                }
                
            }
            else
            {
                // Any text other than "Guardar" only closes the form, and no DialogResult is set.
                this.Close();
            }
        }
    }
}
