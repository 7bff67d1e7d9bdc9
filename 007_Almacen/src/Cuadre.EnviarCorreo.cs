/*
 * Builds a cash reconciliation ("cuadre") for a date range, prints it as a multi-page report and
 * mails three PDF files. button1_Click loads the opening fund and then calls cargarCatos, which
 * builds SQL condition fragments from the form's controls, fills the grid, runs the Cal* totals,
 * writes three PDFs and starts a thread for enviarCorreo. enviarCorreo starts
 * enviarCorreoCuadreLed, which starts enviarCorreoCuadreF. printDocument1_PrintPage keeps its
 * place between pages in form fields, so each call resumes where the last one stopped.
 * enviarCorreo also reads IntervaloTiempo, the field that cargarCatos fills.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Printing;
using MySqlConnector;

namespace Almacen
{
    public partial class Cuadre : Form
    {

        #region logica


        /// <summary>
        /// Runs once per printed page. It takes each distinct IDusuario in Periodo and prints that
        /// user's invoices with a per-user total, and prints the accumulated cash total after the
        /// last user. When the page fills, it saves the user index in IniciarClienteDesde and the
        /// invoice index in IniciarArticuloDesde, sets HasMorePages and returns. The next call
        /// resumes from those fields.
        /// </summary>
        void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {
            // x is a form field and serves as the user loop counter below. The loop itself starts
            // from IniciarClienteDesde, not from this 0.
            CuncurrentY = 10;
            x = 0;

            System.Drawing.Font printFont1 = new System.Drawing.Font("Times New Roman", 14);
            System.Drawing.Font printFont = new System.Drawing.Font("Times New Roman", 11);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            // Header lines are centered inside a 760-wide box that starts at x2 = 50, so they
            // center between 50 and 810.
            int wordLength = 760;
            float x2 = 50;


            //Encabezado


            if (SaltarTitulo == false)
            {
                // The company header is drawn only when SaltarTitulo is false. Every page break
                // sets it to true and the end of the method sets it back, so only the first page
                // has the header.
                System.Data.DataSet ds22;

                MySqlConnection MySqlConnection22 = new MySqlConnection(ConexionDB.obtenerConexion());
                MySqlDataAdapter comand22 = new MySqlDataAdapter(" SELECT * FROM datosempresa", MySqlConnection22);
                ds22 = new System.Data.DataSet();
                comand22.Fill(ds22);

                // Reads the first row of datosempresa by column position: 0 name, 1 address, 2
                // phone, 3 registration number. If the table is empty, this line throws.
                string nombreEmpresa = ds22.Tables[0].Rows[0][0].ToString();
                string direccionEmpresa = ds22.Tables[0].Rows[0][1].ToString();
                string telefonoEmpresa = "Tel: " + ds22.Tables[0].Rows[0][2].ToString(); ;
                string RC = "RCN: " + ds22.Tables[0].Rows[0][3].ToString();

                CuncurrentY += 20;

                float stringHeight = e1.Graphics.MeasureString(nombreEmpresa, printFont1, wordLength, sf).Height;
                RectangleF rm = new RectangleF(x2, CuncurrentY, wordLength, stringHeight);
                e1.Graphics.DrawString(nombreEmpresa, printFont1, System.Drawing.Brushes.Black, rm, sf);

                CuncurrentY += 20;

                stringHeight = e1.Graphics.MeasureString(direccionEmpresa, printFont1, wordLength, sf).Height;
                rm = new RectangleF(x2, CuncurrentY, wordLength, stringHeight);
                e1.Graphics.DrawString(direccionEmpresa, printFont1, System.Drawing.Brushes.Black, rm, sf);
                CuncurrentY += 25;

                stringHeight = e1.Graphics.MeasureString(telefonoEmpresa, printFont, wordLength, sf).Height;
                rm = new RectangleF(x2, CuncurrentY, wordLength, stringHeight);
                e1.Graphics.DrawString(telefonoEmpresa, printFont, System.Drawing.Brushes.Black, rm, sf);
                CuncurrentY += 20;

                stringHeight = e1.Graphics.MeasureString(RC, printFont, wordLength, sf).Height;
                rm = new RectangleF(x2, CuncurrentY, wordLength, stringHeight);
                e1.Graphics.DrawString(RC, printFont, System.Drawing.Brushes.Black, rm, sf);

            
                CuncurrentY += 40;
                // The period in the title comes from the date pickers, not from the Periodo
                // condition string used in the queries.
                String fechaperiodo = dpDesde.Value.ToString("yyyy/MM/dd") + " - " + dpHasta.Value.ToString("yyyy/MM/dd");


                e1.Graphics.DrawString("Reporte de Cuadre  " + fechaperiodo, printFont1, Brushes.Black, x2, CuncurrentY);
                CuncurrentY += 10;
                e1.Graphics.DrawString("_______________________________________________________________________________________________________________________________________________________________________", printFont, Brushes.Black, 00, CuncurrentY);
            }
            CuncurrentY += 25;



            //Insertar articulo

            MySqlDataAdapter comand;

            // Periodo is appended straight after WHERE, so it must be a complete SQL condition.
            // GROUP BY returns one row per user who has invoices in the period.
            comand = new MySqlDataAdapter("SELECT IDusuario FROM factura  WHERE  " + Periodo + " GROUP BY IDusuario", MySqlConnection1);
            System.Data.DataSet ds;
            ds = new System.Data.DataSet();

            comand.Fill(ds);
            // Starts from IniciarClienteDesde so that a continuation page resumes at the user
            // where the previous page stopped.
            for (x = IniciarClienteDesde; x < (ds.Tables[0].Rows.Count); x++)
            {


                // When sumar is true, the previous page broke inside this user's invoices, so
                // Pagado keeps the partial sum instead of restarting at 0.
                if (sumar == false)
                {
                    Pagado = 0;
                }

          

                // The invoices of the current user in the same period. Later code reads columns by
                // index: 0 IDusuario, 1 IDFactura, 2 FechaFactura, 4 Total, 6 Codigo.
                MySqlDataAdapter comand2 = new MySqlDataAdapter("SELECT IDusuario, IDFactura,FechaFactura, FechaLimitePago,  Total,   pagado , CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',TipoFactura FROM factura  WHERE IDusuario = " +
                ds.Tables[0].Rows[x][0].ToString() + " AND " + Periodo, MySqlConnection1);
                System.Data.DataSet ds2;
                ds2 = new System.Data.DataSet();
                comand2.Fill(ds2);

                // Columns by index: 0 Nombre, 1 Telefono, 2 id. The id is printed as "C-" plus the
                // id.
                MySqlDataAdapter comand3 = new MySqlDataAdapter("SELECT Nombre , Telefono ,id FROM usuarios WHERE id = " + ds.Tables[0].Rows[x][0].ToString(), MySqlConnection1);
                System.Data.DataSet ds3;
                ds3 = new System.Data.DataSet();
                comand3.Fill(ds3);

                // Gets the most recent payment date for the user, using the IDusuario from the
                // first invoice row.
                MySqlDataAdapter comand4 = new MySqlDataAdapter("SELECT Fecha FROM historialabonos   WHERE IDUsuraio=  " + ds2.Tables[0].Rows[0][0].ToString() + "  ORDER BY Fecha DESC LIMIT 1", MySqlConnection1);
                System.Data.DataSet ds4;
                ds4 = new System.Data.DataSet();
                comand4.Fill(ds4);
                CuncurrentY += 30;
                e1.Graphics.DrawString("C-" + ds3.Tables[0].Rows[0][2].ToString(), printFont, Brushes.Black, 70, CuncurrentY);
                CuncurrentY += 15;

                // Names of 15 characters or more print only their first 15 characters. For
                // example, a 20-character name loses its last 5.
                if (ds3.Tables[0].Rows[0][0].ToString().Length < 15)
                {
                    e1.Graphics.DrawString(ds3.Tables[0].Rows[0][0].ToString(), printFont, Brushes.Black, 70, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(ds3.Tables[0].Rows[0][0].ToString().Substring(0, 15), printFont, Brushes.Black, 70, CuncurrentY);
                }



                e1.Graphics.DrawString("Tel:" + ds3.Tables[0].Rows[0][1].ToString(), printFont, Brushes.Black, 350, CuncurrentY);


                // Each user's column header is drawn on a full-width band: a turquoise rectangle
                // with a 15-pixel pen, with the column titles on top of it.
                CuncurrentY += 25;
                // Create pen.
                Pen blackPen = new Pen(Color.Turquoise, 15);

                // Create rectangle.
                Rectangle rect = new Rectangle(0, CuncurrentY, 1000, 10);


                // Draw rectangle to screen.
                e1.Graphics.DrawRectangle(blackPen, rect);
                e1.Graphics.DrawString("Pagado", printFont, Brushes.Black, 700, CuncurrentY);
                e1.Graphics.DrawString("_______________________________________________________________________________________________________________________________________________________________________", printFont, Brushes.Black, 0, CuncurrentY);

                e1.Graphics.DrawString("No Factura", printFont, Brushes.Black, 260, CuncurrentY);
                e1.Graphics.DrawString("Fech. Factura", printFont, Brushes.Black, 380, CuncurrentY);
                e1.Graphics.DrawString("Fech. Vencimiento", printFont, Brushes.Black, 485, CuncurrentY);
                CuncurrentY += 25;




                // Starts at IniciarArticuloDesde so a user whose invoices ran past the page bottom
                // continues from the first row that was not printed.
                for (int i = IniciarArticuloDesde; i < (ds2.Tables[0].Rows.Count); i++)
                {

                    // Runs only when the loop starts from the user's first invoice. It appends the
                    // client id, name and phone to the form's string fields and stores that
                    // invoice's IDFactura.
                    if (i<1)
                    {
                        IDCliente = IDCliente + "C-" + ds2.Tables[0].Rows[i][0].ToString();
                        NomreCliente += ds3.Tables[0].Rows[0][0].ToString();
                        TelefonoCliente = TelefonoCliente + "Tel: " + ds3.Tables[0].Rows[0][1].ToString();
                        IDFactura = int.Parse(ds2.Tables[0].Rows[i][1].ToString());

                    }

                    e1.Graphics.DrawString(ds2.Tables[0].Rows[i][6].ToString(), printFont, Brushes.Black, 260, CuncurrentY);
                    // Drops the last 14 characters of the date's text form so that only the date
                    // part prints. A string shorter than 14 characters makes Substring throw.
                    e1.Graphics.DrawString(ds2.Tables[0].Rows[i][2].ToString().Substring(0, (ds2.Tables[0].Rows[i][2].ToString().Length - 14)), printFont, Brushes.Black, 380, CuncurrentY);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(ds2.Tables[0].Rows[i][4].ToString()), printFont, Brushes.Black, 700, CuncurrentY);
                    // Pagado adds the Total column (index 4) and is shown as the user's total. It
                    // is parsed with float.Parse under the current culture.
                    Pagado += float.Parse(ds2.Tables[0].Rows[i][4].ToString());


                    // Adds the running sum after each row, not the row value. For rows of 100 and
                    // 50, TotalGlobal gains 100 and then 150, for 250 in all.
                    TotalGlobal += Pagado;

                    CuncurrentY += 20;

                    // Page break inside a user. The next page resumes at row i + 1 of the same
                    // user x. sumar keeps Pagado, and CuncurrentY restarts at 30.
                    if (CuncurrentY >= 1100)

                    {
                        sumar = true;
                        IniciarArticuloDesde = i + 1;
                        IniciarClienteDesde = x;
                        CuncurrentY = 30;
                        SaltarTitulo = true;
                        e1.HasMorePages = true;
                        return;
                    }


                    else
                    {
                        // After any row that fits, IniciarArticuloDesde goes back to 0, so later
                        // users start from their first invoice.
                        e1.HasMorePages = false;
                        IniciarArticuloDesde = 0;
                        sumar = false;
                    }



                }
                // After the user's rows, a position at or beyond 1100 moves on to the next user
                // and returns before this user's total line is drawn.
                if (CuncurrentY >= 1100)
                {

                    IniciarClienteDesde = x + 1;
                    CuncurrentY = 30;
                    SaltarTitulo = true;
                    e1.HasMorePages = true;
                    return;
                }
                else
                {
                    e1.HasMorePages = false;
                    IniciarArticuloDesde = 0;

                }

                // The per-user total goes under the "Pagado" column area, starting at x = 620.
                e1.Graphics.DrawString("__________________________________________________________________________________________", printFont, Brushes.Black, 620, CuncurrentY);
                CuncurrentY += 15;
                e1.Graphics.DrawString("Total----->" + FuncionesPropias.PonerComa( Pagado.ToString()), printFont, Brushes.Black, 620, CuncurrentY);

                CuncurrentY += 25;


                // Uses a 1000 threshold, lower than 1100, and applies it only when another user
                // follows. It starts a new page before the next user's block.
                if (CuncurrentY >= 1000 && x < ds.Tables[0].Rows.Count - 1)
                {

                    IniciarClienteDesde = x + 1;
                    CuncurrentY = 30;
                    SaltarTitulo = true;
                    e1.HasMorePages = true;
                    return;
                }

                else
                {
                    e1.HasMorePages = false;
                    IniciarArticuloDesde = 0;
                }


                // After the last user, a position at or beyond 1000 sets IniciarClienteDesde to
                // this same x, so the next page starts again at this user.
                if (x == ds.Tables[0].Rows.Count-1)
                {
                    if (CuncurrentY >= 1000)
                    {

                        IniciarClienteDesde = x ;
                        CuncurrentY = 30;
                        SaltarTitulo = true;
                        e1.HasMorePages = true;
                        return;
                    }

                    else
                    {
                        e1.HasMorePages = false;
                        IniciarArticuloDesde = 0;
                    }

                    // The grand total printed here is the text of textBoxTotalCaja, not the
                    // TotalGlobal sum built above.
                    Font printFontTotal = new System.Drawing.Font("Times New Roman", 17);
                    e1.Graphics.DrawString("________________________________________________________________________________________________________________",
                            printFontTotal, Brushes.Black, 60, CuncurrentY);
                    CuncurrentY += 35;
                    e1.Graphics.DrawString("TOTAL ACOMULADO :" + textBoxTotalCaja.Text,
                            printFontTotal, Brushes.Black, 60, CuncurrentY);
                }

               
                if (x == ds.Tables[0].Rows.Count - 1)
                {
                    CuncurrentY += 20;

                }
            }


            // Reached only after every user has printed. It resets the paging state so the next
            // print job starts on page one with the header.
            SaltarTitulo = false;
            IniciarArticuloDesde = 0;
            IniciarClienteDesde = 0;
        }
        #endregion

        private void comboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The mail server of config.json: servidorCorreo, puertoCorreo and sslCorreo (true/false).
        /// A key that is missing keeps smtp.gmail.com, port 587 and TLS.
        /// </summary>
        SmtpClient ServidorCorreo()
        {
            string host = FuncionesPropias.LeerConfiguracion<string>("servidorCorreo");
            string puerto = FuncionesPropias.LeerConfiguracion<string>("puertoCorreo");
            string ssl = FuncionesPropias.LeerConfiguracion<string>("sslCorreo");
            // Only an empty string selects the default host or port. Any other value is parsed, so
            // a non-numeric puertoCorreo throws FormatException.
            SmtpClient servidor = new SmtpClient(host == "" ? "smtp.gmail.com" : host, puerto == "" ? 587 : int.Parse(puerto));
            // An empty sslCorreo enables SSL. bool.Parse accepts only "true" or "false" in any
            // letter case, and any other text throws.
            servidor.EnableSsl = ssl == "" || bool.Parse(ssl);
            return servidor;
        }
        /// <summary>
        /// Sends the summary mail with cuadres/cuadre.pdf attached, then starts a thread for the
        /// Led mail. That thread starts the F mail in turn, so the three mails go out one after
        /// another.
        /// </summary>
        public void enviarCorreo()
        {
            try {

                SmtpClient servidor = ServidorCorreo();
                // Timeout is in milliseconds, so each Send waits at most 10 seconds.
                servidor.Timeout = 10000;
                servidor.DeliveryMethod = SmtpDeliveryMethod.Network;
                servidor.UseDefaultCredentials = false;


                            // The same account is used for the SMTP login here and for the From
                            // address below.
                            servidor.Credentials = new System.Net.NetworkCredential("cuadre@empresa.example", "<SMTP_PASSWORD>");
                                MailMessage msg = new MailMessage();

                // This relative path resolves against the process working directory. cargarCatos
                // writes the file with pdf("") before it starts this thread.
                string dir = "cuadres/cuadre.pdf";
                Attachment archivo = new Attachment(dir, "application/octet-stream");
                System.Net.Mime.ContentDisposition disposition = archivo.ContentDisposition;
                // Copies the file's timestamps into the attachment's Content-Disposition header.
                disposition.CreationDate = System.IO.File.GetCreationTime(dir);
                disposition.ModificationDate = System.IO.File.GetLastWriteTime(dir);
                disposition.ReadDate = System.IO.File.GetLastAccessTime(dir);
                msg.Attachments.Add(archivo);






                // The recipient comes from the CorreoAdministrador setting. An empty or malformed
                // address throws here, and the catch below reports it.
                msg.To.Add(FuncionesPropias.LeerConfiguracion<String>("CorreoAdministrador"));


                msg.From = new MailAddress("cuadre@empresa.example");
                msg.Subject = "Cuadre A";
                // The body lists the totals as they currently stand in the text boxes that
                // cargarCatos filled through the Cal* calls.
                msg.Body = "Total Venta Contado -------------------------->" + textBoxVetanContado.Text+
                    "\nTotal Cobrado ----------------------------------->" + textBoxTotalCobrado.Text + 
                    "\nTotal Venta Credito ---------------------------->" + textBoxVentaCredito.Text +
                    "\nTotal Factura Candelada -------------------->" + textBoxFacturaCancelado.Text + 
                    "\nTotal Recibo de Ingreso Cancelado ------>" + textBoxRICancelado.Text +
                    "\nTotal Cancelado -------------------------------->" + textBoxTotalCancelado.Text + 
                    "\nTotal Desembolsado ------------------------->" + textBoxDesembolsado.Text +
                    "\nTotal Flujo --------------------------------------->" + textBoxTotalFlujo.Text + 
                    "\n\n                                    Total en Caja ------------------->" + textBoxTotalCaja.Text + "\n\n\n";
                // Fills FuncionesPropias.ds using the CamposSelecionados query. The loop below
                // reads column 2 of each row as the name and column 8 as the available quantity.
                FuncionesPropias.MYSqlSetTabla(CamposSelecionados);
                DataTable Table = FuncionesPropias.ds.Tables[0];






                #region Led
                // A UNION of two invoice queries. Invoices of existing clients (ClienteNuevo 'n')
                // are joined to usuarios and limited to 'led' articles. Invoices of new clients
                // ('Y') take NombreCliente from the invoice itself. Cancelled invoices are
                // excluded from both. IntervaloTiempo starts with " AND", so it chains onto the
                // outer WHERE.
                MySqlDataAdapter comand = new MySqlDataAdapter(
                  "select * from (SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,usuarios.Nombre,factura.IDFactura, factura.TipoFactura,"
                  +" factura.IDusuario FROM factura, usuarios,detatalleventa,articulo   WHERE  "
                   + "detatalleventa.IDFactura = factura.IDFactura  AND detatalleventa.IDArticulo = articulo.ID"
                   + "  AND articulo.tipoArticulo='led' AND  factura.IDusuario = usuarios.id AND ClienteNuevo ='n' and factura.Estado<> 'Cancelado'"
                 +" union SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo',  factura.FechaFactura,NombreCliente ,factura.IDFactura, factura.TipoFactura, "
                 +"factura.IDusuario FROM factura, detatalleventa, articulo WHERE  "
                 + "factura.IDFactura = detatalleventa.IDFactura AND articulo.ID  = detatalleventa.IDArticulo      AND   ClienteNuevo ='Y' and factura.Estado<> 'Cancelado') AS Factura "
                 + "  where   factura.Codigo <>'' "
                + IntervaloTiempo +"  ORDER BY factura.IDFactura DESC", MySqlConnection1);

                System.Data.DataSet ds2;
                ds2 = new System.Data.DataSet();

                comand.Fill(ds2);

                // TotalLedDisponible is the sum of sale price times quantity over all 'led' detail
                // lines of the invoices found above.
                float TotalLedDisponible = 0;


                // The loop counter is the field x, reset here so it starts from the first
                // invoice.
                for (x = 0; x < (ds2.Tables[0].Rows.Count); x++)
                {

                    // The 'led' lines of one invoice. Column 5 is ArticuloPrecioVendido and column
                    // 2 is Cantidad. For example, 3 units at 250 add 750.
                    MySqlDataAdapter comand4 = new MySqlDataAdapter("SELECT IDFactura, ArticuloNombre, Cantidad , detatalleventa.P_D, ArticuloPrecioCompra, ArticuloPrecioVendido ,FechaFactura  AS'PRECIO COMPRA DETALLE' , detatalleventa.Formato  FROM detatalleventa, articulo   where detatalleventa.IDArticulo = articulo.ID AND articulo.tipoArticulo = 'led'   AND   detatalleventa.IDFactura = " + ds2.Tables[0].Rows[x][3].ToString() + "", MySqlConnection1);
                    System.Data.DataSet ds4;
                    ds4 = new System.Data.DataSet();
                    comand4.Fill(ds4);
                    // z is a form field, like x, and serves as the inner loop counter.
                    for (z = 0; z < (ds4.Tables[0].Rows.Count); z++)
                    {
                        TotalLedDisponible += float.Parse(ds4.Tables[0].Rows[z][5].ToString()) * float.Parse(ds4.Tables[0].Rows[z][2].ToString());
      
                    }



                }



                // Adds one line per row of Table. The 'led' total is appended only after the last
                // row, so an empty Table adds no total line.
                for (int i = 0; i < Table.Rows.Count; i++)
                {
                    msg.Body = msg.Body + Table.Rows[i][2].ToString() + " Cantidad Disponible " + Table.Rows[i][8].ToString();

                    msg.Body += "\n";

                    if (i == (Table.Rows.Count - 1))
                    {
                        msg.Body += "\n";
                        msg.Body += "                                    Total Led ------------------->" + FuncionesPropias.PonerComa(TotalLedDisponible.ToString()) + "\n\n\n";

                    }

                }


                #endregion

                // Blocks this worker thread until the server answers or the timeout passes. On
                // failure, the code jumps to the catch and the later mails are not started.
                servidor.Send(msg);

                // The next mail in the chain starts only after this one has been sent.
                Thread correoLed = new Thread(enviarCorreoCuadreLed);
                correoLed.Start();
                // Releases the attachment's handle on the PDF file.
                archivo.Dispose();
            }
            catch (Exception ex)
            {

                // Runs on the worker thread, so each failed mail shows its own message box.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mails cuadres/cuadreled.pdf with an empty body, then starts the F mail.
        /// </summary>
        public void enviarCorreoCuadreLed()
        {
            try {

                SmtpClient servidor = ServidorCorreo();
                servidor.Timeout = 10000;
                servidor.DeliveryMethod = SmtpDeliveryMethod.Network;
                servidor.UseDefaultCredentials = false;


                            servidor.Credentials = new System.Net.NetworkCredential("cuadre@empresa.example", "<SMTP_PASSWORD>");
                                MailMessage msg = new MailMessage();

                // The PDF that cargarCatos writes with pdf("led").
                string dir = "cuadres/cuadreled.pdf";
                Attachment archivo = new Attachment(dir, "application/octet-stream");
                System.Net.Mime.ContentDisposition disposition = archivo.ContentDisposition;
                disposition.CreationDate = System.IO.File.GetCreationTime(dir);
                disposition.ModificationDate = System.IO.File.GetLastWriteTime(dir);
                disposition.ReadDate = System.IO.File.GetLastAccessTime(dir);
                msg.Attachments.Add(archivo);





                msg.To.Add(FuncionesPropias.LeerConfiguracion<String>("CorreoAdministrador"));



                msg.From = new MailAddress("cuadre@empresa.example");
                msg.Subject = "Cuadre Led";
                // This mail carries only the attachment.
                msg.Body = "";

                servidor.Send(msg);
                // The attachment is released before the F mail starts, and the F mail starts only
                // if this Send succeeded.
                archivo.Dispose();
                Thread correoLedF = new Thread(enviarCorreoCuadreF);
                correoLedF.Start();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Last mail in the chain: it sends cuadres/cuadreF.pdf and starts no further mail.
        /// </summary>
        public void enviarCorreoCuadreF()
        {
            try
            {

                SmtpClient servidor = ServidorCorreo();
                servidor.Timeout = 10000;
                servidor.DeliveryMethod = SmtpDeliveryMethod.Network;
                servidor.UseDefaultCredentials = false;


              servidor.Credentials = new System.Net.NetworkCredential("cuadre@empresa.example", "<SMTP_PASSWORD>");
                                MailMessage msg = new MailMessage();

                // The PDF that cargarCatos writes with pdf("F").
                string dir = "cuadres/cuadreF.pdf";
                Attachment archivo = new Attachment(dir, "application/octet-stream");
                System.Net.Mime.ContentDisposition disposition = archivo.ContentDisposition;
                disposition.CreationDate = System.IO.File.GetCreationTime(dir);
                disposition.ModificationDate = System.IO.File.GetLastWriteTime(dir);
                disposition.ReadDate = System.IO.File.GetLastAccessTime(dir);
                msg.Attachments.Add(archivo);





                msg.To.Add(FuncionesPropias.LeerConfiguracion<String>("CorreoAdministrador"));



                msg.From = new MailAddress("cuadre@empresa.example");
                msg.Subject = "Cuadre F";
                msg.Body = "";

                servidor.Send(msg);
                archivo.Dispose();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets the non-cash counter, loads the latest opening fund into its text box, and then
        /// recalculates the whole reconciliation, including the PDFs and the mail.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TotalContadoNoEfectibvo = 0;

            InicialDia();
           
            cargarCatos();
        }

        /// <summary>
        /// Each accepted dialog inserts a new InicialDia row stamped with NOW(). InicialDia later
        /// reads the newest row, so earlier amounts are kept but no longer shown.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            EditarFondoDia Editarf = new EditarFondoDia();

            if (Editarf.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (Editarf.textBoxMonto.Text != "")
                    {
                        MySqlDataAdapter comand = new MySqlDataAdapter("SELECT * from InicialDia order by Fecha Desc ", MySqlConnection1);
                        System.Data.DataSet ds;
                        ds = new System.Data.DataSet();
                        comand.Fill(ds);
                        // Closing first means the Open call below starts from a closed connection.
                        MySqlConnection1.Close();
                        MySqlCommand com = new MySqlCommand();
                        com.CommandText = " INSERT INTO InicialDia VALUES (@monto, NOW())";
                        // The amount is sent as a parameter after QuitaCaracter strips its ','
                        // characters. For example, "1,500" is stored as "1500".
                        com.Parameters.AddWithValue("@monto", FuncionesPropias.QuitaCaracter(Editarf.textBoxMonto.Text, ','));

                        com.CommandType = CommandType.Text;
                        com.Connection = MySqlConnection1;
                        MySqlConnection1.Open();
                        com.ExecuteNonQuery();
                        MySqlConnection1.Close();
                        textBoxFondoInicio.Text = FuncionesPropias.PonerComa(Editarf.textBoxMonto.Text);
                    }
                }
                catch {
                    // Any failure while reading or inserting ends up in this single message.
                    MessageBox.Show("Fondo no valido");
                }
            }
        }


        /// <summary>
        /// Shows the Monto of the InicialDia row with the latest Fecha. With no rows, the text box
        /// is left as it was. Any exception is ignored.
        /// </summary>
        public void InicialDia()
        {
            try
            {
                MySqlDataAdapter comand = new MySqlDataAdapter("SELECT Monto from InicialDia  order by Fecha Desc  ", MySqlConnection1);
                System.Data.DataSet ds;
                ds = new System.Data.DataSet();
                comand.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    textBoxFondoInicio.Text = FuncionesPropias.PonerComaTextBox(ds.Tables[0].Rows[0][0].ToString());
                }
            }
            catch {
            }
        }



        void CargarEmpleados()
        {

            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter da;
            da = new MySqlDataAdapter(" SELECT id,nombreUsuario FROM empleados WHERE  estado<>'Cancelado'  and TieneUsuario  = 'Y' ORDER BY  ID DESC ", conn);
            miTablaEmpleado = new DataTable();
            da.Fill(miTablaEmpleado);

            comboBoxEmpleados.Items.Clear();

            comboBoxEmpleados.Items.Add("Todos");
            for (int i = 0; i < miTablaEmpleado.Rows.Count; i++)
            {
                comboBoxEmpleados.Items.Add("E-" + miTablaEmpleado.Rows[i]["nombreUsuario"].ToString());
            }

            // Preselects the signed-in user's entry. The entry is matched by text in the "E-"
            // form.
            comboBoxEmpleados.Text = "E-" + FuncionesPropias.USUARIO;
        }

        /// <summary>
        /// Shows the cancelled-document history joined to the employee who cancelled each document.
        /// </summary>
        private void buttonVerCancelados_Click(object sender, EventArgs e)
        {

            VerdocumentosCanceladosCuadre VU = new VerdocumentosCanceladosCuadre();

            String comandosureo = "SELECT codigoDocumento as 'Codigo Documento', fecha, concat(Empleados.nombre,' ',Empleados.apellido) as 'Cancelado Por' ,Motivo "
                    + " FROM  HistorialAnulado, Empleados  where empleados.id = HistorialAnulado.usuario  ";

            // This first result is replaced below by the date-range query before the form is
            // shown, so the window displays the range result.
            MySqlDataAdapter comand = new MySqlDataAdapter(comandosureo + "  AND    DAY(fecha) = DAY(NOW()) ", MySqlConnection1);
            System.Data.DataSet ds;
            ds = new System.Data.DataSet();
            comand.Fill(ds);
            VU.dataGridView1.DataSource = ds.Tables[0];




            String desde = dpDesde.Value.ToString("yyyy-MM-dd");
            String hasta = dpHasta.Value.ToString("yyyy-MM-dd");




            // BETWEEN on DATE values includes both the start day and the end day.
            comand = new MySqlDataAdapter(comandosureo + "  AND DATE(fecha) BETWEEN DATE('" + desde + "') AND DATE('" + hasta + "') ", MySqlConnection1);
            ds = new System.Data.DataSet();
            comand.Fill(ds);
            VU.dataGridView1.DataSource = ds.Tables[0];
            VU.Show();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Builds SQL fragments from the filters, fills the invoice grid, calculates every total,
        /// writes three PDFs, starts the mail thread and logs a "CUADRE" record.
        /// </summary>
        public void cargarCatos()
        {
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
            String tipo = comboBoxtTipoFactura.Text;

            // "Todas" adds no invoice-type condition. "Credito" and "Contado" each add an equality
            // condition.
            if (comboBoxtTipoFactura.Text == "Todas")
                tipo = "";
            else
            if (comboBoxtTipoFactura.Text == "Credito")
                tipo = " AND factura.TipoFactura = 'Credito'";
            else
            if (comboBoxtTipoFactura.Text == "Contado")
                tipo = " AND factura.TipoFactura = 'Contado'";

            String CondicionEmpleados = "";

            TotalPAdelantando = 0;
            String tipoFactura = "";
            // Radio button F keeps invoices that have an ncf and B keeps those without one. With
            // neither checked, no ncf condition is added.
            if (radioButtonF.Checked == true)
            {
                tipoFactura = " AND ncf <> '' ";
            }
            if (radioButtonB.Checked == true)
            {
                tipoFactura = " AND ncf = ''  ";
            }
            // "Efectivo" also matches an empty tipoPago. Any other payment choice adds no payment
            // condition.
            if (cbTipoPago.Text == "Efectivo")
            {
                tipoFactura += " AND (tipoPago = 'Efectivo' or  tipoPago = '') ";
            }
            else if (cbTipoPago.Text == "Tarjeta")
            {
                tipoFactura += " AND tipoPago = 'Tarjeta'  ";
            }
            else if (cbTipoPago.Text == "Transferencia")
            {
                tipoFactura += " AND tipoPago = 'Transferencia'  ";
            }
            else if (cbTipoPago.Text == "Cheque")
            {
                tipoFactura += " AND tipoPago = 'Cheque'  ";
            }

            #region Empleado


            if (comboBoxEmpleados.Text != "Todos" && comboBoxEmpleados.SelectedIndex > 0)
            {
                CondicionEmpleados = " and IDEmpleado = " + miTablaEmpleado.Rows[comboBoxEmpleados.SelectedIndex - 1][0].ToString() + " ";
            }
            else
            {
                CondicionEmpleados = "";

            }

            #endregion

            // Stored in a form field because enviarCorreo reuses it. The CAST to DATE drops the
            // time of day, so both ends of the range are included.
            IntervaloTiempo = " AND CAST(FechaFactura AS DATE) >= '" + dpDesde.Value.ToString("yyyy-MM-dd") + "' AND CAST(FechaFactura AS DATE) <= '" + dpHasta.Value.ToString("yyyy-MM-dd") + "'";

            String InsertartextBox2 = "SELECT CONCAT(factura.codigo,'-',factura.IDFactura) as 'Codigo', FechaFactura , usuarios.Nombre, TipoFactura ,FORMAT(Total, 2) AS Total, factura.Estado " +
                    " as 'Estado' FROM factura , usuarios  WHERE  factura.IDusuario  =  usuarios.id " + IntervaloTiempo + tipoFactura + tipo + CondicionEmpleados;

            // The grid query is shown in textBox2 exactly as it is sent.
            textBox2.Text = InsertartextBox2;
            MySqlDataAdapter comand = new MySqlDataAdapter(InsertartextBox2, conn);
            System.Data.DataSet ds;
            ds = new System.Data.DataSet();
            comand.Fill(ds);
            dataGridView1.DataSource = ds.Tables[0];

            // CondicionModelo covers tables with a FechaFactura column, and condicionDOcumento
            // covers tables whose date column is Fecha.
            string CondicionModelo = " AND CAST(FechaFactura AS DATE) >= '" + dpDesde.Value.ToString("yyyy-MM-dd") + "' AND CAST(FechaFactura AS DATE) <= '" + dpHasta.Value.ToString("yyyy-MM-dd") + "'";
            string condicionDOcumento = " AND CAST(Fecha AS DATE) >= '" + dpDesde.Value.ToString("yyyy-MM-dd") + "' AND CAST(Fecha AS DATE) <= '" + dpHasta.Value.ToString("yyyy-MM-dd") + "'";

            CalTotalContado(CondicionModelo + CondicionEmpleados);
            CalTotalPagoAdelantand(CondicionModelo + CondicionEmpleados);
            CalTotalCobrado(condicionDOcumento , CondicionModelo + CondicionEmpleados);
            CalTotalVentaCredito(CondicionModelo + CondicionEmpleados);

            CalFacturaCancelado(CondicionModelo + CondicionEmpleados);

            CalFacturaPendientePago(CondicionModelo + CondicionEmpleados);
            
            CalRICancelado(condicionDOcumento);

            // The calls that take no arguments run after the ones that take conditions.
            CalTOTALCancelado();
            CalDesembolso(condicionDOcumento);
            CalCaja();
            CalFlujo();
            // If any pdf call throws, the empty catch skips the remaining PDFs and the mail thread
            // without a message.
            try
            {
                pdf("");

                pdf("led");
                pdf("F");

                tipoCorreo = "";
                Thread correo = new Thread(enviarCorreo);
                correo.Start();
            }
            catch { }

            // Logged whether or not the PDFs and the mail thread started.
            FuncionesPropias.InsertarRegistro(0, "CUADRE", "CUADRE");


        }

        private void comboBoxDia_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists the disbursements with a Total above 0 whose date falls in the picker range, both
        /// ends included.
        /// </summary>
        private void buttonVerDesembolso_Click(object sender, EventArgs e)
        {
            VerdocumentosCanceladosCuadre VU = new VerdocumentosCanceladosCuadre();

            // This local variable holds the base query and hides the IntervaloTiempo form field
            // inside this method only.
            string IntervaloTiempo = "SELECT Concepto, EntregadoA, Fecha, TipoGasto, Total from desembolso  Where Total >0 ";
            MySqlDataAdapter comand;
            String desde = dpDesde.Value.ToString("yyyy-MM-dd");
            String hasta = dpHasta.Value.ToString("yyyy-MM-dd");
            comand = new MySqlDataAdapter(IntervaloTiempo + " AND DATE(Fecha) BETWEEN DATE('" + desde + "') AND DATE('" + hasta + "')", MySqlConnection1);
            System.Data.DataSet ds;
            ds = new System.Data.DataSet();
            comand.Fill(ds);
            VU.dataGridView1.DataSource = ds.Tables[0];
            VU.Show();
        }
    }
}
