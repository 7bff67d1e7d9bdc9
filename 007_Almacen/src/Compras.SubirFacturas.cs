/*
 * Copies every row of the local preventa table to an online MySQL database, using IDFactura as the
 * key on both sides. subirFacturas opens the online connection from configuration and the local
 * one from ConexionDB, then reads the local rows by column position. When ExisteFactura reports no
 * online row, the row is inserted. Otherwise SonFacturasIguales2 compares it with the online row,
 * and ActualizarFactura rewrites that row only if some field differs. The static helpers send null
 * nullable values as DBNull.Value and pass strings unchanged. No transaction is used, so rows
 * written before a failure stay written.
 */
using System;
using System.Windows.Forms;
using MySqlConnector;


namespace Almacen
{
    public partial class Compras : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each local row costs a call to ExisteFactura, then either one insert, or one comparison
        /// query followed by an update when needed. No exception is caught here. An error from
        /// either database leaves the method once the using blocks have closed both connections.
        /// </summary>
        private void subirFacturas()
        {
            // This is the online side. Its connection string comes from the configuration key read
            // through FuncionesPropias.LeerConfiguracion.
            using (MySqlConnection connection = new MySqlConnection(FuncionesPropias.LeerConfiguracion<string>("sqlConnectionOnline")))
            {


                // Two connections are needed because the local reader stays open for the whole
                // loop, and a MySQL connection can carry only one open reader at a time. The
                // online commands therefore run on connection while connection2 is busy streaming
                // rows.
                using (MySqlConnection connection2 = new MySqlConnection(ConexionDB.obtenerConexion()))
                {
                    // Both connections open before any query runs, so an unreachable online server
                    // throws before anything local is read.
                    connection.Open();
                    connection2.Open();

                    // Every local pre-sale is synchronised, newest first, so new and edited
                    // invoices are all inserted or updated online. An empty local table does
                    // nothing.
                    string selectQuery = "SELECT * FROM preventa ORDER BY IDFactura DESC";

                    MySqlCommand selectCommand = new MySqlCommand(selectQuery, connection2);
                    MySqlDataReader reader = selectCommand.ExecuteReader();

                    while (reader.Read())
                    {



                        // Columns are read by position, so this relies on SELECT * returning the
                        // local table's columns in exactly this order, 0 through 27. Adding or
                        // reordering a column shifts every later value. IDFactura is read without
                        // a null check, so it must never be NULL locally.
                        int localIDFactura = reader.GetInt32(0);
                        // Every other column turns SQL NULL into a C# null, either a nullable
                        // struct or a null string. This lets a NULL survive the round trip and
                        // compare equal to a NULL read from the online row.
                        DateTime? fechaFacturaLocal = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1);
                        int? idUsuarioLocal = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                        int? idEmpleadoLocal = reader.IsDBNull(3) ? (int?)null : reader.GetInt32(3);
                        double? totalLocal = reader.IsDBNull(4) ? (double?)null : reader.GetDouble(4);
                        string tipoFacturaLocal = reader.IsDBNull(5) ? null : reader.GetString(5);
                        string facturaEspecialesLocal = reader.IsDBNull(6) ? null : reader.GetString(6);
                        DateTime? fechaLimitePagoLocal = reader.IsDBNull(7) ? (DateTime?)null : reader.GetDateTime(7);
                        string estadoLocal = reader.IsDBNull(8) ? null : reader.GetString(8);
                        double? adeudadoLocal = reader.IsDBNull(9) ? (double?)null : reader.GetDouble(9);
                        double? pagadoLocal = reader.IsDBNull(10) ? (double?)null : reader.GetDouble(10);
                        string codigoLocal = reader.IsDBNull(11) ? null : reader.GetString(11);
                        double? itbisLocal = reader.IsDBNull(12) ? (double?)null : reader.GetDouble(12);
                        string ncfLocal = reader.IsDBNull(13) ? null : reader.GetString(13);
                        double? descuentoLocal = reader.IsDBNull(14) ? (double?)null : reader.GetDouble(14);
                        double? ventGravadaLocal = reader.IsDBNull(15) ? (double?)null : reader.GetDouble(15);
                        double? ventExentaLocal = reader.IsDBNull(16) ? (double?)null : reader.GetDouble(16);
                        double? ventBrutaLocal = reader.IsDBNull(17) ? (double?)null : reader.GetDouble(17);
                        string clienteNuevoLocal = reader.IsDBNull(18) ? null : reader.GetString(18);
                        string nombreClienteLocal = reader.IsDBNull(19) ? null : reader.GetString(19);
                        string cedulaClienteLocal = reader.IsDBNull(20) ? null : reader.GetString(20);
                        string telefonoClienteLocal = reader.IsDBNull(21) ? null : reader.GetString(21);
                        string direccionClienteLocal = reader.IsDBNull(22) ? null : reader.GetString(22);
                        string notaLocal = reader.IsDBNull(23) ? null : reader.GetString(23);
                        double? efectivoRecibidoLocal = reader.IsDBNull(24) ? (double?)null : reader.GetDouble(24);
                        double? vueltaLocal = reader.IsDBNull(25) ? (double?)null : reader.GetDouble(25);
                        int? vendedorLocal = reader.IsDBNull(26) ? (int?)null : reader.GetInt32(26);
                        // Column 27 is used only on insert. The comparison and the update ignore
                        // it, so an online row keeps the id_factura_online value it was first
                        // inserted with.
                        int? local_id_factura_online = reader.IsDBNull(27) ? (int?)null : reader.GetInt32(27);



                        // The local IDFactura is the key shared by both databases. The existence
                        // check, the comparison and the UPDATE all match on it, and the INSERT
                        // writes it explicitly.
                        if (ExisteFactura(connection, localIDFactura))
                        {

                            // Unchanged rows are skipped, so a repeated sync issues no writes for
                            // them. Any single differing field triggers a full rewrite of all
                            // compared columns, and that includes a double that differs only in
                            // its last bits.
                            if (!SonFacturasIguales2(connection, localIDFactura, fechaFacturaLocal, idUsuarioLocal, idEmpleadoLocal,
                           totalLocal, tipoFacturaLocal, facturaEspecialesLocal, fechaLimitePagoLocal, estadoLocal,
                          adeudadoLocal, pagadoLocal, codigoLocal, itbisLocal, ncfLocal, descuentoLocal, ventGravadaLocal,
                         ventExentaLocal, ventBrutaLocal, clienteNuevoLocal, nombreClienteLocal, cedulaClienteLocal,
                        telefonoClienteLocal, direccionClienteLocal, notaLocal, efectivoRecibidoLocal, vueltaLocal, vendedorLocal)
)
                            {
                                // Actualizar la factura en la base en línea.
                                ActualizarFactura(connection, localIDFactura, fechaFacturaLocal, idUsuarioLocal, idEmpleadoLocal,
                              totalLocal, tipoFacturaLocal, facturaEspecialesLocal, fechaLimitePagoLocal, estadoLocal,
                             adeudadoLocal, pagadoLocal, codigoLocal, itbisLocal, ncfLocal, descuentoLocal, ventGravadaLocal,
                            ventExentaLocal, ventBrutaLocal, clienteNuevoLocal, nombreClienteLocal, cedulaClienteLocal,
                           telefonoClienteLocal, direccionClienteLocal, notaLocal, efectivoRecibidoLocal, vueltaLocal, vendedorLocal);
                                // Progress goes to standard output only; nothing is shown on the
                                // form.
                                Console.WriteLine("Factura actualizada: IDFactura=" + localIDFactura.ToString());
                            }
                        }
                        else
                        {
                            // Insertar la factura en la base en línea.
                          
                            InsertarFactura(connection, localIDFactura, fechaFacturaLocal, idUsuarioLocal, idEmpleadoLocal,
                   totalLocal, tipoFacturaLocal, facturaEspecialesLocal, fechaLimitePagoLocal, estadoLocal,
                  adeudadoLocal, pagadoLocal, codigoLocal, itbisLocal, ncfLocal, descuentoLocal, ventGravadaLocal,
                 ventExentaLocal, ventBrutaLocal, clienteNuevoLocal, nombreClienteLocal, cedulaClienteLocal,
                telefonoClienteLocal, direccionClienteLocal, notaLocal, efectivoRecibidoLocal, vueltaLocal, vendedorLocal,local_id_factura_online);
                            Console.WriteLine("Factura insertada: IDFactura=" + localIDFactura.ToString());
                        }
                    }

                    // Once the reader is closed, the loop is finished. Rows already written online
                    // are not rolled back if a later row had failed.
                    reader.Close();
                }
                

            }
        }

        /// <summary>
        /// Overwrites every compared column of the online row whose IDFactura matches. If no row
        /// matches, ExecuteNonQuery simply affects nothing. In subirFacturas it runs on the online
        /// connection, only after SonFacturasIguales2 has returned false.
        /// </summary>
        public static void ActualizarFactura(MySqlConnection connection, int idFactura, DateTime? fechaFactura, int? idUsuario, int? idEmpleado, double? total,
             string tipoFactura, string facturaEspeciales, DateTime? fechaLimitePago, string estado, double? adeudado, double? pagado, string codigo,
             double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, string clienteNuevo, string nombreCliente,
             string cedulaCliente, string telefonoCliente, string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor)
        {
            // This column list mirrors the SELECT in SonFacturasIguales2. A column added to one
            // list but not the other will either never be written or never have its edits
            // detected.
            string query = @"UPDATE preventa SET FechaFactura = @fechaFactura, IDUsuario = @idUsuario, IDEmpleado = @idEmpleado, Total = @total, 
        TipoFactura = @tipoFactura, FacturaEspeciales = @facturaEspeciales, FechaLimitePago = @fechaLimitePago, Estado = @estado, Adeudado = @adeudado,
        Pagado = @pagado, Codigo = @codigo, ITBIS = @itbis, NCF = @ncf, Descuento = @descuento, VentGravada = @ventGravada, VentExenta = @ventExenta,
        VentBruta = @ventBruta, ClienteNuevo = @clienteNuevo, NombreCliente = @nombreCliente, CedulaCliente = @cedulaCliente, TelefonoCliente = @telefonoCliente,
        DireccionCliente = @direccionCliente, Nota = @nota, EfectivoRecibido = @efectivoRecibido, Vuelta = @vuelta, Vendedor = @vendedor
        WHERE IDFactura = @idFactura";

            MySqlCommand command = new MySqlCommand(query, connection);
            // Nullable structs are boxed by hand because AddWithValue takes an object. An empty
            // value becomes DBNull.Value, which is sent as SQL NULL.
            command.Parameters.AddWithValue("@fechaFactura", fechaFactura.HasValue ? (object)fechaFactura.Value : DBNull.Value);
            command.Parameters.AddWithValue("@idUsuario", idUsuario.HasValue ? (object)idUsuario.Value : DBNull.Value);
            command.Parameters.AddWithValue("@idEmpleado", idEmpleado.HasValue ? (object)idEmpleado.Value : DBNull.Value);
            command.Parameters.AddWithValue("@total", total.HasValue ? (object)total.Value : DBNull.Value);
            // Strings are bound directly, without the HasValue conversion used for the nullable
            // numbers and dates.
            command.Parameters.AddWithValue("@tipoFactura", tipoFactura);
            command.Parameters.AddWithValue("@facturaEspeciales", facturaEspeciales);
            command.Parameters.AddWithValue("@fechaLimitePago", fechaLimitePago.HasValue ? (object)fechaLimitePago.Value : DBNull.Value);
            command.Parameters.AddWithValue("@estado", estado);
            command.Parameters.AddWithValue("@adeudado", adeudado.HasValue ? (object)adeudado.Value : DBNull.Value);
            command.Parameters.AddWithValue("@pagado", pagado.HasValue ? (object)pagado.Value : DBNull.Value);
            command.Parameters.AddWithValue("@codigo", codigo);
            command.Parameters.AddWithValue("@itbis", itbis.HasValue ? (object)itbis.Value : DBNull.Value);
            command.Parameters.AddWithValue("@ncf", ncf);
            command.Parameters.AddWithValue("@descuento", descuento.HasValue ? (object)descuento.Value : DBNull.Value);
            command.Parameters.AddWithValue("@ventGravada", ventGravada.HasValue ? (object)ventGravada.Value : DBNull.Value);
            command.Parameters.AddWithValue("@ventExenta", ventExenta.HasValue ? (object)ventExenta.Value : DBNull.Value);
            command.Parameters.AddWithValue("@ventBruta", ventBruta.HasValue ? (object)ventBruta.Value : DBNull.Value);
            command.Parameters.AddWithValue("@clienteNuevo", clienteNuevo);
            command.Parameters.AddWithValue("@nombreCliente", nombreCliente);
            command.Parameters.AddWithValue("@cedulaCliente", cedulaCliente);
            command.Parameters.AddWithValue("@telefonoCliente", telefonoCliente);
            command.Parameters.AddWithValue("@direccionCliente", direccionCliente);
            command.Parameters.AddWithValue("@nota", nota);
            command.Parameters.AddWithValue("@efectivoRecibido", efectivoRecibido.HasValue ? (object)efectivoRecibido.Value : DBNull.Value);
            command.Parameters.AddWithValue("@vuelta", vuelta.HasValue ? (object)vuelta.Value : DBNull.Value);
            command.Parameters.AddWithValue("@vendedor", vendedor.HasValue ? (object)vendedor.Value : DBNull.Value);
            // The key is bound last, but order does not matter here because parameters are matched
            // by name.
            command.Parameters.AddWithValue("@idFactura", idFactura);

            // The online reader from SonFacturasIguales2 has already been disposed by this point,
            // so this command can use the same connection.
            command.ExecuteNonQuery();
        }


        /// <summary>
        /// Creates the online copy of a local row. IDFactura is written explicitly so that the
        /// online key equals the local one, which the later ExisteFactura and UPDATE calls depend
        /// on. This is the only place id_factura_online is written.
        /// </summary>
        public static void InsertarFactura(MySqlConnection connection, int? IDFactura, DateTime? fechaFactura, int? idUsuario, int? idEmpleado, double? total,
            string tipoFactura, string facturaEspeciales, DateTime? fechaLimitePago, string estado, double? adeudado, double? pagado, string codigo,
            double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, string clienteNuevo, string nombreCliente,
            string cedulaCliente, string telefonoCliente, string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor,int? id_factura_online)
        {
            // The column list and the VALUES list must match pairwise by position. Below, the
            // parameters themselves are bound by name.
            string query = @"INSERT INTO preventa (IDFactura,FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, Estado, Adeudado, Pagado, Codigo, ITBIS, NCF, Descuento, VentGravada, VentExenta, VentBruta, ClienteNuevo, NombreCliente, CedulaCliente, TelefonoCliente, DireccionCliente, nota, efectivoRecibido, vuelta, vendedor,id_factura_online)
                            VALUES (@IDFactura,@fechaFactura, @idUsuario, @idEmpleado, @total, @tipoFactura, @facturaEspeciales, @fechaLimitePago, @estado, @adeudado, @pagado, @codigo, @itbis, @ncf, @descuento, @ventGravada, @ventExenta, @ventBruta, @clienteNuevo, @nombreCliente, @cedulaCliente, @telefonoCliente, @direccionCliente, @nota, @efectivoRecibido, @vuelta, @vendedor, @id_factura_online)";

            MySqlCommand command = new MySqlCommand(query, connection);
            // When called from subirFacturas, IDFactura always has a value, because it comes from
            // a non-nullable int read from the local row.
            command.Parameters.AddWithValue("@IDFactura", IDFactura);
            command.Parameters.AddWithValue("@fechaFactura", fechaFactura);
            command.Parameters.AddWithValue("@idUsuario", idUsuario.HasValue ? (object)idUsuario.Value : DBNull.Value);
            command.Parameters.AddWithValue("@idEmpleado", idEmpleado.HasValue ? (object)idEmpleado.Value : DBNull.Value);
            command.Parameters.AddWithValue("@total", total.HasValue ? (object)total.Value : DBNull.Value);
            command.Parameters.AddWithValue("@tipoFactura", tipoFactura);
            command.Parameters.AddWithValue("@facturaEspeciales", facturaEspeciales);
            command.Parameters.AddWithValue("@fechaLimitePago", fechaLimitePago.HasValue ? (object)fechaLimitePago.Value : DBNull.Value);
            command.Parameters.AddWithValue("@estado", estado);
            command.Parameters.AddWithValue("@adeudado", adeudado.HasValue ? (object)adeudado.Value : DBNull.Value);
            command.Parameters.AddWithValue("@pagado", pagado.HasValue ? (object)pagado.Value : DBNull.Value);
            command.Parameters.AddWithValue("@codigo", codigo);
            command.Parameters.AddWithValue("@itbis", itbis.HasValue ? (object)itbis.Value : DBNull.Value);
            command.Parameters.AddWithValue("@ncf", ncf);
            command.Parameters.AddWithValue("@descuento", descuento.HasValue ? (object)descuento.Value : DBNull.Value);
            command.Parameters.AddWithValue("@ventGravada", ventGravada.HasValue ? (object)ventGravada.Value : DBNull.Value);
            command.Parameters.AddWithValue("@ventExenta", ventExenta.HasValue ? (object)ventExenta.Value : DBNull.Value);
            command.Parameters.AddWithValue("@ventBruta", ventBruta.HasValue ? (object)ventBruta.Value : DBNull.Value);
            command.Parameters.AddWithValue("@clienteNuevo", clienteNuevo);
            command.Parameters.AddWithValue("@nombreCliente", nombreCliente);
            command.Parameters.AddWithValue("@cedulaCliente", cedulaCliente);
            command.Parameters.AddWithValue("@telefonoCliente", telefonoCliente);
            command.Parameters.AddWithValue("@direccionCliente", direccionCliente);
            command.Parameters.AddWithValue("@nota", nota);
            command.Parameters.AddWithValue("@efectivoRecibido", efectivoRecibido.HasValue ? (object)efectivoRecibido.Value : DBNull.Value);
            command.Parameters.AddWithValue("@vuelta", vuelta.HasValue ? (object)vuelta.Value : DBNull.Value);
            command.Parameters.AddWithValue("@vendedor", vendedor.HasValue ? (object)vendedor.Value : DBNull.Value);
            // This carries over local column 27, and is NULL when the local row has none.
            command.Parameters.AddWithValue("@id_factura_online", id_factura_online.HasValue ? (object)id_factura_online.Value : DBNull.Value);

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns true only when an online row with this IDFactura exists and all 26 columns equal
        /// the given values. It returns false if the row is missing or any column differs. The
        /// lifted == operators decide each field: two nulls are equal, a null and a value are not,
        /// strings compare ordinally and case-sensitively, and doubles compare exactly. For
        /// example, a local Total of 100.0 against an online NULL gives false, so subirFacturas
        /// updates the row.
        /// </summary>
        public static bool SonFacturasIguales2(MySqlConnection connection, int idFactura, DateTime? fechaFactura, int? idUsuario, int? idEmpleado, double? total,
    string tipoFactura, string facturaEspeciales, DateTime? fechaLimitePago, string estado, double? adeudado, double? pagado, string codigo,
    double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, string clienteNuevo, string nombreCliente,
    string cedulaCliente, string telefonoCliente, string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor)
        {
            // The selected columns arrive in the order that reader ordinals 0 to 25 below expect.
            // IDFactura itself is not selected because it is only the filter.
            string query = @"
        SELECT 
            FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, Estado, Adeudado, Pagado,
            Codigo, ITBIS, NCF, Descuento, VentGravada, VentExenta, VentBruta, ClienteNuevo, NombreCliente, CedulaCliente,
            TelefonoCliente, DireccionCliente, nota, efectivoRecibido, vuelta, vendedor
        FROM preventa 
        WHERE IDFactura = @idFactura";

            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@idFactura", idFactura);
                // The using disposes this reader before the method returns. That frees the
                // connection for the ActualizarFactura command that may follow on it.
                using (var reader = command.ExecuteReader())
                {
                    // Only the first matching row is examined. If several online rows shared this
                    // IDFactura, the rest would be ignored.
                    if (reader.Read())
                    {
                        // Null handling matches the local read in subirFacturas. A NULL on both
                        // sides yields null == null, which counts as equal.
                        var fechaFacturaDB = reader.IsDBNull(0) ? (DateTime?)null : reader.GetDateTime(0);
                        var idUsuarioDB = reader.IsDBNull(1) ? (int?)null : reader.GetInt32(1);
                        var idEmpleadoDB = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                        var totalDB = reader.IsDBNull(3) ? (double?)null : reader.GetDouble(3);
                        var tipoFacturaDB = reader.IsDBNull(4) ? null : reader.GetString(4);
                        var facturaEspecialesDB = reader.IsDBNull(5) ? null : reader.GetString(5);
                        var fechaLimitePagoDB = reader.IsDBNull(6) ? (DateTime?)null : reader.GetDateTime(6);
                        var estadoDB = reader.IsDBNull(7) ? null : reader.GetString(7);
                        var adeudadoDB = reader.IsDBNull(8) ? (double?)null : reader.GetDouble(8);
                        var pagadoDB = reader.IsDBNull(9) ? (double?)null : reader.GetDouble(9);
                        var codigoDB = reader.IsDBNull(10) ? null : reader.GetString(10);
                        var itbisDB = reader.IsDBNull(11) ? (double?)null : reader.GetDouble(11);
                        var ncfDB = reader.IsDBNull(12) ? null : reader.GetString(12);
                        var descuentoDB = reader.IsDBNull(13) ? (double?)null : reader.GetDouble(13);
                        var ventGravadaDB = reader.IsDBNull(14) ? (double?)null : reader.GetDouble(14);
                        var ventExentaDB = reader.IsDBNull(15) ? (double?)null : reader.GetDouble(15);
                        var ventBrutaDB = reader.IsDBNull(16) ? (double?)null : reader.GetDouble(16);
                        var clienteNuevoDB = reader.IsDBNull(17) ? null : reader.GetString(17);
                        var nombreClienteDB = reader.IsDBNull(18) ? null : reader.GetString(18);
                        var cedulaClienteDB = reader.IsDBNull(19) ? null : reader.GetString(19);
                        var telefonoClienteDB = reader.IsDBNull(20) ? null : reader.GetString(20);
                        var direccionClienteDB = reader.IsDBNull(21) ? null : reader.GetString(21);
                        var notaDB = reader.IsDBNull(22) ? null : reader.GetString(22);
                        var efectivoRecibidoDB = reader.IsDBNull(23) ? (double?)null : reader.GetDouble(23);
                        var vueltaDB = reader.IsDBNull(24) ? (double?)null : reader.GetDouble(24);
                        var vendedorDB = reader.IsDBNull(25) ? (int?)null : reader.GetInt32(25);

                        // DateTime values compare by ticks, ignoring DateTimeKind. For example, a
                        // local Descuento of NULL against an online 0.0 counts as different, so
                        // that row is rewritten on every sync until both sides hold the same
                        // value.
                        if (fechaFactura == fechaFacturaDB && idUsuario == idUsuarioDB && idEmpleado == idEmpleadoDB && total == totalDB && tipoFactura == tipoFacturaDB && facturaEspeciales == facturaEspecialesDB
                            && fechaLimitePago == fechaLimitePagoDB && estado == estadoDB && adeudado == adeudadoDB && pagado == pagadoDB && codigo == codigoDB && itbis == itbisDB && ncf == ncfDB
                            && descuento == descuentoDB && ventGravada == ventGravadaDB && ventExenta == ventExentaDB && ventBruta == ventBrutaDB && clienteNuevo == clienteNuevoDB && nombreCliente == nombreClienteDB
                            && cedulaCliente == cedulaClienteDB && telefonoCliente == telefonoClienteDB && direccionCliente == direccionClienteDB && nota == notaDB && efectivoRecibido == efectivoRecibidoDB
                            && vuelta == vueltaDB && vendedor == vendedorDB)
                        {
                            // Reached only when every one of the 26 comparisons held.
                            return true;
                        }
                    }
                    // Reached either when no online row matched or when at least one field
                    // differed. subirFacturas treats both cases as needing an update.
                    return false;
                }
            }
        }

        /// <summary>
        /// Treats a missing value as equal to the type's default. For example,
        /// NullableEquals&lt;int&gt;(null, 0) is true, (null, 5) is false, and (3, 3) is true.
        /// </summary>
        public static bool NullableEquals<T>(T? value1, T value2)
        where T : struct
        {
            // value2 is a non-nullable T, so only value1 can be empty. In that case the result
            // falls back to comparing value2 with default(T).
            return value1.HasValue ? value1.Value.Equals(value2) : value2.Equals(default(T));
        }
        /// <summary>
        /// This is the reference-type version: two nulls are equal, a null and a non-null are not,
        /// and otherwise value1's Equals decides.
        /// </summary>
        public static bool NullableEquals<T>(T value1, T value2)
        where T : class
        {
            // For strings, ("a", "a") is true, (null, "a") is false, and ("a", null) goes to
            // string.Equals, which returns false.
            return value1 != null ? value1.Equals(value2) : value2 == null;
        }


    }


}
