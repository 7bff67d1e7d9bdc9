/*
 * Loads online orders, payments and client requests into the program's child forms, and writes
 * invoices to the database. InsertarFactura inserts one row into the factura table through a
 * parameterized command on a connection the caller supplies. mostrarFacturasOnline builds a new
 * Compras tab from a DataTable of an online order, in either a JSON-detail layout or a flat
 * row-per-article layout, and queries article data and ITBIS rates as it adds lines.
 * agregarClienteSolicitud pre-fills the Clientes form, and mostrarNotaCredito fills NotaDeCredito
 * from several factura queries. mostrarPagosOnline fills a receipt form from row 0 of the shared
 * DTPagoOnline table and locks its fields.
 */
using MdiTabControl; // Importa el espacio de nombres de la biblioteca MdiTabControl
using MySqlConnector;
using System;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Paragraph = iTextSharp.text.Paragraph;

namespace Almacen
{
    public partial class Principal2 : Form
    {
        //vamos a meter los datos de las facturas online
        public static void InsertarFactura(MySqlConnection connection, int IDFactura, DateTime? fechaFactura, 
            int? idUsuario, int? idEmpleado, double? total, string tipoFactura, string facturaEspeciales, 
            DateTime? fechaLimitePago, string estado, double? adeudado, double? pagado, string codigo, 
            double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, 
            string clienteNuevo, string nombreCliente, string cedulaCliente, string telefonoCliente, 
            string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor, int? id_factura_online)
        {
            string query = @"INSERT INTO factura (IDFactura,FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, Estado, Adeudado, Pagado, Codigo, ITBIS, NCF, Descuento, VentGravada, VentExenta, VentBruta, ClienteNuevo, NombreCliente, CedulaCliente, TelefonoCliente, DireccionCliente, nota, efectivoRecibido, vuelta, vendedor,id_factura_online)
                            VALUES (@IDFactura,@fechaFactura, @idUsuario, @idEmpleado, @total, @tipoFactura, @facturaEspeciales, @fechaLimitePago, @estado, @adeudado, @pagado, @codigo, @itbis, @ncf, @descuento, @ventGravada, @ventExenta, @ventBruta, @clienteNuevo, @nombreCliente, @cedulaCliente, @telefonoCliente, @direccionCliente, @nota, @efectivoRecibido, @vuelta, @vendedor, @id_factura_online)";
            
            // The command runs on the caller's connection, which must already be open because
            // nothing here opens or closes it.
            MySqlCommand command = new MySqlCommand(query, connection);
            // Each column in the INSERT list has a parameter of the same name in the same
            // position, so adding a column means adding it to both lists and adding one
            // AddWithValue call.
            command.Parameters.AddWithValue("@IDFactura", IDFactura);
            command.Parameters.AddWithValue("@fechaFactura", fechaFactura);
            // A nullable argument with no value is sent as SQL NULL through DBNull.Value instead
            // of being left out.
            command.Parameters.AddWithValue("@idUsuario", idUsuario ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idEmpleado", idEmpleado ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@total", total ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@tipoFactura", tipoFactura);
            command.Parameters.AddWithValue("@facturaEspeciales", facturaEspeciales);
            command.Parameters.AddWithValue("@fechaLimitePago", fechaLimitePago ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@estado", estado);
            command.Parameters.AddWithValue("@adeudado", adeudado ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@pagado", pagado ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@codigo", codigo);
            command.Parameters.AddWithValue("@itbis", itbis ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@ncf", ncf);
            command.Parameters.AddWithValue("@descuento", descuento ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@ventGravada", ventGravada ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@ventExenta", ventExenta ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@ventBruta", ventBruta ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@clienteNuevo", clienteNuevo);
            command.Parameters.AddWithValue("@nombreCliente", nombreCliente);
            command.Parameters.AddWithValue("@cedulaCliente", cedulaCliente);
            command.Parameters.AddWithValue("@telefonoCliente", telefonoCliente);
            command.Parameters.AddWithValue("@direccionCliente", direccionCliente);
            command.Parameters.AddWithValue("@nota", nota);
            command.Parameters.AddWithValue("@efectivoRecibido", efectivoRecibido ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@vuelta", vuelta ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@vendedor", vendedor ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_factura_online", id_factura_online ?? (object)DBNull.Value);

            // Any database error propagates to the caller, since nothing here catches it.
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Row 0 of DTOnline supplies the header data (nota, vendedor and client id). detalleJson
        /// picks the layout: true means row 0 holds a JSON array of articles in detallePreventa,
        /// and false means every row is one article line with its data already joined in.
        /// </summary>
        public void mostrarFacturasOnline(DataTable DTOnline, bool detalleJson = false)
        {
            // Other windows are hidden before the order tab is shown.
            esconderVentanas();

            tabControlDebitoODevolucion.Show();
            // A new Compras form is created on each call, so each online order opens in its own
            // tab page.
            Compras fOnline = new Compras();
            
            //Vamos a verificar si viene la nota json o es la vieja
            if (detalleJson == true)
            {
                //es la nueva vamos a convertirla para usarla y generar la factura

                fOnline.DTFacturaOnline = DTOnline;
                fOnline.preventa = true;
                //Aqui hacemos estas dos lineas para el tabPage donde se mostrara
                fOnline.CargarCLientes(); //con esto cargamos los clientes en el ComboBox
                tabControlDebitoODevolucion.TabPages.Add(fOnline);
                fOnline.CargarCLientes();

                // The connection is not opened here; MySqlDataAdapter.Fill opens a closed
                // connection and closes it again for each query in the loop.
                MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());

                fOnline.notaFactura = fOnline.DTFacturaOnline.Rows[0]["nota"].ToString();
                // Only row 0 is read in this layout. The whole article list comes from its
                // detallePreventa JSON text, and text that is not a JSON array makes Parse throw.
                string jsonToTest = fOnline.DTFacturaOnline.Rows[0]["detallePreventa"].ToString();
                Newtonsoft.Json.Linq.JArray facturaArticulos = Newtonsoft.Json.Linq.JArray.Parse(jsonToTest);
                foreach (Newtonsoft.Json.Linq.JObject articulo in facturaArticulos)
                {
                    // Each array element must have the keys id, c, f, pm and pd. A missing key or
                    // a value that cannot convert makes these explicit casts throw.
                    int IDArticulo = (int)articulo["id"];
                    decimal Cantidad = (decimal)articulo["c"];
                    string formatoPrecio = (string)articulo["f"];
                    decimal PPormayor = (decimal)articulo["pm"];
                    decimal PDetalle = (decimal)articulo["pd"];

                    // These trace lines go to the debug listeners and have no effect on the form.
                    System.Diagnostics.Debug.WriteLine("idarticulo: " + IDArticulo.ToString());
                    System.Diagnostics.Debug.WriteLine("cantidad: " + Cantidad.ToString());
                    System.Diagnostics.Debug.WriteLine("formatoPrecio: " + formatoPrecio);
                    System.Diagnostics.Debug.WriteLine("PrecioPormayor: " + PPormayor.ToString());
                    System.Diagnostics.Debug.WriteLine("PrecioDetalle: " + PDetalle.ToString());
                    
                    //usaremos la consulta sql para traer los elementos
                    string query = "SELECT * , (Select itbis from itbis, articulo where itbis.Grupo = articulo.GrupoITBIS and articulo.ID  =  @idArticulo)  as itbis FROM articulo WHERE ID = @idArticulo";

                    // The scalar subquery adds an itbis column with the rate of the article's
                    // ITBIS group next to all article columns. Both uses of @idArticulo take the
                    // same value.
                    MySqlDataAdapter dataAdapter = new MySqlDataAdapter(query, mySqlConnection);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@idArticulo", IDArticulo);

                    DataTable dt = new DataTable();
                    dataAdapter.Fill(dt);

                    // An id with no matching article produces an empty table, and that item is
                    // skipped.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow articuloR = dt.Rows[0];

                        // Ajusta esto según los nombres de las columnas en tu tablaArticulos
                        string nombre = articuloR["Nombre"].ToString();
                        string descripcion = articuloR["Descripcion"].ToString();
                        double disponibles = Convert.ToDouble(articuloR["Disponibles"]);
                        string codigo = articuloR["Codigo"].ToString();
                        string formatoCompra = articuloR["FormatoCompra"].ToString();
                        string formatoDetalle = articuloR["FormatoDetalle"].ToString();
                        string gravadoItbis = articuloR["GravadoITBIS"].ToString();
                        double itbis = Convert.ToDouble(articuloR["itbis"]);

                        // These defaults are always overwritten, because one of the two branches
                        // below always runs.
                        decimal PFinal = 0;
                        decimal TPFinal = 0;

                        string formatoMenos = "formato";
                        string PorDetalle = "formatoPD";

                        // Only the exact text "mayor" selects wholesale pricing with the purchase
                        // format; any other value of f, including a different case, takes the
                        // detail branch. Example: pm 12.50 and c 4 give PFinal 12.50 and TPFinal
                        // 50.00.
                        if (formatoPrecio == "mayor")
                        {
                            formatoMenos = formatoCompra;
                            PorDetalle = "Pormayor";
                            PFinal = PPormayor;
                            TPFinal = PPormayor * Cantidad;
                        }
                        else
                        {
                            formatoMenos = formatoDetalle;
                            PorDetalle = "Detalle";
                            PFinal = PDetalle;
                            TPFinal = PDetalle * Cantidad;
                        }

                        // The line total goes through FuncionesPropias.PonerComa, while the unit
                        // price is passed in its plain ToString form.
                        fOnline.AgregarFila(
                            IDArticulo,
                            codigo,
                            nombre,
                            disponibles,
                            PFinal.ToString(),
                            Cantidad,
                            formatoMenos,
                            FuncionesPropias.PonerComa(TPFinal.ToString()),
                            PorDetalle,
                            gravadoItbis,
                            itbis
                        );
                    }
                    else
                    {
                        // The missing article is only written to the console, and the loop goes on
                        // to the next element.
                        Console.WriteLine("No se encontró ningún artículo con el ID especificado.");
                    }
                }

                // The client is chosen by setting the combo text to "C-" plus the IDusuario column
                // of row 0.
                fOnline.comboBoxID.Text = "C-" + fOnline.DTFacturaOnline.Rows[0]["IDusuario"].ToString();
                //aqui encontramos en la lidta el numero del empleado y ponemos ese empleado segun el numero
                for (int i = 0; i < fOnline.miTablaEmpleadoVendedores.Rows.Count; i++)
                {
                    // The vendor is matched by comparing id and vendedor as strings. The loop does
                    // not stop at a match, so the last matching row wins, and with no match the
                    // current selection stays as it was.
                    if (fOnline.miTablaEmpleadoVendedores.Rows[i]["id"].ToString() == fOnline.DTFacturaOnline.Rows[0]["vendedor"].ToString())
                    {
                        fOnline.cbVendedor.SelectedIndex = i;
                    }
                }
            }
            else 
            { 
                //No es la nueva, vamos a hacerla de la forma antigua
                fOnline.DTFacturaOnline = DTOnline;
                fOnline.preventa = true;
                //Aqui hacemos estas dos lineas para el tabPage donde se mostrara
                fOnline.CargarCLientes(); //con esto cargamos los clientes en el ComboBox
                tabControlDebitoODevolucion.TabPages.Add(fOnline);
                fOnline.CargarCLientes();


                // The note is read from row 0 only, although every row in this layout is a
                // separate article line.
                fOnline.notaFactura = fOnline.DTFacturaOnline.Rows[0]["nota"].ToString();

                // Each row already carries the article's code, name, stock, formats and both
                // prices, so only the ITBIS rate is queried per row.
                for (int i = 0; i < fOnline.DTFacturaOnline.Rows.Count; i++)
                {
                    decimal PFinal = 0;
                    decimal TPFinal = 0;

                    string formatoMenos = "formato";
                    string PorDetalle = "formatoPD";

                    // The same rule as the JSON branch applies: only the exact text "mayor"
                    // selects wholesale price and purchase format.
                    if (fOnline.DTFacturaOnline.Rows[i]["formatoPrecio"].ToString() == "mayor")
                    {
                        formatoMenos = fOnline.DTFacturaOnline.Rows[i]["FormatoCompra"].ToString();
                        PorDetalle = "Pormayor";
                        // Prices and quantity are parsed from their text with decimal.Parse under
                        // the current culture, so an empty value from a NULL column throws
                        // FormatException.
                        PFinal = decimal.Parse(fOnline.DTFacturaOnline.Rows[i]["PrecioPormayor"].ToString());
                        TPFinal = decimal.Parse(fOnline.DTFacturaOnline.Rows[i]["PrecioPormayor"].ToString()) * decimal.Parse(fOnline.DTFacturaOnline.Rows[i]["cantidad"].ToString());
                    }
                    else
                    {
                        formatoMenos = fOnline.DTFacturaOnline.Rows[i]["FormatoDetalle"].ToString();
                        PorDetalle = "Detalle";
                        PFinal = decimal.Parse(fOnline.DTFacturaOnline.Rows[i]["PrecioDetalle"].ToString());
                        TPFinal = decimal.Parse(fOnline.DTFacturaOnline.Rows[i]["PrecioDetalle"].ToString()) * decimal.Parse(fOnline.DTFacturaOnline.Rows[i]["cantidad"].ToString());
                    }

                    //aqui estoy cogiendo el itbis de ese articulo
                    MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
                    // A new connection object is created for each row, and Fill opens and closes
                    // it for this one query.
                    MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("Select itbis from itbis, articulo where itbis.Grupo = articulo.GrupoITBIS and articulo.ID = @idArticulo", mySqlConnection);
                    mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@idArticulo", fOnline.DTFacturaOnline.Rows[i]["idarticulo"].ToString());
                    DataTable dataTableCoinsulta1 = new DataTable();
                    // If the article has no matching ITBIS group, this table is empty and Rows[0]
                    // in the AgregarFila call below throws.
                    mySqlDataAdapter.Fill(dataTableCoinsulta1);


                    //Una vez ya teniendo los precios, especificamos cual es por detalle y cual es por mayor
                    fOnline.AgregarFila(
                       fOnline.DTFacturaOnline.Rows[i]["idarticulo"].ToString(),
                       fOnline.DTFacturaOnline.Rows[i]["Codigo"].ToString(),
                       fOnline.DTFacturaOnline.Rows[i]["Nombre"].ToString(),
                       fOnline.DTFacturaOnline.Rows[i]["Disponibles"].ToString(),
                       PFinal.ToString(),
                       fOnline.DTFacturaOnline.Rows[i]["cantidad"].ToString(),
                       formatoMenos,
                       FuncionesPropias.PonerComa(TPFinal.ToString()),
                       PorDetalle,
                       fOnline.DTFacturaOnline.Rows[i]["GravadoITBIS"].ToString(),
                       dataTableCoinsulta1.Rows[0]["ITBIS"].ToString()

                       );
                }

                // This layout reads the client id from a column named idusuarios, where the JSON
                // layout reads IDusuario.
                fOnline.comboBoxID.Text = "C-" + fOnline.DTFacturaOnline.Rows[0]["idusuarios"].ToString();
                //aqui encontramos en la lidta el numero del empleado y ponemos ese empleado segun el numero
                for (int i = 0; i < fOnline.miTablaEmpleadoVendedores.Rows.Count; i++)
                {
                    // Same vendor matching as in the JSON branch: string comparison, and the last
                    // match wins.
                    if (fOnline.miTablaEmpleadoVendedores.Rows[i]["id"].ToString() == fOnline.DTFacturaOnline.Rows[0]["vendedor"].ToString())
                    {
                        fOnline.cbVendedor.SelectedIndex = i;
                    }
                }
            }
        }

        //Aqui es donde se hacen todos los cambios de clientes
        public void agregarClienteSolicitud(string nombre, string rnc, string direccion, string nombreCont, string teleCont, string vendedorF)
        {
            // The Clientes form is shown with the data of an online client request, ready for the
            // user to save.
            esconderVentanas();

            // The form is created only once and kept in MIAgregarUsuario. On later calls the
            // fields set below are overwritten, and every other field keeps whatever the form held
            // before.
            if (MIAgregarUsuario == null)
            {
                MIAgregarUsuario = new Clientes();
            }

            // TopLevel must be false before the form can have a control as its Parent; a top-level
            // form cannot be placed inside panelFondo.
            MIAgregarUsuario.TopLevel = false;
            MIAgregarUsuario.Parent = panelFondo;
            MIAgregarUsuario.Show();
            //cargamos los Datos
            MIAgregarUsuario.textBoxNombre.Text = nombre;
            // The vendor is selected by text with the "E-" prefix followed by the value passed in.
            MIAgregarUsuario.cbVendedor.Text = "E-" + vendedorF;
            MIAgregarUsuario.textBoxCedula.Text = rnc;
            MIAgregarUsuario.textBoxDIreccion.Text = direccion;
            MIAgregarUsuario.maskedTextBoxTelefono.Text = teleCont;
            MIAgregarUsuario.textBoxNombreContacto.Text = nombreCont;
            MIAgregarUsuario.maskedTextBoxTelContacto.Text = teleCont;
            //lo demás queda por defecto
        }

        //El tabControlDebito se saca ara nota de credito.
        public void mostrarNotaCredito(String IDFactura, String codigo)
        {
            // Loads the client, article lines and totals of one invoice into NotaDeCredito, so
            // that a credit note can be issued against it.
            esconderVentanas();
            // Any failure in the queries, a missing row or a parse error is caught below and shown
            // in a single message.
            try
            {
                // The NotaDeCredito form is created once and reused, so fields not assigned in
                // this method keep their values from the previous invoice.
                if (MINotaDeCredito == null)
                {
                    MINotaDeCredito = new NotaDeCredito();
                }
                //cargar los datos de la Factura
                MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
                MINotaDeCredito.lbCodFactura.Text = codigo;
                // The columns are read by position: 0 ClienteNuevo, 1 NombreCliente, 2
                // CedulaCliente, 3 TelefonoCliente, 4 DireccionCliente. An unknown IDFactura
                // leaves the table empty, and the Rows[0] access below throws into the catch.
                MySqlDataAdapter MySqlDataAdapter = new MySqlDataAdapter("SELECT ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente   FROM  factura WHERE  factura.IDFactura = @IDFactura", conexion);
                MySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
                DataSet data = new DataSet();
                MySqlDataAdapter.Fill(data);


                //factura normal con cliente no registrado
                if (data.Tables[0].Rows[0][0].ToString() == "Y")
                {
                    MINotaDeCredito.textBoxBuscPorNombre.Text = data.Tables[0].Rows[0][1].ToString();
                    MINotaDeCredito.textBoxRNC.Text = data.Tables[0].Rows[0][2].ToString();
                    // The address is column 4 and the phone is column 3 in the select above, so
                    // the indexes here follow that order and not the order of the text boxes.
                    MINotaDeCredito.textBoxDireccion.Text = data.Tables[0].Rows[0][4].ToString();
                    MINotaDeCredito.textBoxTelefono.Text = data.Tables[0].Rows[0][3].ToString();
                }
                else
                {
                    // This query uses a different column order (id, Nombre, Cedula, Direccion,
                    // Telefono) and skips cancelled invoices. For a cancelled invoice it returns
                    // no rows, and Rows[0] throws into the catch.
                    MySqlDataAdapter = new MySqlDataAdapter("  SELECT usuarios.id, usuarios.Nombre, usuarios.Cedula, usuarios.Direccion, usuarios.Telefono from usuarios, factura WHERE usuarios.id =  factura.IDusuario and factura.IDFactura = @IDFactura and factura.Estado<> 'Cancelado' ", conexion);
                    MySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
                    DataSet data2 = new DataSet();
                    MySqlDataAdapter.Fill(data2);
                    // The client id is kept as an int for the form and is also shown as text in
                    // the code box.
                    MINotaDeCredito.idUsuario = int.Parse(data2.Tables[0].Rows[0][0].ToString());
                    MINotaDeCredito.textBoxCodifo.Text = data2.Tables[0].Rows[0][0].ToString();
                    MINotaDeCredito.textBoxBuscPorNombre.Text = data2.Tables[0].Rows[0][1].ToString();
                    MINotaDeCredito.textBoxRNC.Text = data2.Tables[0].Rows[0][2].ToString();
                    MINotaDeCredito.textBoxDireccion.Text = data2.Tables[0].Rows[0][3].ToString();
                    MINotaDeCredito.textBoxTelefono.Text = data2.Tables[0].Rows[0][4].ToString();
                }


                // Each detatalleventa row of the invoice gives one IDArticulo with the invoice's
                // TipoFactura. The whole DataSet is handed to the form as its list of purchased
                // articles.
                MySqlDataAdapter = new MySqlDataAdapter(" SELECT IDArticulo, TipoFactura FROM factura, detatalleventa WHERE detatalleventa.IDFactura = factura.IDFactura AND factura.IDFactura = @IDFactura", conexion);
                MySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
                DataSet dataSet = new DataSet();
                MySqlDataAdapter.Fill(dataSet);
                //ponder data en lista de articulos COmprados
                MINotaDeCredito.dsArticulosComprados = dataSet;
                //ponder el resto de los datos de la factura
                MySqlDataAdapter = new MySqlDataAdapter("SELECT Total, descuento, VentGravada, VentExenta, VentBruta, Itbis, NCF, FechaFactura,Pagado,TipoFactura  from factura where estado <> 'Cancelado' and IDFactura = @IDFactura", conexion);
                // This query also excludes cancelled invoices. Its columns are, by position: 0
                // Total, 1 descuento, 2 VentGravada, 3 VentExenta, 4 VentBruta, 5 Itbis, 6 NCF, 7
                // FechaFactura, 8 Pagado, 9 TipoFactura.
                MySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
                dataSet = new DataSet();
                MySqlDataAdapter.Fill(dataSet);
                MINotaDeCredito.dsTotales = dataSet;
                // Each amount is parsed from text with decimal.Parse, so a NULL amount becomes an
                // empty string, throws, and ends in the catch message.
                MINotaDeCredito.VentaTotalGlobal = decimal.Parse(dataSet.Tables[0].Rows[0][0].ToString());
                MINotaDeCredito.VentaGrabadaGlobal = decimal.Parse(dataSet.Tables[0].Rows[0][2].ToString());
                MINotaDeCredito.VentaExentaGlobal = decimal.Parse(dataSet.Tables[0].Rows[0][3].ToString());
                MINotaDeCredito.VentaBrutaGlobal = decimal.Parse(dataSet.Tables[0].Rows[0][4].ToString());
                MINotaDeCredito.itbisGlobal = decimal.Parse(dataSet.Tables[0].Rows[0][5].ToString());
                MINotaDeCredito.DescuentoGlobal = decimal.Parse(dataSet.Tables[0].Rows[0][1].ToString());
                MINotaDeCredito.NCFGlobal = dataSet.Tables[0].Rows[0][6].ToString();
                MINotaDeCredito.FechaFactura = dataSet.Tables[0].Rows[0][7].ToString();
                // NCFGlobal and NCFFactura both receive the same NCF value.
                MINotaDeCredito.NCFFactura = dataSet.Tables[0].Rows[0]["NCF"].ToString();
                MINotaDeCredito.NOFactura = IDFactura;
                // NOFactura and NOFacturaCompleto both receive the IDFactura passed in.
                MINotaDeCredito.NOFacturaCompleto = IDFactura;
                MINotaDeCredito.totalFactura = decimal.Parse(dataSet.Tables[0].Rows[0]["Total"].ToString());
                // An NCF that is empty or only spaces sets facturaModoF to true. This method never
                // sets the flag to false.
                if (dataSet.Tables[0].Rows[0]["NCF"].ToString().Trim() == "")
                {
                    MINotaDeCredito.facturaModoF = true;

                }
                // Cargar runs with all the fields above already assigned. credito and
                // pagadoFactura are only set after Show, so they are not yet updated for this
                // invoice when Cargar runs.
                MINotaDeCredito.Cargar();
                MINotaDeCredito.TopLevel = false;
                MINotaDeCredito.Parent = panelFondo;
                MINotaDeCredito.Show();
                // Any TipoFactura other than exactly "Contado" counts as credit, and the amount
                // paid so far is parsed from Pagado with float.Parse. Cash invoices get 0.
                if (dataSet.Tables[0].Rows[0]["TipoFactura"].ToString() != "Contado")
                {
                    MINotaDeCredito.credito = true;
                    MINotaDeCredito.pagadoFactura = float.Parse(dataSet.Tables[0].Rows[0]["Pagado"].ToString());
                }
                else
                {
                    MINotaDeCredito.credito = false;
                    MINotaDeCredito.pagadoFactura = 0;
                }
            }
            catch (Exception e)
            {
                // The message includes the exception text, which covers unknown or cancelled
                // invoices as well as parse errors.
                MessageBox.Show("No se encontro factura " + e.Message);
            }

        }

        //aqui es para hacer el estado de cuenta
        public void mostrarPagosOnline()
        {
            // A new receipt form is created on each call and filled from row 0 of DTPagoOnline,
            // which must already hold the online payment. Unlike the other methods, this one does
            // not call esconderVentanas.
            MiEstadoCuenta = new HacerReciboIngreso();
            // The client combo is loaded before its text is set below.
            MiEstadoCuenta.CargarComboClienteo();
            MiEstadoCuenta.TopLevel = false;
            MiEstadoCuenta.Parent = panelFondo;

            //aqui se encontrara el id del cliente
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            // The client name is looked up by the payment's IDusuario. An unknown id leaves dt
            // empty, and dt.Rows[0] throws with no catch in this method.
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT id, nombre FROM usuarios where id = @idUsuario", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@idUsuario", DTPagoOnline.Rows[0]["IDusuario"].ToString());
            DataTable dt = new DataTable();
            mySqlDataAdapter.Fill(dt);

            // The text combines the prefix, the id and the name. For example, id 15 gives "C-15 "
            // followed by the client's name.
            MiEstadoCuenta.comboBoxIDCliente.Text = "C-" + dt.Rows[0]["id"].ToString() + " " + dt.Rows[0]["nombre"].ToString();
            MiEstadoCuenta.comboBoxTipoPago.Text = DTPagoOnline.Rows[0]["metodo_pago"].ToString();
            MiEstadoCuenta.comboBoxIDFactura.Text = DTPagoOnline.Rows[0]["codigo."].ToString();
            MiEstadoCuenta.textBoxNoCheque.Text = DTPagoOnline.Rows[0]["no_documento"].ToString();
            MiEstadoCuenta.textBoxNombreBanco.Text = DTPagoOnline.Rows[0]["banco"].ToString();

            //deshabilitar todo
            MiEstadoCuenta.comboBoxIDCliente.Enabled = false;
            // After these values are loaded, the client, invoice, vendor, payment type and search
            // and distribute buttons are disabled, so the loaded values cannot be changed. The two
            // panels are colored Crimson.
            MiEstadoCuenta.comboBoxIDFactura.Enabled = false;
            MiEstadoCuenta.cbVendedor.Enabled = false;
            MiEstadoCuenta.comboBoxTipoPago.Enabled = false;
            MiEstadoCuenta.btnDistribuir.Enabled = false;
            MiEstadoCuenta.buttonBuscar.Enabled = false;
            MiEstadoCuenta.buttonBuscarFactura.Enabled = false;
            MiEstadoCuenta.panel5.BackColor = Color.Crimson;
            MiEstadoCuenta.panel2.BackColor = Color.Crimson;
            //la fecha se deja como esta

            //aqui encontramos en la lidta el numero del empleado y ponemos ese empleado segun el numero
            for (int i = 0; i < MiEstadoCuenta.miTablaEmpleadoVendedores.Rows.Count; i++)
            {
                // The vendor is matched as in mostrarFacturasOnline: string comparison, and the
                // last matching row wins.
                if (MiEstadoCuenta.miTablaEmpleadoVendedores.Rows[i]["id"].ToString() == DTPagoOnline.Rows[0]["vendedor"].ToString())
                {
                    MiEstadoCuenta.cbVendedor.SelectedIndex = i;
                }
            }

            //al final llenamos lo siguiente del dg
            MiEstadoCuenta.Show();
            // The payment amount is written after Show into the Abono cell of the first grid row,
            // which must exist at that point or the indexer throws.
            MiEstadoCuenta.dataGridView1.Rows[0].Cells["Abono"].Value = DTPagoOnline.Rows[0]["importe"].ToString();
        }
    }
}
