/*
 * Copies invoice rows from the local database to the online database, either one invoice at a time
 * or the whole table. The per-row paths read each local row through a reader and lean on
 * ExisteFactura, SonFacturasIguales2, ActualizarFactura and InsertarFactura to check, compare and
 * write against the online connection. The button path runs on a worker thread instead. It loads
 * both sides into DataTables, builds raw UPDATE or INSERT text for every local row, groups that
 * text into batches of 5000 rows in the shared listaFactura, and sends each batch as one command.
 * Request rows in solicitudes_online are marked or deleted only after the copy step has run.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public partial class Principal2 : Form
    {
        /// <summary>
        /// Pushes the one local invoice whose IDFactura equals id to the online table, then marks
        /// the request row idregistro as 'actualizado' locally. An id matching no local row writes
        /// nothing online, but the request is still marked.
        /// </summary>
        private void subirFacturasIndividual(string id, string idregistro)
        {
            // conn is the online target that the helper calls read and write; conn2 is the local
            // source. Both are disposed when the block ends, even on an exception.
            using (MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexionOnline()))
            using (MySqlConnection conn2 = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conn.Open();
                conn2.Open();
                // SELECT * is read below by column position 0 to 27, so the local factura columns
                // must stay in this order for each value to land in the right variable.
                string query2 = "SELECT * FROM factura where IDFactura = @id";
                MySqlCommand comando2 = new MySqlCommand(query2, conn2);
                comando2.Parameters.AddWithValue("@id", id);
                // While this reader is open, conn2 cannot run another command, which is why the
                // request update further down gets its own connection.
                MySqlDataReader reader = comando2.ExecuteReader();


                while (reader.Read())
                {
                    // Column 0 is read with no null check, unlike every other column, so a NULL
                    // here would throw and skip the request update.
                    int iDFactura = reader.GetInt32(0);
                    DateTime? fechaFactura = reader.IsDBNull(1) ? null : reader.GetDateTime(1);
                    int? iDusuario = reader.IsDBNull(2) ? null : reader.GetInt32(2);
                    int? iDEmpleado = reader.IsDBNull(3) ? null : reader.GetInt32(3);
                    double? total = reader.IsDBNull(4) ? null : reader.GetDouble(4);
                    string tipoFactura = reader.IsDBNull(5) ? null : reader.GetString(5);
                    string facturaEspeciales = reader.IsDBNull(6) ? null : reader.GetString(6);
                    DateTime? fechaLimitePago = reader.IsDBNull(7) ? null : reader.GetDateTime(7);
                    string estado = reader.IsDBNull(8) ? null : reader.GetString(8);
                    double? adeudado = reader.IsDBNull(9) ? null : reader.GetDouble(9);
                    double? pagado = reader.IsDBNull(10) ? null : reader.GetDouble(10);
                    string codigo = reader.IsDBNull(11) ? null : reader.GetString(11);
                    double? iTBIS = reader.IsDBNull(12) ? null : reader.GetDouble(12);
                    string nCF = reader.IsDBNull(13) ? null : reader.GetString(13);
                    double? descuento = reader.IsDBNull(14) ? null : reader.GetDouble(14);
                    double? ventGravada = reader.IsDBNull(15) ? null : reader.GetDouble(15);
                    double? ventExenta = reader.IsDBNull(16) ? null : reader.GetDouble(16);
                    double? ventBruta = reader.IsDBNull(17) ? null : reader.GetDouble(17);
                    string clienteNuevo = reader.IsDBNull(18) ? null : reader.GetString(18);
                    string nombreCliente = reader.IsDBNull(19) ? null : reader.GetString(19);
                    string cedulaCliente = reader.IsDBNull(20) ? null : reader.GetString(20);
                    string telefonoCliente = reader.IsDBNull(21) ? null : reader.GetString(21);
                    string direccionCliente = reader.IsDBNull(22) ? null : reader.GetString(22);
                    string nota = reader.IsDBNull(23) ? null : reader.GetString(23);
                    double? efectivoRecibido = reader.IsDBNull(24) ? null : reader.GetDouble(24);
                    double? vuelta = reader.IsDBNull(25) ? null : reader.GetDouble(25);
                    int? vendedor = reader.IsDBNull(26) ? null : reader.GetInt32(26);
                    // id_factura_online goes only to InsertarFactura. It is not compared or
                    // updated, so a change in that column alone never causes an online update.
                    int? id_factura_online = reader.IsDBNull(27) ? null : reader.GetInt32(27);
                    // The existence check runs against the online table, keyed only by the local
                    // IDFactura.
                    if (ExisteFactura(conn, iDFactura))
                    {
                        // An online row that already matches field by field is left alone, so
                        // running this twice on an unchanged invoice writes nothing the second
                        // time.
                        if (!SonFacturasIguales2(conn, iDFactura, fechaFactura, iDusuario, iDEmpleado, total, tipoFactura, facturaEspeciales, fechaLimitePago, estado, adeudado, pagado, codigo, iTBIS, nCF, descuento, ventGravada, ventExenta, ventBruta, clienteNuevo, nombreCliente, cedulaCliente, telefonoCliente, direccionCliente, nota, efectivoRecibido, vuelta, vendedor))
                        {
                            ActualizarFactura(conn, iDFactura, fechaFactura, iDusuario, iDEmpleado, total, tipoFactura, facturaEspeciales, fechaLimitePago, estado, adeudado, pagado, codigo, iTBIS, nCF, descuento, ventGravada, ventExenta, ventBruta, clienteNuevo, nombreCliente, cedulaCliente, telefonoCliente, direccionCliente, nota, efectivoRecibido, vuelta, vendedor);
                            Console.WriteLine($"Factura actualizada: IDFactura={iDFactura}");
                        }
                    }
                    else
                    {
                        InsertarFactura(conn, iDFactura, fechaFactura, iDusuario, iDEmpleado, total, tipoFactura, facturaEspeciales, fechaLimitePago, estado, adeudado, pagado, codigo, iTBIS, nCF, descuento, ventGravada, ventExenta, ventBruta, clienteNuevo, nombreCliente, cedulaCliente, telefonoCliente, direccionCliente, nota, efectivoRecibido, vuelta, vendedor, id_factura_online);
                        Console.WriteLine($"Factura insertada: IDFactura={iDFactura}");
                    }
                }
                // The extra connection exists because conn2 is still busy with the open reader;
                // sending this update over conn2 would fail.
                MySqlCommand comando = new MySqlCommand();
                MySqlConnection sqlCon = new MySqlConnection(ConexionDB.obtenerConexion());
                // The request is marked whether the invoice was inserted, updated or found
                // unchanged, because the marking does not depend on the loop's outcome.
                comando.CommandText = "update solicitudes_online set estado = 'actualizado' where idsolicitudes_online = @idregistro";
                comando.Parameters.AddWithValue("@idregistro", idregistro);
                comando.CommandType = CommandType.Text;
                comando.Connection = sqlCon; 
                sqlCon.Open();
                comando.ExecuteNonQuery();
                sqlCon.Close();
                // The reader is closed only after the request update, so conn2 stays tied to it
                // until this point and is then disposed with the using block.
                reader.Close();
            }
        }

        /// <summary>
        /// Same per-row insert-or-update logic as subirFacturasIndividual, applied to every local
        /// invoice. It neither marks nor deletes request rows.
        /// </summary>
        private void subirFacturas()
        {
            using (MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexionOnline()))
            using (MySqlConnection conn2 = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conn.Open();
                conn2.Open();
                // The modal box halts this method until it is dismissed, and the read only begins
                // after that.
                MessageBox.Show("fhgh");
                // No filter is applied, so each local invoice is checked online one by one, with
                // one ExisteFactura call per row plus a compare or write.
                string query2 = "SELECT * FROM factura   ";
                MySqlCommand comando2 = new MySqlCommand(query2, conn2);
                MySqlDataReader reader = comando2.ExecuteReader();


                while (reader.Read())
                {
                    int iDFactura = reader.GetInt32(0);
                    DateTime? fechaFactura = reader.IsDBNull(1) ? null : reader.GetDateTime(1);
                    int? iDusuario = reader.IsDBNull(2) ? null : reader.GetInt32(2);
                    int? iDEmpleado = reader.IsDBNull(3) ? null : reader.GetInt32(3);
                    double? total = reader.IsDBNull(4) ? null : reader.GetDouble(4);
                    string tipoFactura = reader.IsDBNull(5) ? null : reader.GetString(5);
                    string facturaEspeciales = reader.IsDBNull(6) ? null : reader.GetString(6);
                    DateTime? fechaLimitePago = reader.IsDBNull(7) ? null : reader.GetDateTime(7);
                    string estado = reader.IsDBNull(8) ? null : reader.GetString(8);
                    double? adeudado = reader.IsDBNull(9) ? null : reader.GetDouble(9);
                    double? pagado = reader.IsDBNull(10) ? null : reader.GetDouble(10);
                    string codigo = reader.IsDBNull(11) ? null : reader.GetString(11);
                    double? iTBIS = reader.IsDBNull(12) ? null : reader.GetDouble(12);
                    string nCF = reader.IsDBNull(13) ? null : reader.GetString(13);
                    double? descuento = reader.IsDBNull(14) ? null : reader.GetDouble(14);
                    double? ventGravada = reader.IsDBNull(15) ? null : reader.GetDouble(15);
                    double? ventExenta = reader.IsDBNull(16) ? null : reader.GetDouble(16);
                    double? ventBruta = reader.IsDBNull(17) ? null : reader.GetDouble(17);
                    string clienteNuevo = reader.IsDBNull(18) ? null : reader.GetString(18);
                    string nombreCliente = reader.IsDBNull(19) ? null : reader.GetString(19);
                    string cedulaCliente = reader.IsDBNull(20) ? null : reader.GetString(20);
                    string telefonoCliente = reader.IsDBNull(21) ? null : reader.GetString(21);
                    string direccionCliente = reader.IsDBNull(22) ? null : reader.GetString(22);
                    string nota = reader.IsDBNull(23) ? null : reader.GetString(23);
                    double? efectivoRecibido = reader.IsDBNull(24) ? null : reader.GetDouble(24);
                    double? vuelta = reader.IsDBNull(25) ? null : reader.GetDouble(25);
                    int? vendedor = reader.IsDBNull(26) ? null : reader.GetInt32(26);
                    int? id_factura_online = reader.IsDBNull(27) ? null : reader.GetInt32(27);
                    if (ExisteFactura(conn, iDFactura))
                    {
                        if (!SonFacturasIguales2(conn, iDFactura, fechaFactura, iDusuario, iDEmpleado, total, tipoFactura, facturaEspeciales, fechaLimitePago, estado, adeudado, pagado, codigo, iTBIS, nCF, descuento, ventGravada, ventExenta, ventBruta, clienteNuevo, nombreCliente, cedulaCliente, telefonoCliente, direccionCliente, nota, efectivoRecibido, vuelta, vendedor))
                        {
                            ActualizarFactura(conn, iDFactura, fechaFactura, iDusuario, iDEmpleado, total, tipoFactura, facturaEspeciales, fechaLimitePago, estado, adeudado, pagado, codigo, iTBIS, nCF, descuento, ventGravada, ventExenta, ventBruta, clienteNuevo, nombreCliente, cedulaCliente, telefonoCliente, direccionCliente, nota, efectivoRecibido, vuelta, vendedor);
                            Console.WriteLine($"Factura actualizada: IDFactura={iDFactura}");
                        }
                    }
                    else
                    {
                        InsertarFactura(conn, iDFactura, fechaFactura, iDusuario, iDEmpleado, total, tipoFactura, facturaEspeciales, fechaLimitePago, estado, adeudado, pagado, codigo, iTBIS, nCF, descuento, ventGravada, ventExenta, ventBruta, clienteNuevo, nombreCliente, cedulaCliente, telefonoCliente, direccionCliente, nota, efectivoRecibido, vuelta, vendedor, id_factura_online);
                        Console.WriteLine($"Factura insertada: IDFactura={iDFactura}");
                    }
                }

                // The reader is closed before both connections are disposed at the end of the
                // using block.
                reader.Close();
            }
        }



        /// <summary>
        /// Starts the full upload on a background thread so the form stays responsive while
        /// thousands of rows are built and sent.
        /// </summary>
        private void btnSubirFactura_Click(object sender, EventArgs e)
        {
            // A new list each run keeps batches left over from an earlier run from being sent
            // again by the worker.
            listaFactura = new ArrayList();
            // This modal box runs on the UI thread, so the worker starts only after it is
            // dismissed.
            MessageBox.Show("Sincronizadando Facturas");
            facturaIndividual = false;
            Thread t2 = new Thread(new ThreadStart(subirTodasFacturas));
            // The worker builds SQL by concatenating numbers from DataRows, and those use the
            // thread culture. Under the invariant culture, 1234.5 is written as 1234.5; a
            // comma-decimal culture would write 1234,5 and split the value into two SQL operands.
            t2.CurrentCulture = CultureInfo.InvariantCulture;
            t2.Start();
        }

        /// <summary>
        /// Runs on the worker thread, so every control access goes through Invoke. The button stays
        /// disabled from the first step until one of the exit paths enables it again.
        /// </summary>
        private void subirTodasFacturas()
        {

            try
            {
                 
                // Invoke runs the delegate on the UI thread and waits for it, so the button is
                // disabled before any database work starts.
                SubirFacturaOnline.Invoke(new MethodInvoker(delegate ()
                {
                    SubirFacturaOnline.Enabled = false;
                }));

                // Neither connection is opened here. Fill opens a closed connection and closes it
                // again, and the send loop below opens sqlCon itself for each batch.
                MySqlConnection sqlCon = new MySqlConnection(ConexionDB.obtenerConexionOnline());

                MySqlConnection conect2 = new MySqlConnection(ConexionDB.obtenerConexion());

                MySqlDataAdapter da2 = new MySqlDataAdapter(" \r\nSELECT \r\n    IDFactura,\r\n    IFNULL(FechaFactura, '1900-01-01 00:00:00') AS FechaFactura,\r\n    IFNULL(IDusuario, 0) AS IDusuario,\r\n    IFNULL(IDEmpleado, 0) AS IDEmpleado,\r\n    IFNULL(Total, 0) AS Total,\r\n    IFNULL(TipoFactura, '') AS TipoFactura,\r\n    IFNULL(FacturaEspeciales, '') AS FacturaEspeciales,\r\n    IFNULL(FechaLimitePago, '1900-01-01') AS FechaLimitePago,\r\n    IFNULL(Estado, '') AS Estado,\r\n    IFNULL(Adeudado, 0) AS Adeudado,\r\n    IFNULL(Pagado, 0) AS Pagado,\r\n    IFNULL(Codigo, '') AS Codigo,\r\n    IFNULL(ITBIS, 0) AS ITBIS,\r\n    IFNULL(NCF, '') AS NCF,\r\n    IFNULL(Descuento, 0) AS Descuento,\r\n    IFNULL(VentGravada, 0) AS VentGravada,\r\n    IFNULL(VentExenta, 0) AS VentExenta,\r\n    IFNULL(VentBruta, 0) AS VentBruta,\r\n    IFNULL(ClienteNuevo, '') AS ClienteNuevo,\r\n    IFNULL(NombreCliente, '') AS NombreCliente,\r\n    IFNULL(CedulaCliente, '') AS CedulaCliente,\r\n    IFNULL(TelefonoCliente, '') AS TelefonoCliente,\r\n    IFNULL(DireccionCliente, '') AS DireccionCliente,\r\n    IFNULL(nota, '') AS nota,\r\n    IFNULL(efectivoRecibido, 0) AS efectivoRecibido,\r\n    IFNULL(vuelta, 0) AS vuelta,\r\n    IFNULL(vendedor, 0) AS vendedor,\r\n    IFNULL(id_factura_online, 0) AS id_factura_online,\r\n    IFNULL(tipoPago, '') AS tipoPago,\r\n    IFNULL(pendientePago, '') AS pendientePago,\r\n    IFNULL(FechaPendientePago, '1900-01-01 00:00:00') AS FechaPendientePago\r\nFROM factura; ", conect2);
                DataTable dt12 = new DataTable();
                da2.Fill(dt12);



                // Only the online keys are loaded. They decide, row by row, between UPDATE and
                // INSERT, and no online field values are compared.
                MySqlDataAdapter cmd = new MySqlDataAdapter("SELECT IDFactura FROM factura", sqlCon);
                DataTable dt = new DataTable();
                cmd.Fill(dt);




                // valores collects the SQL for the current batch. x counts rows in that batch,
                // while w is the row index into dt12.
                string valores = "";
                // With 12,000 local rows, x reaches 5000 at w = 4999 and again at w = 9999, giving
                // two full batches. The last 2000 rows are added after the loop, for three batches
                // in total.
                for (int x = 0, w = 0; w < dt12.Rows.Count; w++)
                {
                    x = x + 1;

                    try
                    {


                        bool existe = false;
                        // This is a linear scan of all online keys for every local row, so the
                        // work grows as local rows times online rows. The keys are compared as
                        // text, so "15" matches "15" whatever the numeric column type is.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["IDFactura"].ToString() == dt12.Rows[w]["IDFactura"].ToString())
                            {
                                existe = true;
                                break;
                            }
                        }

                        if (existe)
                        {
                            // Text columns are escaped with MySqlHelper.EscapeString and quoted.
                            // Numbers go in unquoted as the culture-invariant ToString. Dates are
                            // written as yyyy-MM-dd HH:mm:ss, except FechaLimitePago, which is
                            // written as a date only. Unlike the per-row path, id_factura_online,
                            // tipoPago, pendientePago and FechaPendientePago are updated here too.
                            valores += "UPDATE factura SET " +
                           "FechaFactura='" + Convert.ToDateTime(dt12.Rows[w]["FechaFactura"]).ToString("yyyy-MM-dd HH:mm:ss") +
                           "', IDusuario=" + dt12.Rows[w]["IDusuario"] +
                           ", IDEmpleado=" + dt12.Rows[w]["IDEmpleado"] +
                           ", Total=" + dt12.Rows[w]["Total"] +
                           ", TipoFactura='" + MySqlHelper.EscapeString(dt12.Rows[w]["TipoFactura"].ToString()) + "'" +
                           ", FacturaEspeciales='" + MySqlHelper.EscapeString(dt12.Rows[w]["FacturaEspeciales"].ToString()) + "'" +
                           ", FechaLimitePago='" + Convert.ToDateTime(dt12.Rows[w]["FechaLimitePago"]).ToString("yyyy-MM-dd") + "'" +
                           ", Estado='" + MySqlHelper.EscapeString(dt12.Rows[w]["Estado"].ToString()) + "'" +
                           ", Adeudado=" + dt12.Rows[w]["Adeudado"] +
                           ", Pagado=" + dt12.Rows[w]["Pagado"] +
                           ", Codigo='" + MySqlHelper.EscapeString(dt12.Rows[w]["Codigo"].ToString()) + "'" +
                           ", ITBIS=" + dt12.Rows[w]["ITBIS"] +
                           ", NCF='" + MySqlHelper.EscapeString(dt12.Rows[w]["NCF"].ToString()) + "'" +
                           ", Descuento=" + dt12.Rows[w]["Descuento"] +
                           ", VentGravada=" + dt12.Rows[w]["VentGravada"] +
                           ", VentExenta=" + dt12.Rows[w]["VentExenta"] +
                           ", VentBruta=" + dt12.Rows[w]["VentBruta"] +
                           ", ClienteNuevo='" + MySqlHelper.EscapeString(dt12.Rows[w]["ClienteNuevo"].ToString()) + "'" +
                           ", NombreCliente='" + MySqlHelper.EscapeString(dt12.Rows[w]["NombreCliente"].ToString()) + "'" +
                           ", CedulaCliente='" + MySqlHelper.EscapeString(dt12.Rows[w]["CedulaCliente"].ToString()) + "'" +
                           ", TelefonoCliente='" + MySqlHelper.EscapeString(dt12.Rows[w]["TelefonoCliente"].ToString()) + "'" +
                           ", DireccionCliente='" + MySqlHelper.EscapeString(dt12.Rows[w]["DireccionCliente"].ToString()) + "'" +
                           ", nota='" + MySqlHelper.EscapeString(dt12.Rows[w]["nota"].ToString()) + "'" +
                           ", efectivoRecibido=" + dt12.Rows[w]["efectivoRecibido"] +
                           ", vuelta=" + dt12.Rows[w]["vuelta"] +
                           ", vendedor=" + dt12.Rows[w]["vendedor"] +
                           ", id_factura_online=" + dt12.Rows[w]["id_factura_online"] +
                           ", tipoPago='" + MySqlHelper.EscapeString(dt12.Rows[w]["tipoPago"].ToString()) + "'" +
                           ", pendientePago='" + MySqlHelper.EscapeString(dt12.Rows[w]["pendientePago"].ToString()) + "'" +
                           ", FechaPendientePago='" + Convert.ToDateTime(dt12.Rows[w]["FechaPendientePago"]).ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                           " WHERE IDFactura=" + dt12.Rows[w]["IDFactura"] + "; \n";

                        }
                        else
                        {
                            // The local IDFactura is inserted explicitly, so the online row keeps
                            // the same key that the existence scan uses on the next run.
                            valores += "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, Estado, Adeudado, Pagado, Codigo, ITBIS, NCF, Descuento, VentGravada, VentExenta, VentBruta, ClienteNuevo, NombreCliente, CedulaCliente, TelefonoCliente, DireccionCliente, nota, efectivoRecibido, vuelta, vendedor, id_factura_online, tipoPago, pendientePago, FechaPendientePago) VALUES " +
                                      "(" + dt12.Rows[w]["IDFactura"] + ", '" + Convert.ToDateTime(dt12.Rows[w]["FechaFactura"]).ToString("yyyy-MM-dd HH:mm:ss") + "', " + dt12.Rows[w]["IDusuario"] + ", " +
                                      dt12.Rows[w]["IDEmpleado"] + ", " + dt12.Rows[w]["Total"] + ", '" + MySqlHelper.EscapeString(dt12.Rows[w]["TipoFactura"].ToString()) + "', '" + MySqlHelper.EscapeString(dt12.Rows[w]["FacturaEspeciales"].ToString()) + "', '" +
                                      Convert.ToDateTime(dt12.Rows[w]["FechaLimitePago"]).ToString("yyyy-MM-dd") + "', '" + MySqlHelper.EscapeString(dt12.Rows[w]["Estado"].ToString()) + "', " + dt12.Rows[w]["Adeudado"] + ", " + dt12.Rows[w]["Pagado"] + ", '" +
                                      MySqlHelper.EscapeString(dt12.Rows[w]["Codigo"].ToString()) + "', " + dt12.Rows[w]["ITBIS"] + ", '" + MySqlHelper.EscapeString(dt12.Rows[w]["NCF"].ToString()) + "', " + dt12.Rows[w]["Descuento"] + ", " +
                                      dt12.Rows[w]["VentGravada"] + ", " + dt12.Rows[w]["VentExenta"] + ", " + dt12.Rows[w]["VentBruta"] + ", '" + MySqlHelper.EscapeString(dt12.Rows[w]["ClienteNuevo"].ToString()) + "', '" + MySqlHelper.EscapeString(dt12.Rows[w]["NombreCliente"].ToString()) + "', '" +
                                      MySqlHelper.EscapeString(dt12.Rows[w]["CedulaCliente"].ToString()) + "', '" + MySqlHelper.EscapeString(dt12.Rows[w]["TelefonoCliente"].ToString()) + "', '" + MySqlHelper.EscapeString(dt12.Rows[w]["DireccionCliente"].ToString()) + "', '" + MySqlHelper.EscapeString(dt12.Rows[w]["nota"].ToString()) + "', " +
                                      dt12.Rows[w]["efectivoRecibido"] + ", " + dt12.Rows[w]["vuelta"] + ", " + dt12.Rows[w]["vendedor"] + ", " + dt12.Rows[w]["id_factura_online"] + ", '" + MySqlHelper.EscapeString(dt12.Rows[w]["tipoPago"].ToString()) + "', '" +
                                      MySqlHelper.EscapeString(dt12.Rows[w]["pendientePago"].ToString()) + "', '" + Convert.ToDateTime(dt12.Rows[w]["FechaPendientePago"]).ToString("yyyy-MM-dd HH:mm:ss") + "');\n";
                        }

                        // Writes the current row index to the debug output so that progress
                        // through dt12 can be followed.
                        Debug.WriteLine(w.ToString() ?? "");

                        // When a batch reaches 5000 rows it is moved into listaFactura and valores
                        // starts empty for the next batch.
                        if (x == 5000)
                        {
                            x = 0;
                            listaFactura.Add(valores);
                            valores = "";
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while building any row ends the whole run before any batch is
                        // sent, so the online table is left untouched by this run.
                        SubirFacturaOnline.Invoke(new MethodInvoker(delegate ()
                        {
                            SubirFacturaOnline.Enabled = true;

                        }));
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                   
                }

                // This adds the final partial batch. An empty table leaves listaFactura empty, so
                // nothing is sent, but the request rows below are still deleted.
                if (valores != "")
                {
                    listaFactura.Add(valores);
                }

                try
                {
                    // Each batch is one multi-statement command of up to 5000 UPDATE or INSERT
                    // lines, with the connection opened and closed around it. No transaction spans
                    // the batches, so those sent before a failure stay applied online.
                    for (int h = 0; h < listaFactura.Count; h++)
                    {
                        MySqlCommand cmd2 = new MySqlCommand(listaFactura[h].ToString(), sqlCon);
                        sqlCon.Open();
                        cmd2.ExecuteNonQuery();
                        sqlCon.Close();}

                        // This is reached only after every batch has executed.
                        SubirFacturaOnline.Invoke(new MethodInvoker(delegate ()
                        {
                            SubirFacturaOnline.Enabled = true;

                        }));

                        // Every local request of type 'factura' is removed, since the full copy
                        // has just been sent. This runs only when no batch failed.
                        MySqlCommand cmd3 = new MySqlCommand(" DELETE FROM solicitudes_online WHERE  tipo = 'factura' ", conect2);
                        conect2.Open();
                        cmd3.ExecuteNonQuery();
                        conect2.Close();

                        MessageBox.Show("Facturas sincronizadas correctamente.");
                   }
                catch (Exception ex)
                {
                    // If a batch fails, or the delete fails, the button is enabled again and the
                    // error is shown. The request rows are kept unless the delete had already
                    // finished.
                    SubirFacturaOnline.Invoke(new MethodInvoker(delegate ()
                    {
                        SubirFacturaOnline.Enabled = true;
                    }));
                    MessageBox.Show(ex.Message);
                }
            }

            catch (Exception ex)
            {
                // An error in the reads or table fills above ends here. The button is
                // re-enabled on this path.
                SubirFacturaOnline.Invoke(new MethodInvoker(delegate ()
                {
                    SubirFacturaOnline.Enabled = true;
                }));
                // Any exception from the table fills lands here, and is reported under this
                // connection-error caption whatever its cause.
                MessageBox.Show("Error de conexión: " + ex.Message, "Error de servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
