/*
 * Renders a delivery note (conduce) for one sale onto printed pages, and handles two form actions:
 * marking the sale as pending payment and opening the credit-note screen. The PrintPage handler
 * runs parameterized MySQL queries on each call for the company header, the invoice or preventa
 * row, the client, the delivered articles and the attending employee. It draws them from top to
 * bottom while moving the shared CuncurrentY cursor down the page. Paging state lives in form
 * fields: IniciarDesde holds the next article row, SaltarTitulo and SaltarArticulos make a
 * continuation page skip the header or the article list, and HasMorePages asks the print system to
 * call the handler again. The pending-payment checkbox writes the flag to the factura table and
 * leaves a readable copy of the statement in textBox1, which the credit-note button then passes to
 * the open Principal2 form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public partial class MostrarDetalleFactura : Form
    {
        // ========================= PRINTDOC CONDUCE =========================================
        private void printDocumentConduce_PrintPage(object sender, PrintPageEventArgs e1)
        {

            // Each call draws one page, so the cursor restarts near the top every time and
            // replaces any Y value left from an earlier page. Vertical positions below are
            // advanced in fixed steps, mostly 20 units per line, not from measured heights.
            CuncurrentY = 10;
            x = 0;
            Font myFontArticulo = new Font("Times New Roman", 14);
            Font myFont = new Font("Times New Roman", 11);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            StringFormat drawFormat = new StringFormat();
            int WidthPaper = 760;
            float Xmargin = 10;
            MySqlConnection conectar = new MySqlConnection(ConexionDB.obtenerConexion());
            // The adapter opens and closes the connection itself on each Fill, so this one
            // unopened connection serves every query in the handler. The company table must hold
            // at least one row, because its first row is read by position below.
            MySqlDataAdapter sda = new MySqlDataAdapter(" SELECT *, convert(fechaVencimientoComprobante, date) as fechaVencimientoComprobante2 FROM datosempresa", conectar);
            DataSet ds = new DataSet();
            sda.Fill(ds);

            // Sale header query. The positional reads further down depend on this column order: 2
            // is IDusuario, 5 TipoFactura, 16 ClienteNuevo, and 17 to 20 are the walk-in client's
            // name, cedula, phone and address.
            string consulta = "SELECT IDFactura,FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado,  pagado,codigo,  Itbis,   NCF , CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo', descuento,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente , factura.VentExenta , factura.VentGravada, factura.VentBruta ,Descuento,nota,  if(TipoFactura ='Credito', (Total - Adeudado), 0) as 'adelantado'  ,  convert(FechaFactura,date) as fecha2, efectivoRecibido, vuelta, (  TIMESTAMPDIFF(DAY, FechaFactura , FechaLimitePago) )+1 AS dias , (select concat(nombre , ' ',apellido )  from empleados where empleados.id = factura.vendedor) as nombreVendedor FROM factura WHERE IDFactura = @IDFactura";
            // Preventa rows come from a separate table with the same leading columns plus modo at
            // the end, so the same positional indexes still apply.
            if (preventa)
            {
                consulta = " SELECT IDFactura,FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado,  pagado,codigo,  Itbis,   NCF , CONCAT(preventa.codigo,'-',preventa.IDFactura) as 'Codigo', descuento,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente , preventa.VentExenta , preventa.VentGravada, preventa.VentBruta ,Descuento,nota,  if(TipoFactura ='Credito', (Total - Adeudado), 0) as 'adelantado'  ,  convert(FechaFactura,date) as fecha2, efectivoRecibido, vuelta, (  TIMESTAMPDIFF(DAY, FechaFactura , FechaLimitePago) )+1 AS dias  , (select concat(nombre , ' ',apellido )  from empleados where empleados.id = preventa.vendedor) as nombreVendedor,modo  FROM preventa WHERE IDFactura = @IDFactura";
            }
            MySqlDataAdapter sda2 = new MySqlDataAdapter(consulta, conectar);
            sda2.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
            DataSet ds2 = new DataSet();
            sda2.Fill(ds2);
            string nombre, direccion, telefono, rnc, eslogan;
            // Company fields are read by position: columns 0 to 3 give the name, address, phone
            // and RNC. The slogan is read by name.
            nombre = ds.Tables[0].Rows[0][0].ToString();
            direccion = ds.Tables[0].Rows[0][1].ToString();
            telefono = "Tel: " + ds.Tables[0].Rows[0][2].ToString();
            rnc = "RNC: " + ds.Tables[0].Rows[0][3].ToString();
            eslogan = ds.Tables[0].Rows[0]["eslogan"].ToString();
            // For online invoices the five header strings come from static values on the form
            // class and override the database row.
            if (facturaOnline)
            {
                nombre = MostrarDetalleFactura.Nombre;
                direccion = MostrarDetalleFactura.Direccion;
                telefono = "Tel: " + MostrarDetalleFactura.Telefono;
                rnc = "RNC: " + MostrarDetalleFactura.RNC;
                eslogan = MostrarDetalleFactura.eslogan;
            }
            float stringHeight = e1.Graphics.MeasureString(nombre, myFontArticulo, WidthPaper, drawFormat).Height;
            RectangleF drawRect = new RectangleF(Xmargin, CuncurrentY, WidthPaper, stringHeight);
            drawFormat.Alignment = StringAlignment.Near;
            string str = "FECHA: " + ds2.Tables[0].Rows[0]["fecha2"].ToString();
            // On continuation pages SaltarTitulo is true, so the company header, client block and
            // column titles are all skipped and the articles resume just under the top margin.
            if (!SaltarTitulo)
            {

                CuncurrentY += 20;
                /***************ENCABEZAOD DE FACTURA*****************/
                if (ds.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true" || ds2.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    // Company name, address and logo print only when the company setting
                    // mostrarInforacion is true or the sale carries an NCF. The value is
                    // lowercased first, so both True and true match.
                    stringHeight = e1.Graphics.MeasureString(nombre, myFontArticulo, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin, CuncurrentY, WidthPaper, stringHeight); // ************* Impresion Nombre Sucursal ********
                    e1.Graphics.DrawString(nombre, myFontArticulo, Brushes.Black, drawRect, drawFormat);
                    CuncurrentY += 20;

                    stringHeight = e1.Graphics.MeasureString(direccion, myFont, WidthPaper, drawFormat).Height; // ************* Impresion Direccion ********
                    drawRect = new RectangleF(Xmargin, CuncurrentY, WidthPaper, stringHeight);
                    e1.Graphics.DrawString(direccion, myFont, Brushes.Black, drawRect, drawFormat);

                    drawFormat.Alignment = StringAlignment.Far;
                    try
                    {
                        // The logo is loaded from logo.png relative to the working directory and
                        // scaled into a fixed 110 by 60 box at the top right. Any failure, such as
                        // a missing file, is swallowed and the page prints without the logo.
                        Image logo = Image.FromFile("logo.png"); 
                        e1.Graphics.DrawImage(logo, new Rectangle(650, 10, 110, 60), new Rectangle(0, 0, logo.Width, logo.Height), GraphicsUnit.Pixel);
                    }
                    catch { }
                    drawFormat.Alignment = StringAlignment.Near;
                }
                drawFormat.Alignment = StringAlignment.Far;
                if (ds2.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    drawFormat.Alignment = StringAlignment.Near;

                }

                drawFormat.Alignment = StringAlignment.Far;
                CuncurrentY += 40;
                drawFormat.Alignment = StringAlignment.Far;

                CuncurrentY -= 40;
                drawFormat.Alignment = StringAlignment.Far;
                // The title is right-aligned 30 units below the cursor, so it sits on the right
                // beside the address. With company info shown the cursor is at 50 here (10 + 20 +
                // 20), which puts the title at 80.
                stringHeight = e1.Graphics.MeasureString("Conduce de entrega", myFont, WidthPaper, drawFormat).Height;
                drawRect = new RectangleF(Xmargin, CuncurrentY + 30, WidthPaper, stringHeight);
                e1.Graphics.DrawString("Conduce de entrega", myFont, Brushes.Black, drawRect, drawFormat);

                CuncurrentY += 20;
                drawFormat.Alignment = StringAlignment.Near;


                // The slogan line is optional. An empty slogan takes no space, while a present one
                // takes 30 units including its top padding.
                if (eslogan.Length > 0)
                {
                    CuncurrentY += 10;
                    stringHeight = e1.Graphics.MeasureString(eslogan, myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin, CuncurrentY, WidthPaper, stringHeight);
                    e1.Graphics.DrawString(eslogan, myFont, Brushes.Black, drawRect, drawFormat);
                    CuncurrentY += 20;
                }


                stringHeight = e1.Graphics.MeasureString(telefono, myFont, WidthPaper, drawFormat).Height;
                drawRect = new RectangleF(Xmargin, CuncurrentY, WidthPaper, stringHeight);
                e1.Graphics.DrawString(telefono, myFont, Brushes.Black, drawRect, drawFormat);
                CuncurrentY += 20;


                stringHeight = e1.Graphics.MeasureString(rnc, myFont, WidthPaper, drawFormat).Height;
                drawRect = new RectangleF(Xmargin, CuncurrentY, WidthPaper, stringHeight);
                e1.Graphics.DrawString(rnc, myFont, Brushes.Black, drawRect, drawFormat);
                CuncurrentY += 20;


                /**************DETALLE FACTURA*************/

                drawFormat.Alignment = StringAlignment.Near;
                // The delivery-note number comes from the idconduce field and is printed with the
                // NC- prefix.
                e1.Graphics.DrawString("NO. Conduce : NC-" + idconduce, myFont, Brushes.Black, new Point(10, CuncurrentY));
                CuncurrentY += 20;
                drawFormat.Alignment = StringAlignment.Far;

                // Every sale type other than Contado adds 10 units of space before the separator.
                if (ds2.Tables[0].Rows[0][5].ToString() != "Contado")
                {
                    CuncurrentY += 10;
                }
                e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", myFont, Brushes.Black, new Point(0, CuncurrentY));
                CuncurrentY += 20;
                // A cancelled sale gets a large red Cancelado banner centered across the page,
                // above the client block.
                if (ds2.Tables[0].Rows[0]["Estado"].ToString() == "Cancelado")
                {
                    drawFormat.Alignment = StringAlignment.Center;
                    stringHeight = e1.Graphics.MeasureString("Cancelado ", new Font("Times New Roman", 35), WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin, CuncurrentY, WidthPaper, stringHeight);
                    e1.Graphics.DrawString("Cancelado ", new Font("Times New Roman", 35), Brushes.Red, drawRect, drawFormat);
                    CuncurrentY += 30;
                }


                drawFormat.Alignment = StringAlignment.Near;

                /********Datos del cliente********/
                MySqlDataAdapter sda3 = new MySqlDataAdapter(" SELECT * FROM usuarios WHERE id = @id", conectar);
                // The client lookup is keyed on column 2 of the sale row, IDusuario.
                sda3.SelectCommand.Parameters.AddWithValue("@id", ds2.Tables[0].Rows[0][2]);
                DataSet ds3 = new DataSet();
                sda3.Fill(ds3);
                string nombrecliente = "", rnccliente = "", telcliente = "", direcliente = "";
                // When ClienteNuevo is N, the client comes from the usuarios row by position (1
                // name, 2 RNC, 3 address, 4 phone). Any other value uses the walk-in data stored
                // on the sale itself, and the cedula column is printed as the RNC.
                if (ds2.Tables[0].Rows[0][16].ToString() == "N")
                {
                    nombrecliente = ds3.Tables[0].Rows[0][1].ToString();
                    rnccliente = ds3.Tables[0].Rows[0][2].ToString();
                    telcliente = ds3.Tables[0].Rows[0][4].ToString();
                    direcliente = ds3.Tables[0].Rows[0][3].ToString();
                }
                else
                {
                    nombrecliente = ds2.Tables[0].Rows[0][17].ToString();
                    telcliente = ds2.Tables[0].Rows[0][19].ToString();
                    rnccliente = ds2.Tables[0].Rows[0][18].ToString();
                    direcliente = ds2.Tables[0].Rows[0][20].ToString();
                }

                e1.Graphics.DrawString("Nombre: " + nombrecliente, myFont, Brushes.Black, new Point(10, CuncurrentY));

                /**===================================REGION Y PROVINCIA====================================*/
                MySqlDataAdapter sdaManterRegionProvincia = new MySqlDataAdapter("  SELECT *, (select concat(Nombre, ' ', Apellido)  from empleados where empleados.id = usuarios.vendedor  ) as nombreVendedor FROM usuarios WHERE usuarios.id = @id", conectar);
                // The same usuarios row is fetched again, together with the name of the employee
                // linked through usuarios.vendedor. This seller is the client's, not the sale's.
                sdaManterRegionProvincia.SelectCommand.Parameters.AddWithValue("@id", ds2.Tables[0].Rows[0][2]);
                DataSet dsManterRegionProvincia = new DataSet();
                sdaManterRegionProvincia.Fill(dsManterRegionProvincia);


                drawFormat.Alignment = StringAlignment.Far;
                // The cursor moves up 40, so the right-aligned region, province and seller lines
                // drawn at +50, +70 and +90 land 10, 30 and 50 units below the client name. For
                // example, with the name at Y=200 they print at 210, 230 and 250, while the left
                // column continues at 220 and 240. The later +40 and +20 bring the cursor back to
                // the name line plus 20.
                CuncurrentY -= 40;

                // An empty region prints as S/N, and the province and seller lines follow the same
                // rule. Starting the rectangle at Xmargin - 20 moves the right edge of these lines
                // from 770 to 750.
                if (dsManterRegionProvincia.Tables[0].Rows[0]["region"].ToString().Length > 0)
                {
                    stringHeight = e1.Graphics.MeasureString("REGION : " + dsManterRegionProvincia.Tables[0].Rows[0]["region"].ToString(), myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin - 20, CuncurrentY + 50, WidthPaper, stringHeight);
                    e1.Graphics.DrawString("REGION : " + dsManterRegionProvincia.Tables[0].Rows[0]["region"].ToString(), myFont, Brushes.Black, drawRect, drawFormat);

                }
                else
                {
                    stringHeight = e1.Graphics.MeasureString("REGION :S/N", myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin - 20, CuncurrentY + 50, WidthPaper, stringHeight);
                    e1.Graphics.DrawString("REGION :S/N", myFont, Brushes.Black, drawRect, drawFormat);

                }



                if (dsManterRegionProvincia.Tables[0].Rows[0]["provincia"].ToString().Length > 0)
                {
                    stringHeight = e1.Graphics.MeasureString("PROVINCIA : " + dsManterRegionProvincia.Tables[0].Rows[0]["provincia"].ToString(), myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin - 20, CuncurrentY + 70, WidthPaper, stringHeight);
                    e1.Graphics.DrawString("PROVINCIA : " + dsManterRegionProvincia.Tables[0].Rows[0]["provincia"].ToString(), myFont, Brushes.Black, drawRect, drawFormat);
                }
                else
                {
                    stringHeight = e1.Graphics.MeasureString("PROVINCIA :S/N", myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin - 20, CuncurrentY + 70, WidthPaper, stringHeight);
                    e1.Graphics.DrawString("PROVINCIA :S/N", myFont, Brushes.Black, drawRect, drawFormat);

                }


                if (dsManterRegionProvincia.Tables[0].Rows[0]["nombreVendedor"].ToString().Length > 0)
                {
                    stringHeight = e1.Graphics.MeasureString("VENDEDOR : " + dsManterRegionProvincia.Tables[0].Rows[0]["nombreVendedor"].ToString(), myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin - 20, CuncurrentY + 90, WidthPaper, stringHeight);
                    e1.Graphics.DrawString("VENDEDOR : " + dsManterRegionProvincia.Tables[0].Rows[0]["nombreVendedor"].ToString(), myFont, Brushes.Black, drawRect, drawFormat);
                }
                else
                {
                    stringHeight = e1.Graphics.MeasureString("VENDEDOR :S/N", myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin - 20, CuncurrentY + 90, WidthPaper, stringHeight);
                    e1.Graphics.DrawString("VENDEDOR :S/N", myFont, Brushes.Black, drawRect, drawFormat);
                }

                CuncurrentY += 40;

                drawFormat.Alignment = StringAlignment.Near;

                /**===========================================================END REGION PROVINCIA============================================*/

                CuncurrentY += 20;
                // With an NCF an extra RNC line is printed, which pushes the address and phone
                // down one line. Without an NCF, the address prints right under the name.
                if (ds2.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    e1.Graphics.DrawString("RNC: " + rnccliente, myFont, Brushes.Black, new Point(10, CuncurrentY));
                    CuncurrentY += 20;
                    stringHeight = e1.Graphics.MeasureString("Direccion: " + direcliente, myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin, CuncurrentY,
                                         WidthPaper, stringHeight);
                    e1.Graphics.DrawString("Direccion: " + direcliente, myFont, Brushes.Black, drawRect, drawFormat);
                }
                else
                {

                    stringHeight = e1.Graphics.MeasureString("Direccion: " + direcliente, myFont, WidthPaper, drawFormat).Height;
                    drawRect = new RectangleF(Xmargin, CuncurrentY,
                                         WidthPaper, stringHeight);
                    e1.Graphics.DrawString("Direccion: " + direcliente, myFont, Brushes.Black, drawRect, drawFormat);
                }
                CuncurrentY += 20;
                stringHeight = e1.Graphics.MeasureString("Telefono: " + telcliente, myFont, WidthPaper, drawFormat).Height;
                drawRect = new RectangleF(Xmargin, CuncurrentY,
                                     WidthPaper, stringHeight);
                e1.Graphics.DrawString("Telefono: " + telcliente, myFont, Brushes.Black, drawRect, drawFormat);
                drawFormat.Alignment = StringAlignment.Far;

                CuncurrentY += 20;
                e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", myFont, Brushes.Black, new Point(0, CuncurrentY));
                CuncurrentY += 10;
                // Column titles. The article rows reuse the same x positions, except quantity,
                // which prints at 110 under a title placed at 90.
                e1.Graphics.DrawString("Codigo", myFont, Brushes.Black, new Point(20, CuncurrentY));
                e1.Graphics.DrawString("Cantidad", myFont, Brushes.Black, new Point(90, CuncurrentY));
                e1.Graphics.DrawString("Formato", myFont, Brushes.Black, new Point(170, CuncurrentY));
                e1.Graphics.DrawString("Nombre", myFont, Brushes.Black, new Point(270, CuncurrentY));
                // Only 5 units separate the titles from the second separator. The next step of 18
                // matches the height of each article row.
                CuncurrentY += 5;



                e1.Graphics.DrawString("------------------------------------------------------------------------------------------------------------------------------------------------------------------", myFont, Brushes.Black, new Point(0, CuncurrentY));

                CuncurrentY += 18;
            }

            /*Impresion de los datos  de los articulos*/

            string agregarW = " SELECT * FROM   detalle_conduce, detatalleventa where  detalle_conduce.idarticulo = detatalleventa.IDArticulo  and detatalleventa.IDFactura = @IDFactura and detalle_conduce.idconduce = @idconduce";
            // Articles of this delivery note: each detalle_conduce row is joined to the sale's
            // detail lines by article id, limited to this sale and this conduce. The query runs
            // even on pages that skip the articles, because the footer also reads its row count.
            MySqlDataAdapter sda4 = new MySqlDataAdapter(agregarW, conectar);
            sda4.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
            sda4.SelectCommand.Parameters.AddWithValue("@idconduce", idconduce);
            DataSet ds4 = new DataSet();
            sda4.Fill(ds4);
            if (!SaltarArticulos)
            {
                // Starting at IniciarDesde lets a continuation page resume at the first row not
                // yet printed.
                for (int i = IniciarDesde;i < ds4.Tables[0].Rows.Count; i++)
                {

                    // Codes longer than 6 characters are cut to their first 6, so ABC12345 prints
                    // as ABC123.
                    if (ds4.Tables[0].Rows[i]["ArticuloCodigo"].ToString().Length > 6)
                    {
                        e1.Graphics.DrawString(ds4.Tables[0].Rows[i]["ArticuloCodigo"].ToString().Substring(0, 6), myFont, Brushes.Black, new Point(20, CuncurrentY));

                    }
                    else
                    {
                        e1.Graphics.DrawString(ds4.Tables[0].Rows[i]["ArticuloCodigo"].ToString(), myFont, Brushes.Black, new Point(20, CuncurrentY));
                    }

                    e1.Graphics.DrawString(ds4.Tables[0].Rows[i]["Cantidad"].ToString(), myFont, Brushes.Black, new Point(110, CuncurrentY));
                    e1.Graphics.DrawString(ds4.Tables[0].Rows[i]["Formato"].ToString(), myFont, Brushes.Black, new Point(170, CuncurrentY));
                    // A row whose ITBIS text is exactly 0 gets an E marker between the format and
                    // the name.
                    if (ds4.Tables[0].Rows[i]["ITBIS"].ToString() == "0")
                        e1.Graphics.DrawString("E", myFont, Brushes.Black, new Point(240, CuncurrentY));

                    // Names of 40 characters or more are cut to their first 40.
                    if (ds4.Tables[0].Rows[i]["ArticuloNombre"].ToString().Length < 40)
                    {
                        e1.Graphics.DrawString(ds4.Tables[0].Rows[i]["ArticuloNombre"].ToString(), myFont, Brushes.Black, new Point(270, CuncurrentY));
                    }
                    else
                    {
                        e1.Graphics.DrawString(ds4.Tables[0].Rows[i]["ArticuloNombre"].ToString().Substring(0, 40), myFont, Brushes.Black, new Point(270, CuncurrentY));
                    }
                    CuncurrentY += 18;

                    // When a row pushes the cursor to 1100 or more, the page ends: the next row
                    // index is saved, the header is suppressed and another call is requested. For
                    // example, with rows starting at Y=300 and each 18 high, the 45th row brings
                    // the cursor to 1110, so row index 45 opens the next page.
                    if (CuncurrentY < 1100)
                    {
                        e1.HasMorePages = false;
                    }
                    else
                    {
                        CuncurrentY = 30;
                        IniciarDesde = i + 1;
                        SaltarTitulo = true;
                        e1.HasMorePages = true;
                        return;
                    }
                }
            }
            /**PIE DE PAGINA*/
            CuncurrentY -= 10;
            e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", myFont, Brushes.Black, new Point(0, CuncurrentY));
            CuncurrentY += 40;
            // This is the row count of the whole delivery note, not only of the rows on this page.
            e1.Graphics.DrawString("Articulos: " + ds4.Tables[0].Rows.Count, myFont, Brushes.Black, new Point(10, CuncurrentY));
            CuncurrentY += 30;
            e1.Graphics.DrawString(" -------------------------------- ", myFont, Brushes.Black, new Point(100, CuncurrentY));
            e1.Graphics.DrawString(" -------------------------------- ", myFont, Brushes.Black, new Point(300, CuncurrentY));
            CuncurrentY += 10;
            e1.Graphics.DrawString(" Firma Vendedor ", myFont, Brushes.Black, new Point(130, CuncurrentY));
            e1.Graphics.DrawString("   Recibido por  ", myFont, Brushes.Black, new Point(330, CuncurrentY));
            // When the signature block reaches 1026 or more, another page is requested with both
            // the header and the articles skipped. That page draws only the footer again, so the
            // attendant name and note print only on a page where the footer fits.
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
            CuncurrentY += 20;
            // The attending employee is found through the sale's IDEmpleado, and the table
            // switches for preventa the same way as in the sale query.
            string consultaempleado = "Select  NombreUsuario from factura,empleados WHERE factura.IDEmpleado = empleados.id AND factura.IDFactura = @IDFactura";
            if (preventa)
            {
                consultaempleado = "Select  NombreUsuario from preventa,empleados WHERE preventa.IDEmpleado = empleados.id AND preventa.IDFactura = @IDFactura";
            }
            MySqlDataAdapter sda5 = new MySqlDataAdapter(consultaempleado, conectar);
            sda5.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
            DataSet ds5 = new DataSet();
            sda5.Fill(ds5);
            // This uses the same condition as the company header, so the attendant line appears
            // only on notes that show company info or carry an NCF. Whenever the condition holds,
            // the employee query must return a row.
            if (ds.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true" || ds2.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                e1.Graphics.DrawString("Atendido por :" + ds5.Tables[0].Rows[0][0].ToString(), myFont, Brushes.Black, new Point(0, CuncurrentY));
            }
            CuncurrentY += 25;
            if (ds2.Tables[0].Rows[0]["nota"].ToString().Length > 0)
            {
                e1.Graphics.DrawString("Nota: " + ds2.Tables[0].Rows[0]["nota"].ToString(), myFont, Brushes.Black, new Point(0, CuncurrentY));
            }

            x++;
            // Last page: HasMorePages is cleared, and the header flag and start row are reset so a
            // later print begins with the header and the first article.
            e1.HasMorePages = false;
            SaltarTitulo = false;
            IniciarDesde = 0;
        }
        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }
        private void ckPagoPendiente_CheckedChanged(object sender, EventArgs e)
        {
            MySqlConnection cnx = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand comando = new MySqlCommand();
            // Checked maps to 1 and unchecked to 0. Every toggle also stamps FechaPendientePago
            // with the database server's current time.
            int ckpendientePago = 0;
            if (ckPagoPendiente.Checked)
            {
                ckpendientePago = 1;
            }
            comando.CommandText = "UPDATE factura SET pendientePago=@pendientePago, FechaPendientePago  = now()  WHERE IDFactura=@IDFactura";
            // textBox1 receives a readable copy of the statement with the values written in. Only
            // the parameterized command runs, and btnNotac_Click later passes this text to the
            // credit-note screen.
            this.textBox1.Text = "UPDATE factura SET pendientePago='" + ckpendientePago + "', FechaPendientePago  = now()  WHERE IDFactura=" + IDFactura;
            comando.Parameters.AddWithValue("@pendientePago", ckpendientePago);
            comando.Parameters.AddWithValue("@IDFactura", IDFactura);
            comando.CommandType = CommandType.Text;
            comando.Connection = cnx;
            // The connection is opened only for this single update. An exception from Open or
            // ExecuteNonQuery propagates to whoever raised the event.
            cnx.Open();
            comando.ExecuteNonQuery();
            cnx.Close();
        }

        private void btnNotac_Click(object sender, EventArgs e)
        {
            // Looks for an open Principal2 form, and the click does nothing when none is open. The
            // sale id is turned into text and passed along with the current content of textBox1.
            Principal2 main = Application.OpenForms.OfType<Principal2>().FirstOrDefault();
            if (main != null)
            {
                main.mostrarNotaCredito(IDFactura + "", this.textBox1.Text);
            }
        }
    }
}
