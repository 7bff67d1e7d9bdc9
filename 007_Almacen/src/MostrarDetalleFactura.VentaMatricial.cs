/*
 * Prints one sale on a page by handling the PrintPage event. It pulls the company data, the sale
 * header, the customer, the line items and the cashier from MySQL and draws them from top to
 * bottom with GDI+. One vertical cursor, CuncurrentY, is moved down after each block and sometimes
 * moved back up, so that right-aligned and left-aligned text can share the same rows. Form state
 * decides what is printed: preventa switches every query to the pre-sale tables, facturaOnline
 * replaces the company data with static fields, and SaltarTitulo, SaltarArticulos and IniciarDesde
 * decide which parts appear on the current page. When the item list reaches the bottom margin, the
 * handler records where it stopped, asks for another page and returns; the page where the list
 * ends prints the totals, signatures and cashier and resets the paging fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Almacen
{
    public partial class MostrarDetalleFactura : Form
    {

        /// <summary>
        /// The print system calls this once per page. Each call runs every query again, so nothing
        /// fetched for an earlier page is reused. Rows are read through Rows[0] throughout, so the
        /// company row, the sale and the customer must exist; if any is missing, an
        /// IndexOutOfRangeException stops printing.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e1)
        {

            // The cursor restarts at 10 on every page. When SaltarTitulo is set, the item rows
            // therefore resume right near the top of the continuation page.
            CuncurrentY = 10;
            x = 0;
            Font font = new Font("Times New Roman", 14);
            Font font2 = new Font("Times New Roman", 11);
            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat format = new StringFormat();
            // Width of every layout rectangle. With the left edge tamtamañow = 10, a Far-aligned
            // rectangle ends at x 770. The header blocks shift it by -20 so they end at 750. The
            // totals captions use a left edge of -100 so they end at 660, and their values stay
            // right-aligned at 770 beside them.
            int tamañoTxtPage = 760;
            float tamtamañow = 10;

            // Open is never called. DataAdapter.Fill opens a closed connection for its query and
            // closes it again, so this one connection object serves all the queries below in turn.
            MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexion());

            // Company row. Columns 0 to 3 are read by position as name, address, phone and RNC.
            // The named columns eslogan, mostrarInforacion and the expiry converted to a DATE as
            // fechaVencimientoComprobante2 are read later.
            MySqlDataAdapter sqlData2 = new MySqlDataAdapter(" SELECT *, convert(fechaVencimientoComprobante, date) as fechaVencimientoComprobante2 FROM datosempresa", con);
            DataSet dt2 = new DataSet();
            sqlData2.Fill(dt2);


            // Positions in this select list are read by index below: 2 IDusuario, 4 Total, 5
            // TipoFactura, 6 FacturaEspeciales, 12 Itbis, 13 NCF, 14 the codigo-IDFactura label
            // (codigo A with ID 57 gives A-57), 16 ClienteNuevo, 17 to 20 the typed customer name,
            // ID, phone and address, 21 VentExenta, 22 VentGravada and 24 the second Descuento.
            // Adding or reordering a column shifts all of these reads.
            string query2 = "SELECT IDFactura,FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado,  pagado,codigo,  Itbis,   NCF , CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo', descuento,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente , factura.VentExenta , factura.VentGravada, factura.VentBruta ,Descuento,nota,  if(TipoFactura ='Credito', (Total - Adeudado), 0) as 'adelantado'  ,  convert(FechaFactura,date) as fecha2, efectivoRecibido, vuelta, (  TIMESTAMPDIFF(DAY, FechaFactura , FechaLimitePago) )+1 AS dias , (select concat(nombre , ' ',apellido )  from empleados where empleados.id = factura.vendedor) as nombreVendedor FROM factura WHERE IDFactura = @IDFactura";

            // Computed columns used later: adelantado is Total minus Adeudado for Credito sales
            // and 0 otherwise, so Total 1000 with 600 owed gives 400. dias is the whole-day
            // difference from FechaFactura to FechaLimitePago plus one, so a limit 29 days later
            // prints as 30.
            if (preventa)
            {
                // The pre-sale query keeps the same column order, so every positional read still
                // lines up. It appends modo as the last column, which only the pre-sale article
                // count reads.
                query2 = " SELECT IDFactura,FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado,  pagado,codigo,  Itbis,   NCF , CONCAT(preventa.codigo,'-',preventa.IDFactura) as 'Codigo', descuento,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente , preventa.VentExenta , preventa.VentGravada, preventa.VentBruta ,Descuento,nota,  if(TipoFactura ='Credito', (Total - Adeudado), 0) as 'adelantado'  ,  convert(FechaFactura,date) as fecha2, efectivoRecibido, vuelta, (  TIMESTAMPDIFF(DAY, FechaFactura , FechaLimitePago) )+1 AS dias  , (select concat(nombre , ' ',apellido )  from empleados where empleados.id = preventa.vendedor) as nombreVendedor,modo  FROM preventa WHERE IDFactura = @IDFactura";
            }

            MySqlDataAdapter sqlData3 = new MySqlDataAdapter(query2, con);
            // Both sale queries take the id as a parameter rather than as concatenated text.
            sqlData3.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
            DataSet dt3 = new DataSet();
            sqlData3.Fill(dt3);
            // Reads the first datosempresa row. An empty table throws here, before anything is
            // drawn.
            string Nombre = dt2.Tables[0].Rows[0][0].ToString();
            string Direccion = dt2.Tables[0].Rows[0][1].ToString();
            string Telefono = "Tel: " + dt2.Tables[0].Rows[0][2].ToString();
            string RNC = "RNC: " + dt2.Tables[0].Rows[0][3].ToString();
            string eslogan = dt2.Tables[0].Rows[0]["eslogan"].ToString();

            // For online sales the static fields of this class replace the database values. The
            // Tel: and RNC: prefixes are still added in front of them.
            if (facturaOnline)
            {
                Nombre = MostrarDetalleFactura.Nombre;
                Direccion = MostrarDetalleFactura.Direccion;
                Telefono = "Tel: " + MostrarDetalleFactura.Telefono;
                RNC = "RNC: " + MostrarDetalleFactura.RNC;
                eslogan = MostrarDetalleFactura.eslogan;
            }
            float stringHeight = e1.Graphics.MeasureString(Nombre, font, tamañoTxtPage, format).Height;
            RectangleF layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
            format.Alignment = StringAlignment.Near;
            // FechaFactura is printed in its default ToString form, both in the fiscal header and
            // in the plain date line further down.
            string fecha = "FECHA: " + dt3.Tables[0].Rows[0]["FechaFactura"].ToString();


            /////////////////////// FACTURACION //////////////////////////////
            if (SaltarTitulo == false)
            {
                // The header begins at y 30.
                CuncurrentY += 20;
                // The company block is shown when mostrarInforacion, lower-cased, reads true, or
                // when the sale has an NCF. A non-empty NCF alone satisfies this test, so the
                // fiscal branch below always runs after this block, with the cursor at 50.
                if (dt2.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true" || dt3.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    stringHeight = e1.Graphics.MeasureString(Nombre, font, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(Nombre, font, Brushes.Black, layoutRectangle, format);
                    CuncurrentY += 20;
                    stringHeight = e1.Graphics.MeasureString(Direccion, font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(Direccion, font2, Brushes.Black, layoutRectangle, format);

                    format.Alignment = StringAlignment.Far;

                    int newWidth;
                    // If logo.png cannot be loaded or drawn, for example because it is missing
                    // from the working directory, the exception is swallowed and the page prints
                    // without a logo. The logo is drawn at the fixed point (670, 10) whatever the
                    // cursor is.
                    try
                    {
                        using (Image newImage = Image.FromFile("logo.png"))
                        {
                            // Calcular la nueva altura del logo en esta página
                            int newHeight = 60; // Ajusta este valor según tus necesidades
                            // Scales the logo to a height of 60 and keeps its aspect ratio. A 300
                            // by 150 image becomes 300 * (60 / 150) = 120 wide.
                            newWidth = (int)(newImage.Width * ((float)newHeight / newImage.Height));

                            // Crear un nuevo objeto Bitmap para almacenar el logo reducido
                            using (Bitmap resizedImage = new Bitmap(newWidth, newHeight))
                            {
                                using (Graphics g = Graphics.FromImage(resizedImage))
                                {
                                    // Dibujar el logo en el nuevo Bitmap con su nueva altura
                                    g.DrawImage(newImage, new Rectangle(0, 0, newWidth, newHeight));
                                }

                                // Dibujar el logo en la posición deseada
                                e1.Graphics.DrawImage(resizedImage, new Rectangle(670, 10, newWidth, newHeight));
                            }
                        }
                    }
                    catch
                    {

                    }

                    // Restores left alignment, because the logo step switched to Far and the
                    // following text is left-aligned.
                    format.Alignment = StringAlignment.Near;

                }


                // Fiscal layout. The right-aligned lines (NCF, sequence expiry, document type and
                // sale terms) are drawn at offsets from the cursor. The cursor is then moved back
                // up so the left-aligned slogan, phone, RNC and date share those rows.
                if (dt3.Tables[0].Rows[0]["NCF"].ToString() != "") // si el NCF esta en blanco no seria una factura
                {
                    // Position 13 is the same NCF column that is tested by name.
                    string rn = "NCF: " + dt3.Tables[0].Rows[0][13].ToString();


                    format.Alignment = StringAlignment.Far;
                    if (dt3.Tables[0].Rows[0]["NCF"].ToString() != "")
                    {
                        stringHeight = e1.Graphics.MeasureString(rn, font2, tamañoTxtPage, format).Height;
                        // With the cursor at 50, the NCF lands at y 130, below the document type
                        // and the terms.
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 80, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString(rn, font2, Brushes.Black, layoutRectangle, format);
                    }

                    if (dt3.Tables[0].Rows[0][6].ToString() != "FACTURA") // si es igual a factura no es fiscal y no tiene secuencia ni NCF
                    {
                        // The sequence expiry is drawn at y 70 as yyyy/MM/dd. Online sales use the
                        // fechaVencimientoComprobante field. Otherwise the company column is
                        // parsed with DateTime.Parse, which throws if that column is empty or
                        // cannot be read as a date.
                        if (facturaOnline)
                        {
                            stringHeight = e1.Graphics.MeasureString("Vencimiento de Secuencia: " + fechaVencimientoComprobante.ToString("yyyy/MM/dd"), font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 20, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Vencimiento de Secuencia: " + fechaVencimientoComprobante.ToString("yyyy/MM/dd"), font2, Brushes.Black, layoutRectangle, format);
                        }
                        else
                        {
                            stringHeight = e1.Graphics.MeasureString("Vencimiento de Secuencia: " + DateTime.Parse(dt2.Tables[0].Rows[0]["fechaVencimientoComprobante2"].ToString()).ToString("yyyy/MM/dd"), font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 20, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Vencimiento de Secuencia: " + DateTime.Parse(dt2.Tables[0].Rows[0]["fechaVencimientoComprobante2"].ToString()).ToString("yyyy/MM/dd"), font2, Brushes.Black, layoutRectangle, format);
                        }

                    }
                    // Moves the cursor to 90, which is where the document-type label is drawn.
                    CuncurrentY += 40;
                    format.Alignment = StringAlignment.Far;
                    // espacio becomes 20 when the else-if chain below draws no label. In that case
                    // "Venta a credito" moves up 20 into the free slot, to y 90 instead of 110.
                    int espacio = 0;
                    // This test stands apart from the chain below, so for EXPORTACIONES the chain
                    // also reaches its final else and espacio becomes 20. The export title sits at
                    // 110, and a credit line then moves up to 90.
                    if (dt3.Tables[0].Rows[0][6].ToString() == "EXPORTACIONES")
                    {
                        stringHeight = e1.Graphics.MeasureString("FACTURA DE EXPORTACIONES", font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 20, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("FACTURA DE EXPORTACIONES", font2, Brushes.Black, layoutRectangle, format);
                    }
                    if (dt3.Tables[0].Rows[0][6].ToString() == "CONSUMIDOR FINAL")
                    {
                        stringHeight = e1.Graphics.MeasureString("FACTURA DE CONSUMO", font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("FACTURA DE CONSUMO", font2, Brushes.Black, layoutRectangle, format);
                    }
                    else if (dt3.Tables[0].Rows[0][6].ToString() == "FACTURA CON VALOR FISCAL")
                    {
                        // A fiscal credit invoice gets its title in bold 14 pt. The other types
                        // are measured with the 14 pt font but drawn in 11 pt.
                        stringHeight = e1.Graphics.MeasureString("Factura de Credito Fiscal", new Font("Times New Roman", 14, FontStyle.Bold), tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("Factura de Credito Fiscal", new Font("Times New Roman", 14, FontStyle.Bold), Brushes.Black, layoutRectangle, format);
                    }
                    else if (dt3.Tables[0].Rows[0][6].ToString() == "EMPRESAS GUBERNAMENTALES")
                    {
                        stringHeight = e1.Graphics.MeasureString("EMPRESA GUBERNAMENTALES", font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("EMPRESA GUBERNAMENTALES", font2, Brushes.Black, layoutRectangle, format);
                    }
                    else if (dt3.Tables[0].Rows[0][6].ToString() == "FACTURA CON REGIMEN ESPECIAL")
                    {
                        stringHeight = e1.Graphics.MeasureString("REGIMEN ESPECIAL", font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("REGIMEN ESPECIAL", font2, Brushes.Black, layoutRectangle, format);
                    }
                    else
                    {
                        espacio = 20;
                    }

                    // Any TipoFactura other than exactly Contado counts as credit. For credit, the
                    // cursor gains 20 (to 110) and the Condicion line sits at 150. For cash, the
                    // label sits at 110 and 20 is added. Pre-sales print no terms here, and their
                    // credit case skips the 20.
                    if (dt3.Tables[0].Rows[0][5].ToString() != "Contado")
                    {
                        if (this.preventa == false)
                        {
                            stringHeight = e1.Graphics.MeasureString("Venta a credito", font, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 20 - espacio, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Venta a credito", font2, Brushes.Black, layoutRectangle, format);
                            CuncurrentY += 20;
                            stringHeight = e1.Graphics.MeasureString("Condicion " + dt3.Tables[0].Rows[0]["dias"].ToString() + " dias ", font, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 40, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Condicion " + dt3.Tables[0].Rows[0]["dias"].ToString() + " dias ", font2, Brushes.Black, layoutRectangle, format);

                        }
                    }
                    else
                    {
                        if (this.preventa == false)
                        {
                            stringHeight = e1.Graphics.MeasureString("Venta a contado", font, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 20, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Venta a contado", font2, Brushes.Black, layoutRectangle, format);

                        }
                        CuncurrentY += 20;
                    }


                    // Moves the cursor back up 40, from 110 to 70, so the left column starts
                    // beside the right-aligned block. With a slogan, the slogan is at 80, phone
                    // 100, RNC 120 and date 140, leaving the cursor at 160. Without a slogan,
                    // everything starts at 70 and the cursor ends at 130.
                    CuncurrentY -= 40;
                    format.Alignment = StringAlignment.Near;
                    if (eslogan.Length > 0)
                    {
                        CuncurrentY += 10;
                        stringHeight = e1.Graphics.MeasureString(eslogan, font2, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString(eslogan, font2, Brushes.Black, layoutRectangle, format);
                        CuncurrentY += 20;


                    }
                    stringHeight = e1.Graphics.MeasureString(Telefono, font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(Telefono, font2, Brushes.Black, layoutRectangle, format);
                    CuncurrentY += 20;
                    stringHeight = e1.Graphics.MeasureString(RNC, font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(RNC, font2, Brushes.Black, layoutRectangle, format);
                    CuncurrentY += 20;
                    stringHeight = e1.Graphics.MeasureString(fecha, font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(fecha, font2, Brushes.Black, layoutRectangle, format);
                    CuncurrentY += 20;
                }
                else
                {
                    // Layout for sales without an NCF. The document-type label, if any, is drawn
                    // at the cursor, which is 30 or 50 depending on mostrarInforacion. A large
                    // centered title follows. The espacio value is not read in this branch.
                    format.Alignment = StringAlignment.Far;
                    int espacio = 0;
                    if (dt3.Tables[0].Rows[0][6].ToString() == "CONSUMIDOR FINAL")
                    {
                        stringHeight = e1.Graphics.MeasureString("FACTURA DE CONSUMO", font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("FACTURA DE CONSUMO", font2, Brushes.Black, layoutRectangle, format);
                    }
                    else if (dt3.Tables[0].Rows[0][6].ToString() == "FACTURA CON VALOR FISCAL")
                    {
                        stringHeight = e1.Graphics.MeasureString("Factura de Credito Fiscal", font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("Factura de Credito Fiscal", font2, Brushes.Black, layoutRectangle, format);
                    }
                    else if (dt3.Tables[0].Rows[0][6].ToString() == "EMPRESAS GUBERNAMENTALES")
                    {
                        stringHeight = e1.Graphics.MeasureString("EMPRESA GUBERNAMENTALES", font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("EMPRESA GUBERNAMENTALES", font2, Brushes.Black, layoutRectangle, format);
                    }
                    else if (dt3.Tables[0].Rows[0][6].ToString() == "FACTURA CON REGIMEN ESPECIAL")
                    {
                        stringHeight = e1.Graphics.MeasureString("REGIMEN ESPECIAL", font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("REGIMEN ESPECIAL", font2, Brushes.Black, layoutRectangle, format);
                    }
                    else
                    {
                        espacio = 20;
                    }

                    format.Alignment = StringAlignment.Near;
                    // Moves to the row used by the slogan, phone and RNC, and by the title.
                    CuncurrentY += 20;

                    // The NCF is empty in this branch, so this test depends only on
                    // mostrarInforacion.
                    if (dt2.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true" || dt3.Tables[0].Rows[0]["NCF"].ToString() != "")
                    {
                        if (eslogan.Length > 0)
                        {
                            // The slogan is drawn 10 higher than the cursor and in the 14 pt font,
                            // unlike the 11 pt slogan in the fiscal layout.
                            CuncurrentY -= 10;
                            stringHeight = e1.Graphics.MeasureString(eslogan, font, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString(eslogan, font, Brushes.Black, layoutRectangle, format);

                            CuncurrentY += 20;


                        }
                        stringHeight = e1.Graphics.MeasureString(Telefono, font2, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString(Telefono, font2, Brushes.Black, layoutRectangle, format);


                        CuncurrentY += 20;
                        stringHeight = e1.Graphics.MeasureString(RNC, font2, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString(RNC, font2, Brushes.Black, layoutRectangle, format);
                        CuncurrentY += 20;
                    }
                    // A pre-sale gets Preventa in 30 pt, centered 10 above the cursor, and the
                    // seller named by the sale's vendedor column, right-aligned 30 above it. A
                    // delivery note gets Conduce, centered 20 above the cursor.
                    if (preventa == true)
                    {
                        format.Alignment = StringAlignment.Center;
                        stringHeight = e1.Graphics.MeasureString("Preventa", new Font("Times New Roman", 30, FontStyle.Regular), tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY - 10, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("Preventa", new Font("Times New Roman", 30, FontStyle.Regular), Brushes.Black, layoutRectangle, format);
                        format.Alignment = StringAlignment.Far;
                        stringHeight = e1.Graphics.MeasureString("Vendedor: " + dt3.Tables[0].Rows[0]["nombreVendedor"].ToString(), font, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY - 30, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("Vendedor: " + dt3.Tables[0].Rows[0]["nombreVendedor"].ToString(), font, Brushes.Black, layoutRectangle, format);


                    }
                    else
                    {
                        format.Alignment = StringAlignment.Center;
                        stringHeight = e1.Graphics.MeasureString("Conduce", new Font("Times New Roman", 30, FontStyle.Regular), tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY - 20, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("Conduce", new Font("Times New Roman", 30, FontStyle.Regular), Brushes.Black, layoutRectangle, format);
                    }


                    format.Alignment = StringAlignment.Far;

                    if (this.preventa == false)
                    {

                        // For sales that are not pre-sales, a credit sale puts its label 20 above
                        // the cursor and the Condicion line at the cursor. A cash sale puts its
                        // label at the cursor.
                        if (dt3.Tables[0].Rows[0][5].ToString() != "Contado")
                        {
                            stringHeight = e1.Graphics.MeasureString("Venta a credito", font, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY - 20, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Venta a credito", font2, Brushes.Black, layoutRectangle, format);
                            stringHeight = e1.Graphics.MeasureString("Condicion " + dt3.Tables[0].Rows[0]["dias"].ToString() + " dias ", font, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Condicion " + dt3.Tables[0].Rows[0]["dias"].ToString() + " dias ", font2, Brushes.Black, layoutRectangle, format);
                        }
                        else
                        {
                            stringHeight = e1.Graphics.MeasureString("Venta a contado", font, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Venta a contado", font2, Brushes.Black, layoutRectangle, format);
                        }

                    }



                }

                format.Alignment = StringAlignment.Near;
                // Prints the position-14 codigo-IDFactura label. The caption depends on the kind
                // of sale: pre-sale, invoice when an NCF exists, otherwise delivery note.
                if (this.preventa == true)
                {
                    e1.Graphics.DrawString("NO. Prenventa : " + dt3.Tables[0].Rows[0][14].ToString(), font2, Brushes.Black, 10, CuncurrentY);
                }
                else
                {
                    if (dt3.Tables[0].Rows[0]["NCF"].ToString() != "")
                    {
                        e1.Graphics.DrawString("NO. Factura : " + dt3.Tables[0].Rows[0][14].ToString(), font2, Brushes.Black, 10, CuncurrentY);
                    }
                    else
                    {
                        e1.Graphics.DrawString("NO. Conduce : " + dt3.Tables[0].Rows[0][14].ToString(), font2, Brushes.Black, 10, CuncurrentY);
                    }
                }

                CuncurrentY += 20;
                // The date is printed here only when there is no NCF, because the fiscal layout
                // has already printed it beside the phone and RNC.
                if (dt3.Tables[0].Rows[0]["NCF"].ToString() == "")
                {
                    stringHeight = e1.Graphics.MeasureString(fecha, font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(fecha, font2, Brushes.Black, layoutRectangle, format);
                    CuncurrentY += 20;
                }


                format.Alignment = StringAlignment.Far;

                // Sales other than Contado leave 10 more units before the separator.
                if (dt3.Tables[0].Rows[0][5].ToString() != "Contado")
                {

                    CuncurrentY += 10;
                }

                e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", font2, Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;
                // The select list names this column estado. DataRow lookup by name falls back to a
                // case-insensitive match, so Estado still finds it. A cancelled sale gets a red 35
                // pt stamp and 30 more units of space.
                if (dt3.Tables[0].Rows[0]["Estado"].ToString() == "Cancelado")
                {
                    format.Alignment = StringAlignment.Center;
                    stringHeight = e1.Graphics.MeasureString("Cancelado ", new Font("Times New Roman", 35, FontStyle.Regular), tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("Cancelado ", new Font("Times New Roman", 35, FontStyle.Regular), Brushes.Red, layoutRectangle, format);
                    CuncurrentY += 30;


                }



                format.Alignment = StringAlignment.Near;

                ////////////////// datos del cliente -------------------------------
                MySqlDataAdapter sqlData4 = new MySqlDataAdapter(" SELECT * FROM usuarios WHERE id = @id", con);
                // Fetches the customer record by IDusuario (position 2) for every sale, including
                // walk-in ones, because its id is printed as the C- code line. If no row matches,
                // Rows[0] throws.
                sqlData4.SelectCommand.Parameters.AddWithValue("@id", dt3.Tables[0].Rows[0][2]);

                DataSet ds4 = new DataSet();
                sqlData4.Fill(ds4);
                string NombreCliente = "";
                string RncCliente = "";
                string telefonoCliente = "";
                string direccionCliente = "";
                // When ClienteNuevo is "N", the name, RNC, address and phone come from usuarios
                // columns 1, 2, 3 and 4. Any other value uses the details typed on the sale,
                // positions 17 to 20; position 18, CedulaCliente, is printed as the RNC.
                if (dt3.Tables[0].Rows[0][16].ToString() == "N")
                {
                    NombreCliente = ds4.Tables[0].Rows[0][1].ToString();
                    RncCliente = ds4.Tables[0].Rows[0][2].ToString();
                    telefonoCliente = ds4.Tables[0].Rows[0][4].ToString();
                    direccionCliente = ds4.Tables[0].Rows[0][3].ToString();
                }
                else
                {
                    NombreCliente = dt3.Tables[0].Rows[0][17].ToString();
                    telefonoCliente = dt3.Tables[0].Rows[0][19].ToString();
                    RncCliente = dt3.Tables[0].Rows[0][18].ToString();
                    direccionCliente = dt3.Tables[0].Rows[0][20].ToString();
                }


                e1.Graphics.DrawString("Codigo: C-" + ds4.Tables[0].Rows[0][0].ToString(), font2, Brushes.Black, 10, CuncurrentY);
                CuncurrentY += 20;

                e1.Graphics.DrawString("Nombre: " + NombreCliente, font2, Brushes.Black, 10, CuncurrentY);

                MySqlDataAdapter sqlData = new MySqlDataAdapter("  SELECT *, (select concat(Nombre, ' ', Apellido)  from empleados where empleados.id = usuarios.vendedor  ) as nombreVendedor FROM usuarios WHERE usuarios.id = @id", con);
                // A second lookup on the same usuarios row adds the customer's assigned seller,
                // joined from empleados through usuarios.vendedor. This seller can differ from the
                // sale's own seller, which is shown on pre-sales.
                sqlData.SelectCommand.Parameters.AddWithValue("@id", dt3.Tables[0].Rows[0][2]);

                DataSet ds1 = new DataSet();
                sqlData.Fill(ds1);

                format.Alignment = StringAlignment.Far;

                // If the name line sits at y, the cursor drops to y - 40. Region, province and
                // seller are then drawn right-aligned at y + 10, y + 30 and y + 50, beside the
                // RNC, address and phone lines. The next two steps add 40 and 20, leaving the
                // cursor at y + 20 for the RNC line. An empty value prints as S/N.
                CuncurrentY -= 40;

                if (ds1.Tables[0].Rows[0]["region"].ToString().Length > 0)
                {
                    stringHeight = e1.Graphics.MeasureString("REGION : " + ds1.Tables[0].Rows[0]["region"].ToString(), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 50, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("REGION : " + ds1.Tables[0].Rows[0]["region"].ToString(), font2, Brushes.Black, layoutRectangle, format);
                }
                else
                {
                    stringHeight = e1.Graphics.MeasureString("REGION :S/N", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 50, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("REGION :S/N", font2, Brushes.Black, layoutRectangle, format);

                }

                if (ds1.Tables[0].Rows[0]["provincia"].ToString().Length > 0)
                {
                    stringHeight = e1.Graphics.MeasureString("PROVINCIA : " + ds1.Tables[0].Rows[0]["provincia"].ToString(), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 70, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("PROVINCIA : " + ds1.Tables[0].Rows[0]["provincia"].ToString(), font2, Brushes.Black, layoutRectangle, format);
                }
                else
                {
                    stringHeight = e1.Graphics.MeasureString("PROVINCIA :S/N", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 70, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("PROVINCIA :S/N", font2, Brushes.Black, layoutRectangle, format);

                }
                if (ds1.Tables[0].Rows[0]["nombreVendedor"].ToString().Length > 0)
                {
                    stringHeight = e1.Graphics.MeasureString("VENDEDOR : " + ds1.Tables[0].Rows[0]["nombreVendedor"].ToString(), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 90, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("VENDEDOR : " + ds1.Tables[0].Rows[0]["nombreVendedor"].ToString(), font2, Brushes.Black, layoutRectangle, format);
                }
                else
                {
                    stringHeight = e1.Graphics.MeasureString("VENDEDOR :S/N", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow - 20, (float)CuncurrentY + 90, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("VENDEDOR :S/N", font2, Brushes.Black, layoutRectangle, format);

                }

                CuncurrentY += 40;

                format.Alignment = StringAlignment.Near;

                CuncurrentY += 20;

                // Only fiscal sales print the customer RNC. Without an NCF, the address moves up
                // into that row.
                if (dt3.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    e1.Graphics.DrawString("RNC: " + RncCliente, font2, Brushes.Black, 10, CuncurrentY);
                    CuncurrentY += 20;
                    stringHeight = e1.Graphics.MeasureString("Direccion: " + direccionCliente, font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);

                    e1.Graphics.DrawString("Direccion: " + direccionCliente, font2, Brushes.Black, layoutRectangle, format);
                }
                else
                {
                    stringHeight = e1.Graphics.MeasureString("Direccion: " + direccionCliente, font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);

                    e1.Graphics.DrawString("Direccion: " + direccionCliente, font2, Brushes.Black, layoutRectangle, format);
                }

                CuncurrentY += 20;

                stringHeight = e1.Graphics.MeasureString("Telefono: " + telefonoCliente, font2, tamañoTxtPage, format).Height;
                layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);

                e1.Graphics.DrawString("Telefono: " + telefonoCliente, font2, Brushes.Black, layoutRectangle, format);

                format.Alignment = StringAlignment.Far;

                CuncurrentY += 20;

                ///////////////fin datos del cliente -------------------------------


                e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", font2, Brushes.Black, 0, CuncurrentY);
                // Column header row for the item list.
                CuncurrentY += 10;
                e1.Graphics.DrawString("Codigo", font2, Brushes.Black, 20, CuncurrentY);
                // The column layout depends on the online connection string. When it is non-null
                // and does not contain the fixed marker text, a Formato column is added at 170 and
                // Cantidad moves to 110; otherwise Cantidad sits at 170. The item loop applies the
                // same test, so the values land under these headings.
                if (ConexionDB.obtenerConexionOnline() != null && ConexionDB.obtenerConexionOnline().Contains("u369494387_dorletix") == false)
                {
                    e1.Graphics.DrawString("Formato", font2, Brushes.Black, 170, CuncurrentY);
                    e1.Graphics.DrawString("Cantidad", font2, Brushes.Black, 110, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString("Cantidad", font2, Brushes.Black, 170, CuncurrentY);
                }

                // Nombre starts at 270, Precio at 600, and Monto is right-aligned to end at 770.
                e1.Graphics.DrawString("Nombre", font2, Brushes.Black, 270, CuncurrentY);
                

                e1.Graphics.DrawString("Precio", font2, Brushes.Black, 600, CuncurrentY);

                format.Alignment = StringAlignment.Far;
                stringHeight = e1.Graphics.MeasureString("Monto", font2, tamañoTxtPage, format).Height;
                layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                e1.Graphics.DrawString("Monto", font2, Brushes.Black, layoutRectangle, format);
                CuncurrentY += 5;
                e1.Graphics.DrawString("------------------------------------------------------------------------------------------------------------------------------------------------------------------", font2, Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 18;


            }




            // The detail rows come from detatalleventa, or from detatalle_preventa for pre-sales,
            // both matched on IDFactura.
            string queryDetalleVenta = " SELECT * FROM detatalleventa WHERE IDFactura = @IDFactura";
            if (preventa == true)
            {
                queryDetalleVenta = " SELECT * FROM detatalle_preventa WHERE IDFactura = @IDFactura";
            }

            MySqlDataAdapter sqlDataDoc = new MySqlDataAdapter(queryDetalleVenta, con);
            sqlDataDoc.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
            DataSet dt1 = new DataSet();
            sqlDataDoc.Fill(dt1);
            // When SaltarArticulos is set, no rows are drawn. dt1 is still filled, so the article
            // count below still reflects the whole sale.
            if (SaltarArticulos == false)
            {
                // Starting at IniciarDesde allows printing to resume partway through the list.
                // When the next row would pass the bottom margin, the remaining rows go on a
                // further page without the title.
                for (int i = IniciarDesde; i < dt1.Tables[0].Rows.Count; i++)
                {
                    // Each row adds 18, so a row is drawn only if it ends at or above
                    // MarginBounds.Bottom. Returning here also skips the totals, the cashier and
                    // the flag reset at the end, so those appear only on the page where the loop
                    // finishes.
                    if (CuncurrentY + 18 > e1.MarginBounds.Bottom)
                    {
                        IniciarDesde = i;
                        SaltarTitulo = true;
                        e1.HasMorePages = true;
                        return;
                    }
                    // obtenerConexionOnline() is checked for null here, as in the header test.
                    if (ConexionDB.obtenerConexionOnline() != null && ConexionDB.obtenerConexionOnline().Contains("u369494387_dorletix") == false)
                    {
                        // In this layout, position 8 goes under Formato, position 4 (quantity)
                        // under Cantidad, and position 14 (the code) under Codigo.
                        e1.Graphics.DrawString(dt1.Tables[0].Rows[i][8].ToString(), font2, Brushes.Black, 170, CuncurrentY);
                        e1.Graphics.DrawString(dt1.Tables[0].Rows[i][4].ToString(), font2, Brushes.Black, 110, CuncurrentY);
                        // Codes longer than 6 characters are cut to their first 6 in this layout.
                        // The other layout prints the full code.
                        if (dt1.Tables[0].Rows[i][14].ToString().Length > 6)
                        {
                            e1.Graphics.DrawString(dt1.Tables[0].Rows[i][14].ToString().Substring(0, 6), font2, Brushes.Black, 20, CuncurrentY);

                        }
                        else
                        {
                            e1.Graphics.DrawString(dt1.Tables[0].Rows[i][14].ToString(), font2, Brushes.Black, 20, CuncurrentY);
                        }
                    }
                    else
                    {
                        e1.Graphics.DrawString(dt1.Tables[0].Rows[i][4].ToString(), font2, Brushes.Black, 170, CuncurrentY);
                        e1.Graphics.DrawString(dt1.Tables[0].Rows[i][14].ToString(), font2, Brushes.Black, 20, CuncurrentY);
                    }

                    // Marks a line with E at x 240 when its ITBIS text is exactly "0". A value
                    // that prints as "0.00" does not match.
                    if (dt1.Tables[0].Rows[i]["ITBIS"].ToString() == "0")
                    {
                        e1.Graphics.DrawString("E", font2, Brushes.Black, 240, CuncurrentY);

                    }

                    // Names of 40 or more characters are cut to their first 40. Shorter names
                    // print whole.
                    if (dt1.Tables[0].Rows[i][11].ToString().Length < 40)
                    {
                        e1.Graphics.DrawString(dt1.Tables[0].Rows[i][11].ToString(), font2, Brushes.Black, 270, CuncurrentY);

                    }
                    else
                    {
                        e1.Graphics.DrawString(dt1.Tables[0].Rows[i][11].ToString().Substring(0, 40), font2, Brushes.Black, 270, CuncurrentY);
                    }





                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt1.Tables[0].Rows[i][13].ToString()), font2, Brushes.Black, 600, CuncurrentY);
                    // The line amount is quantity (position 4) times price (position 13), both
                    // parsed as float in the current culture: 3 × 125.5 gives 376.5. float.Parse
                    // throws on text it cannot read, including the empty string a null column
                    // produces.
                    float totalProd = float.Parse(dt1.Tables[0].Rows[i][4].ToString()) * float.Parse(dt1.Tables[0].Rows[i][13].ToString());

                    format.Alignment = StringAlignment.Far;
                    stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(totalProd.ToString()), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(totalProd.ToString()), font2, Brushes.Black, layoutRectangle, format);
                    // Moves down one row height. This matches the 18 tested against the bottom
                    // margin above.
                    CuncurrentY += 18;
                }

            }



            // Pulls the cursor up 10 so the closing separator sits closer to the last item row.
            CuncurrentY -= 10;

            e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", font2, Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;

            // The count is the total number of rows in the sale, not the number printed on this
            // page. Pre-sales append the modo column after it.
            if (this.preventa == true)
            {
                e1.Graphics.DrawString("Articulos: " + dt1.Tables[0].Rows.Count.ToString() + " : " + dt3.Tables[0].Rows[0]["modo"].ToString(), font2, Brushes.Black, 10, CuncurrentY);
            }
            else
            {
                e1.Graphics.DrawString("Articulos: " + dt1.Tables[0].Rows.Count.ToString(), font2, Brushes.Black, 10, CuncurrentY);
            }



            format.Alignment = StringAlignment.Far;

            // Pre-sales get no totals or signatures. A sale whose FacturaEspeciales is FACTURA
            // gets only the net total; every other type gets the full breakdown below.
            if (this.preventa == false)
            {
                if (dt3.Tables[0].Rows[0][6].ToString() != "FACTURA")
                {
                    // Each total row draws its value right-aligned to end at 770, and its caption
                    // in a rectangle starting at -100, so the caption ends at 660, just left of
                    // the value. The rows are gravada (22), exenta (21) and Itbis (12).
                    stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][22].ToString()), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][22].ToString()), font2, Brushes.Black, layoutRectangle, format);
                    stringHeight = e1.Graphics.MeasureString("Venta Gravada-- > ", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("Venta Gravada-- > ", font2, Brushes.Black, layoutRectangle, format);


                    CuncurrentY += 20;
                    stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][21].ToString()), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][21].ToString()), font2, Brushes.Black, layoutRectangle, format);
                    stringHeight = e1.Graphics.MeasureString("Venta Exenta ---> ", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("Venta Exenta ---> ", font2, Brushes.Black, layoutRectangle, format);
                    CuncurrentY += 20;
                    stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][12].ToString()), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][12].ToString()), font2, Brushes.Black, layoutRectangle, format);
                    stringHeight = e1.Graphics.MeasureString("Itbis ----> ", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("Itbis ----> ", font2, Brushes.Black, layoutRectangle, format);

                    // Only credit sales show the amount paid in advance, which is Total minus
                    // Adeudado.
                    if (dt3.Tables[0].Rows[0]["TipoFactura"].ToString() == "Credito")
                    {
                        CuncurrentY += 20;
                        stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["adelantado"].ToString()), font2, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["adelantado"].ToString()), font2, Brushes.Black, layoutRectangle, format);
                        stringHeight = e1.Graphics.MeasureString("Pago por adelantado ----> ", font2, tamañoTxtPage, format).Height;
                        layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                        e1.Graphics.DrawString("Pago por adelantado ----> ", font2, Brushes.Black, layoutRectangle, format);
                    }
                    CuncurrentY += 20;
                    // Position 24 is the second Descuento in the select list. Position 4, Total,
                    // follows as the net amount.
                    stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][24].ToString()), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][24].ToString()), font2, Brushes.Black, layoutRectangle, format);
                    stringHeight = e1.Graphics.MeasureString("% Descuento ----------> ", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("% Descuento ----------> ", font2, Brushes.Black, layoutRectangle, format);
                    CuncurrentY += 20;
                    stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][4].ToString()), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][4].ToString()), font2, Brushes.Black, layoutRectangle, format);
                    stringHeight = e1.Graphics.MeasureString("Neto a Pagar------------> ", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("Neto a Pagar-----> ", font2, Brushes.Black, layoutRectangle, format);
                    // Received cash and change are shown only for cash sales, and only when
                    // ConfiguracionEmpresa.esperarVuelta is set. Each adds a 20-unit row.
                    if (dt3.Tables[0].Rows[0][5].ToString() == "Contado")
                    {
                        if (ConfiguracionEmpresa.esperarVuelta == true)
                        {
                            CuncurrentY += 20;
                            stringHeight = e1.Graphics.MeasureString("Recibido ---> ", font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Recibido ---> ", font2, Brushes.Black, layoutRectangle, format);
                            stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["efectivoRecibido"].ToString()), font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["efectivoRecibido"].ToString()), font2, Brushes.Black, layoutRectangle, format);
                            CuncurrentY += 20;
                            stringHeight = e1.Graphics.MeasureString("Cambio ---> " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["vuelta"].ToString()), font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Cambio ---> ", font2, Brushes.Black, layoutRectangle, format);
                            stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["vuelta"].ToString()), font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["vuelta"].ToString()), font2, Brushes.Black, layoutRectangle, format);

                        }
                    }

                    // With the last totals row at y, the cursor goes to y - 20. The signature
                    // lines are drawn at y - 55 and their captions at y - 45, on the left half
                    // beside the totals. The cursor ends at y - 20, and the step after the totals
                    // adds 20 back.
                    CuncurrentY -= 20;


                    e1.Graphics.DrawString(" -------------------------------- ", font2, Brushes.Black, 100, CuncurrentY - 35);
                    e1.Graphics.DrawString(" -------------------------------- ", font2, Brushes.Black, 300, CuncurrentY - 35);
                    CuncurrentY += 10;
                    e1.Graphics.DrawString(" Firma Vendedor", font2, Brushes.Black, 130, CuncurrentY - 35);
                    e1.Graphics.DrawString(" Firma Comprador", font2, Brushes.Black, 330, CuncurrentY - 35);


                    CuncurrentY -= 10;



                }
                else
                {

                    // FACTURA type: only the net total and the optional change rows. The
                    // signatures are drawn at the cursor below them rather than beside them.
                    format.Alignment = StringAlignment.Far;

                    stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][4].ToString()), font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][4].ToString()), font2, Brushes.Black, layoutRectangle, format);
                    stringHeight = e1.Graphics.MeasureString("Neto a Pagar------------> ", font2, tamañoTxtPage, format).Height;
                    layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                    e1.Graphics.DrawString("Neto a Pagar-----> ", font2, Brushes.Black, layoutRectangle, format);
                    if (dt3.Tables[0].Rows[0][5].ToString() == "Contado")
                    {
                        if (ConfiguracionEmpresa.esperarVuelta == true)
                        {
                            CuncurrentY += 20;
                            stringHeight = e1.Graphics.MeasureString("Recibido ---> ", font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Recibido ---> ", font2, Brushes.Black, layoutRectangle, format);
                            stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["efectivoRecibido"].ToString()), font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["efectivoRecibido"].ToString()), font2, Brushes.Black, layoutRectangle, format);
                            CuncurrentY += 20;
                            stringHeight = e1.Graphics.MeasureString("Cambio ---> " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["vuelta"].ToString()), font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(-100, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString("Cambio ---> ", font2, Brushes.Black, layoutRectangle, format);
                            stringHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["vuelta"].ToString()), font2, tamañoTxtPage, format).Height;
                            layoutRectangle = new RectangleF(tamtamañow, (float)CuncurrentY, tamañoTxtPage, stringHeight);
                            e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0]["vuelta"].ToString()), font2, Brushes.Black, layoutRectangle, format);

                        }
                    }


                    // The signature lines sit on the cursor row, with their captions 10 lower.
                    e1.Graphics.DrawString(" -------------------------------- ", font2, Brushes.Black, 100, CuncurrentY);
                    e1.Graphics.DrawString(" -------------------------------- ", font2, Brushes.Black, 300, CuncurrentY);
                    CuncurrentY += 10;
                    e1.Graphics.DrawString(" Firma Vendedor ", font2, Brushes.Black, 130, CuncurrentY);
                    e1.Graphics.DrawString(" Firma Comprador ", font2, Brushes.Black, 330, CuncurrentY);
                }

            }

            /////////// TERMINO DE LA FACTURACION ///////////////
            CuncurrentY += 20;

            ////////////////// cajero -------------------------------
            string queryEmpleados = "Select  NombreUsuario from factura,empleados WHERE factura.IDEmpleado = empleados.id AND factura.IDFactura = @IDFactura";
            // The cashier is the NombreUsuario of the employee in IDEmpleado, read from the
            // pre-sale table for pre-sales.
            if (preventa == true)
            {
                queryEmpleados = "Select  NombreUsuario from preventa,empleados WHERE preventa.IDEmpleado = empleados.id AND preventa.IDFactura = @IDFactura";
            }


            MySqlDataAdapter sqlDataB = new MySqlDataAdapter(queryEmpleados, con);
            sqlDataB.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
            DataSet dt11 = new DataSet();
            sqlDataB.Fill(dt11);
            // The cashier is printed under the same condition as the company block, that is, when
            // mostrarInforacion reads true or the sale has an NCF. It reads the first result row,
            // so the joined employee must exist.
            if (dt2.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true" || dt3.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                e1.Graphics.DrawString("Atendido por :" + dt11.Tables[0].Rows[0][0].ToString(), font2, Brushes.Black, 0, CuncurrentY);
            }

            CuncurrentY += 25;
            // The note is printed at x 0, 25 below the cashier row, only when it is not empty.
            if (dt3.Tables[0].Rows[0]["nota"].ToString().Length > 0)
            {
                e1.Graphics.DrawString("Nota: " + dt3.Tables[0].Rows[0]["nota"].ToString(), font2, Brushes.Black, 0, CuncurrentY);
            }

            ////////////////// fin cajero -------------------------------

            x++;
            // These flags are cleared after the last page, so any print started later gets the full
            // title and all items.
            SaltarTitulo = false;
            IniciarDesde = 0;
        }
    }
}
