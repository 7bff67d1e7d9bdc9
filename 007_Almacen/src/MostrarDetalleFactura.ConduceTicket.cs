/*
 * Prints two documents for the invoice detail form: a purchase-invoice ticket built from the
 * invoice, its supplier and its detail lines, and a delivery note listing the items of one
 * delivery tied to a sale or pre-sale. Each PrintPage handler builds its own connection string,
 * fills DataSets with the company row, the header row and the line rows, then draws text downward
 * by advancing the shared CuncurrentY field after each row. The purchase ticket neither resets
 * CuncurrentY nor sets HasMorePages, so it starts wherever that field already stands and always
 * ends after one page. The delivery-note handler can span pages by keeping IniciarDesde,
 * SaltarTitulo and SaltarArticulos between calls. When facturaOnline is set, both handlers replace
 * the company header with static fields of MostrarDetalleFactura.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;
using System.Drawing.Imaging;
using DataTable = System.Data.DataTable;
using Exception = System.Exception;
using System.Data.Common;

namespace Almacen
{
    public partial class MostrarDetalleFactura : Form
    {
        /// <summary>
        /// Draws the whole purchase ticket in one call; all positions are in the page's graphics
        /// units, and each row advance is a fixed 15, 20 or 25 rather than the measured text
        /// height.
        /// </summary>
        private void printDocument6_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {


            x = 0;
            System.Drawing.Font printFont = new System.Drawing.Font("Times New Roman", 11);
            System.Drawing.Font printFont2 = new System.Drawing.Font("Times New Roman", 11);
            System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat StrFormat = new System.Drawing.StringFormat();
            //Alinear Centro
            StrFormat.Alignment = StringAlignment.Center;


            // ancho is the width of every layout rectangle below, so Center and Far alignment are
            // measured inside the band from tab to tab + ancho.
            int ancho = FuncionesPropias.margen;
            float tab = 0;

            // The connection is never opened here; each adapter's Fill opens a closed connection
            // and closes it again afterwards.
            MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexion());

            //Mostrar Datos de la empresa
            MySqlDataAdapter consultaEmpresa = new MySqlDataAdapter(" SELECT *, CONVERT(fechaVencimientoComprobante,date) as venciCompr FROM datosempresa ", con);
            DataSet dsEmpresa = new DataSet();
            // Only the first company row is read; if datosempresa has no rows, the Rows[0] reads
            // below throw IndexOutOfRangeException and nothing more is drawn.
            consultaEmpresa.Fill(dsEmpresa);

            //Factura
            MySqlDataAdapter consulta2 = new MySqlDataAdapter("SELECT * FROM facturacompra, proveedores where facturacompra.IDProveedor = proveedores.ID and idFacrturaCompra = " + IDFactura.ToString(), con);
            DataSet ds = new DataSet();
            consulta2.Fill(ds);

            // Detail lines for the same invoice; when there are none, the loop below draws nothing
            // and only the headers and totals appear.
            MySqlDataAdapter consultaDetalle = new MySqlDataAdapter("SELECT * FROM detatallefactcompra where IDFactCompra = " + IDFactura.ToString(), con);
            DataSet dsDetalle = new DataSet();
            consultaDetalle.Fill(dsDetalle);


            // The first four company columns are read by position, so these assignments depend on
            // the column order of datosempresa, while the slogan is read by name.
            string empresa = dsEmpresa.Tables[0].Rows[0][0].ToString();
            string DireccionEmpresa = dsEmpresa.Tables[0].Rows[0][1].ToString();
            string telefono = "Tel: " + dsEmpresa.Tables[0].Rows[0][2].ToString();
            string rnc = "RNC: " + dsEmpresa.Tables[0].Rows[0][3].ToString();
            string slogan = dsEmpresa.Tables[0].Rows[0]["eslogan"].ToString();

            //si es factura onlien sus datos son estatico la fact online no maneja datos de empresa no sabe a quien pertenece
            if (facturaOnline)
            {
                // Static values from the form take the place of the database row, so the ticket
                // header does not depend on datosempresa for online invoices.
                empresa = MostrarDetalleFactura.Nombre;
                DireccionEmpresa = MostrarDetalleFactura.Direccion;
                telefono = "Tel: " + MostrarDetalleFactura.Telefono;
                rnc = "RNC: " + MostrarDetalleFactura.RNC;
                slogan = MostrarDetalleFactura.eslogan;
            }

           // FechaFactura is turned into text, parsed back with the current culture and
           // reformatted, so the stored value must be text that DateTime.Parse accepts.
           string fecha = "Fecha " + (DateTime.Parse(ds.Tables[0].Rows[0]["FechaFactura"].ToString()).ToString("yyyy/MM/dd hh:mm"));
           

            //Empresa
            e1.Graphics.DrawString(".", printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);
            // Measuring with the width ancho gives the height of the wrapped text, so a long name
            // that breaks onto a second line still fits inside the centred rectangle.
            float alt = e1.Graphics.MeasureString(empresa, printFont, ancho, StrFormat).Height;
            RectangleF draw = new RectangleF(tab, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString(empresa, printFont, System.Drawing.Brushes.Black, draw, StrFormat);

            CuncurrentY += 15;

            // The extra 15 is chosen by character count, not by the measured height: a
            // 25-character name moves down 30 in total, a 19-character one only 15.
            if (empresa.Length > 19)
            {
                CuncurrentY += 15;
            }

          
            // The address uses a smaller 9-point font, created anew for the measurement and for
            // the drawing.
            alt = e1.Graphics.MeasureString(DireccionEmpresa, new Font("Times New Roman", 9), ancho, StrFormat).Height;
            draw = new RectangleF(tab, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString(DireccionEmpresa, new Font("Times New Roman", 9), System.Drawing.Brushes.Black, draw, StrFormat);

            CuncurrentY += 15;


            // An empty slogan is skipped together with its 15-unit advance, so the RNC line moves
            // up instead of leaving a blank row.
            if (slogan.Length > 0)
            {
                alt = e1.Graphics.MeasureString(slogan, new Font("Times New Roman", 9), ancho, StrFormat).Height;
                draw = new RectangleF(tab, CuncurrentY, ancho, alt);
                e1.Graphics.DrawString(slogan, new Font("Times New Roman", 9), System.Drawing.Brushes.Black, draw, StrFormat);

                CuncurrentY += 15;
            }

            StrFormat.Alignment = StringAlignment.Center;

            alt = e1.Graphics.MeasureString(rnc, printFont, ancho, StrFormat).Height;
            draw = new RectangleF(tab, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString(rnc, printFont, System.Drawing.Brushes.Black, draw, StrFormat);

            CuncurrentY += 15;


            alt = e1.Graphics.MeasureString(telefono, printFont, ancho, StrFormat).Height;
            draw = new RectangleF(tab, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString(telefono, printFont, System.Drawing.Brushes.Black, draw, StrFormat);
            StrFormat.Alignment = StringAlignment.Near;

            CuncurrentY += 25;

            e1.Graphics.DrawString(fecha, printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 25;

            // Far stays in force for every rectangle drawn from here on, so Monto, the line totals
            // and the summary figures are right-aligned inside their rectangles.
            StrFormat.Alignment = StringAlignment.Far;

            // The type is compared in lower case, so "Credito" and "CREDITO" both choose the COCR-
            // prefix; every other value, empty included, gives COC-. The credit branch advances 20
            // more before the shared advance below, so it leaves 60 units below the title against
            // 40 in the other branch.
            if (ds.Tables[0].Rows[0]["TipoFactura"].ToString().ToLower() == "credito")
            {

                e1.Graphics.DrawString("FACTURA DE COMPRA A CREDITO", printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;
                e1.Graphics.DrawString("COCR-" + IDFactura.ToString(), printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);

                CuncurrentY += 20;
            }
            else
            {

                e1.Graphics.DrawString("FACTURA DE COMPRA", printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;
                e1.Graphics.DrawString("COC-" + IDFactura.ToString(), printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);


            }
            CuncurrentY += 20;

            // The supplier's invoice number is printed on the same row as the cancelled stamp
            // below.
            e1.Graphics.DrawString("F.Origen: " + ds.Tables[0].Rows[0]["NoFactura"].ToString(), printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);

            // The match is exact and case-sensitive; only "Cancelado" draws the red 30-point stamp
            // at x 50 and pushes the layout down 40.
            if (ds.Tables[0].Rows[0]["Estado"].ToString() == "Cancelado")
            {
                e1.Graphics.DrawString("Cancelado ", new System.Drawing.Font("Times New Roman", 30), System.Drawing.Brushes.Red, 50, CuncurrentY);
                CuncurrentY += 40;

            }
            
            CuncurrentY += 20;

            e1.Graphics.DrawString("-----------------------------------------------------------------------------------", printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;
            e1.Graphics.DrawString("Cod: " + ds.Tables[0].Rows[0]["id"].ToString(), printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
            alt = e1.Graphics.MeasureString("Tel: " + ds.Tables[0].Rows[0]["Telefono"].ToString(), printFont, ancho, StrFormat).Height;
            // With Far alignment and a rectangle starting at -50, the phone's right edge sits 50
            // units inside the right end of the band, on the same row as the supplier code.
            draw = new RectangleF(-50, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString("Tel: " + ds.Tables[0].Rows[0]["Telefono"].ToString(), printFont, System.Drawing.Brushes.Black, draw, StrFormat);
            CuncurrentY += 20;
            // The supplier's RNC is printed only when the invoice has an NCF, and it shares the
            // row of the supplier name, right-aligned.
            if (ds.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                alt = e1.Graphics.MeasureString("RNC: " + ds.Tables[0].Rows[0]["RNC"].ToString(), printFont, ancho, StrFormat).Height;
                draw = new RectangleF(-50, CuncurrentY, ancho, alt);
                e1.Graphics.DrawString("RNC: " + ds.Tables[0].Rows[0]["RNC"].ToString(), printFont, System.Drawing.Brushes.Black, draw, StrFormat);
            }
            // Names shorter than 25 characters are printed whole. Longer ones are cut after 13
            // characters of the whole text, and because "Nomb: " takes 6 of them, 7 characters of
            // the name remain.
            if (ds.Tables[0].Rows[0]["Nombre"].ToString().Length < 25)
            {
                e1.Graphics.DrawString("Nomb: " + ds.Tables[0].Rows[0]["Nombre"].ToString(), printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
            }
            else
            {
                e1.Graphics.DrawString(("Nomb: " + ds.Tables[0].Rows[0]["Nombre"].ToString()).Substring(0, 13), printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
    
            }
               

            CuncurrentY += 20;
            
          

        

            e1.Graphics.DrawString("__________________________________________", printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
            CuncurrentY += 20;
            // The x offsets 0, 70 and 120 of these headers are the same ones the detail loop uses,
            // so the columns line up with the rows below.
            e1.Graphics.DrawString("Cant", printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
            e1.Graphics.DrawString("Unid", printFont, System.Drawing.Brushes.Black, 70, CuncurrentY);
            e1.Graphics.DrawString("Producto", printFont, System.Drawing.Brushes.Black, 120, CuncurrentY);

            if(ds.Tables[0].Rows[0][6].ToString() != "CONSUMIDOR FINAL" && ds.Tables[0].Rows[0][6].ToString().ToUpper() != "FACTURA" )
            {
            }
            // Monto is right-aligned inside the full band on the header row, over the
            // right-aligned line totals.
            alt = e1.Graphics.MeasureString("Monto", printFont, ancho, StrFormat).Height;
            draw = new RectangleF(tab, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString("Monto", printFont, System.Drawing.Brushes.Black, draw, StrFormat);
            CuncurrentY += 20;


            // Together with the advance above, this leaves 40 units between the headers and the
            // first item.
            CuncurrentY += 20;



            // Each detail line takes two rows of 20: quantity, unit and name first, then the price
            // and the right-aligned line total.
            for (int jj = 0; jj < dsDetalle.Tables[0].Rows.Count; jj++)
            {
                

                // The check compares the ITBIS text exactly, so only a value that prints as "0"
                // gets the E mark at x 105, between the unit and name columns.
                if (dsDetalle.Tables[0].Rows[jj]["ITBIS"].ToString() == "0")
                {
                    
                    e1.Graphics.DrawString("E", printFont, System.Drawing.Brushes.Black, 105, CuncurrentY);
                }
                
                e1.Graphics.DrawString(dsDetalle.Tables[0].Rows[jj]["Cantidad"].ToString(), printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);
                // The unit is cut to 4 characters so it ends before the name column at x 120.
                if (dsDetalle.Tables[0].Rows[jj]["formato"].ToString().Length > 4)
                {
                    e1.Graphics.DrawString(dsDetalle.Tables[0].Rows[jj]["formato"].ToString().Substring(0, 4), printFont, System.Drawing.Brushes.Black, 70, CuncurrentY);

                }
                else
                {
                    e1.Graphics.DrawString(dsDetalle.Tables[0].Rows[jj]["formato"].ToString(), printFont, System.Drawing.Brushes.Black, 70, CuncurrentY);
                }
                // Names longer than 22 characters are cut to 22 so they stay on one row; nothing
                // wraps.
                if (dsDetalle.Tables[0].Rows[jj]["ArticuloNombre"].ToString().Length > 22)
                {
                    e1.Graphics.DrawString(dsDetalle.Tables[0].Rows[jj]["ArticuloNombre"].ToString().Substring(0, 22), printFont, System.Drawing.Brushes.Black, 120, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(dsDetalle.Tables[0].Rows[jj]["ArticuloNombre"].ToString(), printFont, System.Drawing.Brushes.Black, 120, CuncurrentY);
                }


                

                CuncurrentY += 20;
                // The unit price and the line total both go through FuncionesPropias.PonerComa
                // before they are drawn.
                e1.Graphics.DrawString("Prec:" + FuncionesPropias.PonerComa(dsDetalle.Tables[0].Rows[jj]["ArticuloPrecioVendido"].ToString()), printFont, System.Drawing.Brushes.Black, 70, CuncurrentY);
                StrFormat.Alignment = StringAlignment.Far;
                alt = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dsDetalle.Tables[0].Rows[jj]["Total"].ToString()), printFont, ancho, StrFormat).Height;
                draw = new RectangleF(tab, CuncurrentY, ancho, alt);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(dsDetalle.Tables[0].Rows[jj]["Total"].ToString()), printFont, System.Drawing.Brushes.Black, draw, StrFormat);
                CuncurrentY += 20;

            }

            CuncurrentY += 10;
  
 
  
            e1.Graphics.DrawString("================================================", printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);



            CuncurrentY += 20;

            alt = e1.Graphics.MeasureString("Venta Gravada-- > " + FuncionesPropias.PonerComa(ds.Tables[0].Rows[0]["CompraGrabada"].ToString()).ToString(), printFont, ancho, StrFormat).Height;
            // The rectangle starts at -100, so with Far alignment these summary figures end 100
            // units short of the right end of the band, further left than the line totals.
            draw = new RectangleF(-100, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString("Venta Gravada-- > " + FuncionesPropias.PonerComa(ds.Tables[0].Rows[0]["CompraGrabada"].ToString()).ToString(), printFont, System.Drawing.Brushes.Black, draw, StrFormat);

            CuncurrentY += 20;

            alt = e1.Graphics.MeasureString("Venta Exenta ---> " + FuncionesPropias.PonerComa(ds.Tables[0].Rows[0]["CompraExenta"].ToString()), printFont, ancho, StrFormat).Height;
            draw = new RectangleF(-100, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString("Venta Exenta ---> " + FuncionesPropias.PonerComa(ds.Tables[0].Rows[0]["CompraExenta"].ToString()), printFont, System.Drawing.Brushes.Black, draw, StrFormat);

            CuncurrentY += 20;

            // Any "$" stored in CompraITBIS is removed before PonerComa formats it.
            alt = e1.Graphics.MeasureString("Itbis ----> " + FuncionesPropias.PonerComa(ds.Tables[0].Rows[0]["CompraITBIS"].ToString().Replace("$", "")), printFont, ancho, StrFormat).Height;
            draw = new RectangleF(-100, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString("Itbis ----> " + FuncionesPropias.PonerComa(ds.Tables[0].Rows[0]["CompraITBIS"].ToString().Replace("$", "")), printFont, System.Drawing.Brushes.Black, draw, StrFormat);


            CuncurrentY += 20;
            float propinaTarjeta = float.Parse(ds.Tables[0].Rows[0][16].ToString());

            CuncurrentY += 20;
            e1.Graphics.DrawString("================================================", printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 20;
            // The net total is the invoice's own Total column, not a sum of the printed lines.
            alt = e1.Graphics.MeasureString("Neto a Pagar ---> " + FuncionesPropias.PonerComa(ds.Tables[0].Rows[0]["Total"].ToString()), printFont, ancho, StrFormat).Height;
            draw = new RectangleF(-100, CuncurrentY, ancho, alt);
            e1.Graphics.DrawString("Neto a Pagar ---> " + FuncionesPropias.PonerComa(ds.Tables[0].Rows[0]["Total"].ToString()), printFont, System.Drawing.Brushes.Black, draw, StrFormat);

            CuncurrentY += 50;



            // The attending user comes from factura, or from preventa when preventa is set, joined
            // to empleados by the same IDFactura the ticket uses.
            string sqlEmpleado = "Select  NombreUsuario from factura,empleados WHERE factura.IDEmpleado = empleados.id AND factura.IDFactura =" + IDFactura.ToString();

            if(preventa)
            {
                sqlEmpleado = "Select  NombreUsuario from preventa,empleados WHERE preventa.IDEmpleado = empleados.id AND preventa.IDFactura =" + IDFactura.ToString();

            }


            MySqlDataAdapter consultaEmpleado = new MySqlDataAdapter(sqlEmpleado, con);
            DataSet dsEmpleado = new DataSet();
            consultaEmpleado.Fill(dsEmpleado);

            // mostrarInforacion is compared as lower-case text, so a boolean column that prints as
            // "True" counts; the name is read from the first row, which must exist when the
            // condition holds.
            if (dsEmpresa.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true" || ds.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                e1.Graphics.DrawString("Atendido por :" + dsEmpleado.Tables[0].Rows[0][0].ToString(), printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);

            }



             // The printed area ends 150 units below the last text with a row of dots.
             CuncurrentY += 150;

              e1.Graphics.DrawString(".....", printFont, System.Drawing.Brushes.Black, 0, CuncurrentY);



        }




        /// <summary>
        /// Prints the delivery note one page per call. The field state that carries over between
        /// calls tells a continuation page to skip the header (SaltarTitulo), skip the item rows
        /// (SaltarArticulos), or resume the rows at IniciarDesde.
        /// </summary>
        private void printDocumentConducePeq_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {

            // Every page starts at 10, because each call sets the field here before drawing
            // anything.
            CuncurrentY = 10;

            x = 0;
            // The company name uses 14 points and the rest of the note 11.
            System.Drawing.Font printFont = new System.Drawing.Font("Times New Roman", 14);
            System.Drawing.Font printFont2 = new System.Drawing.Font("Times New Roman", 11);
            System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat StrFormat = new System.Drawing.StringFormat();



            int ancho = FuncionesPropias.margen;
            float tab = 0;



            MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexion());

            //Datos de la empresa
            MySqlDataAdapter consulta = new MySqlDataAdapter(" SELECT *, convert(fechaVencimientoComprobante, date) as fechaVencimientoComprobante2 FROM datosempresa", con);
            DataSet ds = new DataSet();
            consulta.Fill(ds);

            // Later code reads this row by position: 2 IDusuario, 5 TipoFactura, 16 ClienteNuevo,
            // 17 NombreCliente, 18 CedulaCliente, 19 TelefonoCliente, 20 DireccionCliente, so
            // reordering the select list changes what is printed. The dias column counts both
            // ends, so a limit on the invoice day gives 1.
            string sql = "SELECT IDFactura,FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado,  pagado,codigo,  Itbis,   NCF , CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo', descuento,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente , factura.VentExenta , factura.VentGravada, factura.VentBruta ,Descuento,nota,  if(TipoFactura =\'Credito\', (Total - Adeudado), 0) as 'adelantado'  ,  convert(FechaFactura,date) as fecha2, efectivoRecibido, vuelta, (  TIMESTAMPDIFF(DAY, FechaFactura , FechaLimitePago) )+1 AS dias , (select concat(nombre , ' ',apellido )  from empleados where empleados.id = factura.vendedor) as nombreVendedor FROM factura WHERE IDFactura = " + IDFactura.ToString();

            if(preventa)
            {
                // Same column list over preventa, with modo appended at the end, so every
                // positional index stays valid for both queries.
                sql = " SELECT IDFactura,FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado,  pagado,codigo,  Itbis,   NCF , CONCAT(preventa.codigo,'-',preventa.IDFactura) as 'Codigo', descuento,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente , preventa.VentExenta , preventa.VentGravada, preventa.VentBruta ,Descuento,nota,  if(TipoFactura =\'Credito\', (Total - Adeudado), 0) as 'adelantado'  ,  convert(FechaFactura,date) as fecha2, efectivoRecibido, vuelta, (  TIMESTAMPDIFF(DAY, FechaFactura , FechaLimitePago) )+1 AS dias  , (select concat(nombre , ' ',apellido )  from empleados where empleados.id = preventa.vendedor) as nombreVendedor,modo  FROM preventa WHERE IDFactura = " + IDFactura.ToString();
            }



            MySqlDataAdapter consulta2 = new MySqlDataAdapter(sql, con);
            DataSet ds2 = new DataSet();
            consulta2.Fill(ds2);




            // Same positional read of the first company row as in the purchase ticket, with the
            // same dependence on column order.
            string empresa = ds.Tables[0].Rows[0][0].ToString();
            string DireccionEmpresa = ds.Tables[0].Rows[0][1].ToString();
            string telefono = "Tel: " + ds.Tables[0].Rows[0][2].ToString();
            string rnc = "RNC: " + ds.Tables[0].Rows[0][3].ToString();
            string slogan = ds.Tables[0].Rows[0]["eslogan"].ToString();

            //si es factura onlien sus datos son estatico la fact online no maneja datos de empresa no sabe a quien pertenece
            if (facturaOnline)
            {
                // Online invoices take the header from the form's static fields instead of
                // datosempresa.
                empresa = MostrarDetalleFactura.Nombre;
                DireccionEmpresa = MostrarDetalleFactura.Direccion;
                telefono = "Tel: " + MostrarDetalleFactura.Telefono;
                rnc = "RNC: " + MostrarDetalleFactura.RNC;
                slogan = MostrarDetalleFactura.eslogan;
            }






            //Empresa

            float alt = e1.Graphics.MeasureString(empresa, printFont, ancho, StrFormat).Height;

            RectangleF draw = new RectangleF(tab, CuncurrentY, ancho, alt);

            StrFormat.Alignment = StringAlignment.Near;
            string fecha = "FECHA: " + ds2.Tables[0].Rows[0]["fecha2"].ToString();

            // On the first page SaltarTitulo is false and the whole header, client block and
            // column titles are drawn; continuation pages skip all of it and start straight with
            // items or the footer.
            if (SaltarTitulo == false)
            {

               

                CuncurrentY += 20;

                
                // The company name and address appear only when mostrarInforacion is true or the
                // invoice has an NCF; otherwise the header starts with the slogan, phone and RNC.
                if (ds.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true" || ds2.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                 
                    alt = e1.Graphics.MeasureString(empresa, printFont, ancho, StrFormat).Height;

                    draw = new RectangleF(tab, CuncurrentY, ancho, alt);

                    e1.Graphics.DrawString(empresa, printFont, System.Drawing.Brushes.Black, draw, StrFormat);


                    CuncurrentY += 20;

                  

                    alt = e1.Graphics.MeasureString(DireccionEmpresa, printFont2, ancho, StrFormat).Height;
                    draw = new RectangleF(tab, CuncurrentY, ancho, alt);
                    e1.Graphics.DrawString(DireccionEmpresa, printFont2, System.Drawing.Brushes.Black, draw, StrFormat);

               


                    StrFormat.Alignment = StringAlignment.Far;

                    StrFormat.Alignment = StringAlignment.Near;

                }

          





                StrFormat.Alignment = StringAlignment.Far;



                if (ds2.Tables[0].Rows[0]["NCF"].ToString() != "")
                {
                    StrFormat.Alignment = StringAlignment.Near;
                }
                else
                {
                }



                StrFormat.Alignment = StringAlignment.Far;


                CuncurrentY += 40;






                StrFormat.Alignment = StringAlignment.Far;

                int x2 = 0;



                x2 = 20;


                CuncurrentY -= 40;


                StrFormat.Alignment = StringAlignment.Far;

                CuncurrentY += 20;

                StrFormat.Alignment = StringAlignment.Near;

                // A non-empty slogan adds 10 units above and 20 below; an empty one adds nothing.
                if (slogan.Length > 0)
                {
                    CuncurrentY += 10;

                    alt = e1.Graphics.MeasureString(slogan, printFont2, ancho, StrFormat).Height;
                    draw = new RectangleF(tab, CuncurrentY, ancho, alt);
                    e1.Graphics.DrawString(slogan, printFont2, System.Drawing.Brushes.Black, draw, StrFormat);

                    CuncurrentY += 20;
                }


                alt = e1.Graphics.MeasureString(telefono, printFont2, ancho, StrFormat).Height;
                draw = new RectangleF(tab, CuncurrentY, ancho, alt);
                e1.Graphics.DrawString(telefono, printFont2, System.Drawing.Brushes.Black, draw, StrFormat);

                CuncurrentY += 20;


                alt = e1.Graphics.MeasureString(rnc, printFont2, ancho, StrFormat).Height;
                draw = new RectangleF(tab, CuncurrentY, ancho, alt);
                e1.Graphics.DrawString(rnc, printFont2, System.Drawing.Brushes.Black, draw, StrFormat);

                CuncurrentY += 20;

                StrFormat.Alignment = StringAlignment.Near;

                e1.Graphics.DrawString("Conduce de entrega", printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);

                CuncurrentY += 20;

                // The number shown is the delivery note's own idconduce, not the invoice number.
                e1.Graphics.DrawString("NO. Conduce : NC-" + idconduce.ToString(), printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);

                CuncurrentY += 20;

                StrFormat.Alignment = StringAlignment.Far;


                // TipoFactura by position 5: any value other than exactly "Contado" adds a 20-unit
                // gap before the separator.
                if (ds2.Tables[0].Rows[0][5].ToString() != "Contado")
                {
                    CuncurrentY += 20;
                }

            

                e1.Graphics.DrawString("--------------------------------------------",printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;

                // A cancelled invoice gets a red 35-point stamp centred in the band, and the
                // layout moves down 30.
                if(ds2.Tables[0].Rows[0]["Estado"].ToString() == "Cancelado")
                {

                    StrFormat.Alignment = StringAlignment.Center;

                    alt = e1.Graphics.MeasureString("Cancelado ", new Font("Times New Roman", 35), ancho, StrFormat).Height;
                    draw = new RectangleF(tab, CuncurrentY, ancho, alt);

                    e1.Graphics.DrawString("Cancelado ", new System.Drawing.Font("Times New Roman", 35), System.Drawing.Brushes.Red, draw, StrFormat);
                    CuncurrentY += 30;

                }




                StrFormat.Alignment = StringAlignment.Near;

                // The user row is looked up by IDusuario (position 2); it is read below only when
                // ClienteNuevo is "N".
                MySqlDataAdapter consultaUsuario = new MySqlDataAdapter(" SELECT * FROM usuarios WHERE id =" + ds2.Tables[0].Rows[0][2].ToString(), con);
                DataSet dsUsuario = new DataSet();
                consultaUsuario.Fill(dsUsuario);


                

                string nombreCliente = "";
                string rncCedulaCliente = "";
                string telefonoCliente = "";
                string direccionCliente = "";

             




                // ClienteNuevo at position 16 decides the client source: "N" takes columns 1, 2, 4
                // and 3 of the usuarios row, while any other value, empty included, takes the
                // names typed on the invoice at positions 17 to 20.
                if (ds2.Tables[0].Rows[0][16].ToString() == "N")
                {
                    nombreCliente = dsUsuario.Tables[0].Rows[0][1].ToString();
                    rncCedulaCliente = dsUsuario.Tables[0].Rows[0][2].ToString();
                    telefonoCliente = dsUsuario.Tables[0].Rows[0][4].ToString();
                    direccionCliente = dsUsuario.Tables[0].Rows[0][3].ToString();
                }
                else
                {

                    nombreCliente = ds2.Tables[0].Rows[0][17].ToString();
                    telefonoCliente = ds2.Tables[0].Rows[0][19].ToString();
                    rncCedulaCliente = ds2.Tables[0].Rows[0][18].ToString();
                    direccionCliente = ds2.Tables[0].Rows[0][20].ToString();
                }




                ///CLIENTE///






                e1.Graphics.DrawString("Nombre: " + nombreCliente, printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);

                CuncurrentY += 20;

                e1.Graphics.DrawString("Direccion: " + direccionCliente, printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;

                e1.Graphics.DrawString("Telefono: " + telefonoCliente, printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);


                MySqlDataAdapter consultaTEMPORAL = new MySqlDataAdapter("  SELECT *, (select concat(Nombre, ' ', Apellido)  from empleados where empleados.id = usuarios.vendedor  ) as nombreVendedor FROM usuarios WHERE usuarios.id =" + ds2.Tables[0].Rows[0][2].ToString(), con);
                DataSet dsTemporal = new DataSet();
                consultaTEMPORAL.Fill(dsTemporal);



                StrFormat.Alignment = StringAlignment.Far;

                StrFormat.Alignment = StringAlignment.Far;

                CuncurrentY += 20;

                StrFormat.Alignment = StringAlignment.Far;

                e1.Graphics.DrawString("---------------------------------------------", printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);

                CuncurrentY += 20;

                // The header x offsets 0, 70 and 190 are the ones the item loop uses for quantity,
                // format and name.
                e1.Graphics.DrawString("Cant", printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);
                e1.Graphics.DrawString("Formato", printFont2, System.Drawing.Brushes.Black, 70, CuncurrentY);
                e1.Graphics.DrawString("Nombre", printFont2, System.Drawing.Brushes.Black, 190, CuncurrentY);

                CuncurrentY += 20;


                e1.Graphics.DrawString("---------------------------------------------", printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);
                CuncurrentY += 20;





            }


            ///////Imprime los datos del producto que se esta comprando




            string sql2 = " SELECT * FROM   detalle_conduce, detatalleventa where  detalle_conduce.idarticulo = detatalleventa.IDArticulo  and detatalleventa.IDFactura = " + IDFactura.ToString() + " and detalle_conduce.idconduce =  " + idconduce.ToString();
            // Rows are fetched on every page, including continuation pages that skip the items,
            // because the footer prints their total count.
            MySqlDataAdapter consulta3 = new MySqlDataAdapter(sql2, con);
            DataSet ds3 = new DataSet();
            consulta3.Fill(ds3);


            if (SaltarArticulos == false)
            {

                // Starting at IniciarDesde makes a continuation page resume with the first row not
                // yet printed.
                for (int jj = IniciarDesde; jj < ds3.Tables[0].Rows.Count; jj++)
                {


                    e1.Graphics.DrawString(ds3.Tables[0].Rows[jj]["Cantidad"].ToString(), printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);
                    e1.Graphics.DrawString(ds3.Tables[0].Rows[jj]["Formato"].ToString() + "", printFont2, System.Drawing.Brushes.Black, 70, CuncurrentY);


                    // Divide la cadena en partes de como máximo 25 caracteres
                    string texto = ds3.Tables[0].Rows[jj]["ArticuloNombre"].ToString();
                    // Names are wrapped into chunks of at most 25 characters, 18 units apart. A
                    // 60-character name prints 25, 25 and 10 characters at Y, Y+18 and Y+36, and
                    // the row then ends at Y+54 after the advance below.
                    int longitudMaxima = 25;
                    int posicionInicio = 0;
                    int posicionVertical = CuncurrentY;

                    while (posicionInicio < texto.Length)
                    {
                        int longitudSubcadena = System.Math.Min(longitudMaxima, texto.Length - posicionInicio);
                        string subcadena = texto.Substring(posicionInicio, longitudSubcadena);
                        e1.Graphics.DrawString(subcadena, printFont2, System.Drawing.Brushes.Black, 190, posicionVertical);

                        posicionInicio += longitudSubcadena;

                        // The advance happens only between chunks, so the last chunk's line
                        // spacing comes from the fixed 18 added after the loop; an empty name
                        // draws nothing but still moves the row down 18.
                        if (posicionInicio < texto.Length)
                        {
                            posicionVertical += 18;
                        }
                    }

                    // Ajusta la posición vertical final después de dibujar todas las líneas
                    CuncurrentY = posicionVertical;





                    CuncurrentY += 18;


                    // After each row the position is checked against 1100. Below it, printing
                    // continues; the false set here is provisional and is set again at the end of
                    // the call. At or past it, the page is closed with HasMorePages true and the
                    // footer is left for a later page.
                    if (CuncurrentY < 1100)
                    {
                        e1.HasMorePages = false;
                    }
                    else
                    {
                        // Si la nueva página está en la segunda página, la posición vertical se reinicia
                        CuncurrentY = 30;
                        // jj has already been drawn, so the next page resumes at jj + 1 and no row
                        // is printed twice.
                        IniciarDesde = jj + 1;

                        // Se establece la propiedad HasMorePages para indicar que se está imprimiendo una nueva página
                        SaltarTitulo = true;
                        e1.HasMorePages = true;
                        return;
                    }

                }


            }

            CuncurrentY += 20;
            e1.Graphics.DrawString("---------------------------------------------", printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);

            CuncurrentY += 50;
            // The count is every row of the delivery, not just the rows on this page.
            e1.Graphics.DrawString("Articulos: " + ds3.Tables[0].Rows.Count.ToString(), printFont2, System.Drawing.Brushes.Black, 10, CuncurrentY);

            CuncurrentY += 30;
            // The signature lines and captions sit at x 100 and 130, 60 units apart vertically so
            // there is room to sign.
            e1.Graphics.DrawString(" -------------------------------- ", printFont2, System.Drawing.Brushes.Black, 100, CuncurrentY);
            CuncurrentY += 20;

            e1.Graphics.DrawString(" Firma Vendedor ", printFont2, System.Drawing.Brushes.Black, 130, CuncurrentY);

            CuncurrentY += 60;

            e1.Graphics.DrawString(" -------------------------------- ", printFont2, System.Drawing.Brushes.Black, 100, CuncurrentY);

            CuncurrentY += 20;


            e1.Graphics.DrawString("   Recibido por  ", printFont2, System.Drawing.Brushes.Black, 130, CuncurrentY);


            // If the footer ends at or past 1026, another page is requested with both skip flags
            // set, so the next call draws only the footer part again from the top.
            if (CuncurrentY < 1026)
            {
                e1.HasMorePages = false;
            }
            else
            {
                // Si la nueva página está en la segunda página, la posición vertical se reinicia
                CuncurrentY = 30;

                // Se establece la propiedad HasMorePages para indicar que se está imprimiendo una nueva página
                SaltarArticulos = true;
                SaltarTitulo = true;
                e1.HasMorePages = true;
                return;
            }






            CuncurrentY += 40;



            // Same attending-user lookup as on the purchase ticket, chosen between factura and
            // preventa by the preventa flag.
            string sqlEmpleado = "Select  NombreUsuario from factura,empleados WHERE factura.IDEmpleado = empleados.id AND factura.IDFactura =" + IDFactura.ToString();
            if (preventa)
            {
                sqlEmpleado = "Select  NombreUsuario from preventa,empleados WHERE preventa.IDEmpleado = empleados.id AND preventa.IDFactura =" + IDFactura.ToString();

            }

            MySqlDataAdapter consultaEmpleado2 = new MySqlDataAdapter(sqlEmpleado, con);
            DataSet dsEmpleado2 = new DataSet();
            consultaEmpleado2.Fill(dsEmpleado2);


            // The same condition that shows the company name decides whether the attending user is
            // printed.
            if (ds.Tables[0].Rows[0]["mostrarInforacion"].ToString().ToLower() == "true" || ds2.Tables[0].Rows[0]["NCF"].ToString() != "")
            {
                e1.Graphics.DrawString("Atendido por :" + dsEmpleado2.Tables[0].Rows[0][0].ToString(), printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);


            }

            CuncurrentY += 25;

            // The note is printed on one line only when it is not empty, with no wrapping.
            if (ds2.Tables[0].Rows[0]["nota"].ToString().Length > 0)
            {
                e1.Graphics.DrawString("Nota: " + ds2.Tables[0].Rows[0]["nota"].ToString(), printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);

            }

            CuncurrentY += 150;
            e1.Graphics.DrawString("....", printFont2, System.Drawing.Brushes.Black, 0, CuncurrentY);

            if (ds2.Tables[0].Rows[0][5].ToString() == "Credito")
            {

            }

            // x is set to 0 at the start of every call, so after a finished print it holds 1.
            x += 1;



            // Reaching this point means the footer fit, so the job ends here.
            e1.HasMorePages = false;

            // SaltarTitulo and IniciarDesde go back to their first-page values so the next print
            // starts with the header and the first item.
            SaltarTitulo = false;
            IniciarDesde = 0;
        }





        /// <summary>
        /// Releases the form's component container only when disposing is true, then lets the Form
        /// base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
