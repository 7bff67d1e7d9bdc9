/*
 * Static helpers on the Principal2 form that write, look up, compare and overwrite rows of the
 * factura table, each through a MySqlConnection the caller has already opened. Each method builds
 * one parameterized command on that connection, runs it, and keeps no state between calls. The
 * insert and the update send the same 26 invoice columns. ExisteFactura checks only that a row
 * with the ID exists. The two comparison methods read the stored row back and check every column
 * against the arguments, but they treat NULL differently: SonFacturasIguales reads a NULL column
 * as the type's default, while SonFacturasIguales2 keeps it as null.
 */
namespace Almacen
{
    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using static Almacen.Principal2;
    using static System.Resources.ResXFileRef;
    using MySqlConnector;

    public partial class Principal2 : Form
    {


        // Método para insertar un registro en la tabla factura.
        private static void InsertarRegistroFactura(MySqlConnection connection, int idFactura, DateTime? fechaFactura, int? idUsuario, int? idEmpleado, double? total, string tipoFactura, string facturaEspeciales, DateTime? fechaLimitePago, string estado, double? adeudado, double? pagado, string codigo, double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, string clienteNuevo, string nombreCliente, string cedulaCliente, string telefonoCliente, string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor)
        {
            // Writes all 27 columns, including IDFactura, so the key comes from the caller and is
            // not generated by this statement.
            string query = @"INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, Estado, Adeudado, Pagado, Codigo, ITBIS, NCF, Descuento, VentGravada, VentExenta, VentBruta, ClienteNuevo, NombreCliente, CedulaCliente, TelefonoCliente, DireccionCliente, nota, efectivoRecibido, vuelta, vendedor)
        VALUES (@idFactura, @fechaFactura, @idUsuario, @idEmpleado, @total, @tipoFactura, @facturaEspeciales, @fechaLimitePago, @estado, @adeudado, @pagado, @codigo, @itbis, @ncf, @descuento, @ventGravada, @ventExenta, @ventBruta, @clienteNuevo, @nombreCliente, @cedulaCliente, @telefonoCliente, @direccionCliente, @nota, @efectivoRecibido, @vuelta, @vendedor)";

            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@idFactura", idFactura);
            // A nullable value-type argument with no value becomes DBNull.Value, so the column is
            // written as NULL. The cast to object gives both sides of ?? a common type, which is
            // what lets the expression compile.
            command.Parameters.AddWithValue("@fechaFactura", fechaFactura ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idUsuario", idUsuario ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idEmpleado", idEmpleado ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@total", total ?? (object)DBNull.Value);
            // A string argument that is null and one that is empty are both stored as NULL, so
            // once inserted the two cannot be told apart.
            command.Parameters.AddWithValue("@tipoFactura", !string.IsNullOrEmpty(tipoFactura) ? tipoFactura : (object)DBNull.Value);
            command.Parameters.AddWithValue("@facturaEspeciales", !string.IsNullOrEmpty(facturaEspeciales) ? facturaEspeciales : (object)DBNull.Value);
            command.Parameters.AddWithValue("@fechaLimitePago", fechaLimitePago ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@estado", !string.IsNullOrEmpty(estado) ? estado : (object)DBNull.Value);
            command.Parameters.AddWithValue("@adeudado", adeudado ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@pagado", pagado ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@codigo", !string.IsNullOrEmpty(codigo) ? codigo : (object)DBNull.Value);
            command.Parameters.AddWithValue("@itbis", itbis ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@ncf", !string.IsNullOrEmpty(ncf) ? ncf : (object)DBNull.Value);
            command.Parameters.AddWithValue("@descuento", descuento ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@ventGravada", ventGravada ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@ventExenta", ventExenta ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@ventBruta", ventBruta ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@clienteNuevo", !string.IsNullOrEmpty(clienteNuevo) ? clienteNuevo : (object)DBNull.Value);
            command.Parameters.AddWithValue("@nombreCliente", !string.IsNullOrEmpty(nombreCliente) ? nombreCliente : (object)DBNull.Value);
            command.Parameters.AddWithValue("@cedulaCliente", !string.IsNullOrEmpty(cedulaCliente) ? cedulaCliente : (object)DBNull.Value);
            command.Parameters.AddWithValue("@telefonoCliente", !string.IsNullOrEmpty(telefonoCliente) ? telefonoCliente : (object)DBNull.Value);
            command.Parameters.AddWithValue("@direccionCliente", !string.IsNullOrEmpty(direccionCliente) ? direccionCliente : (object)DBNull.Value);
            command.Parameters.AddWithValue("@nota", !string.IsNullOrEmpty(nota) ? nota : (object)DBNull.Value);
            command.Parameters.AddWithValue("@efectivoRecibido", efectivoRecibido ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@vuelta", vuelta ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@vendedor", vendedor ?? (object)DBNull.Value);
            // Runs the insert and discards the affected-row count. No exception is caught here, so
            // any database error reaches the caller.
            command.ExecuteNonQuery();

        }

        // Método para verificar si una factura existe en la base de datos.
        public static bool ExisteFactura(MySqlConnection connection, int idFactura)
        {
            // COUNT(*) always yields one row holding a number, 0 when no invoice has the ID, so
            // ExecuteScalar never returns an empty result here.
            string query = "SELECT COUNT(*) FROM factura WHERE IDFactura = @idFactura";
            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@idFactura", idFactura);
            // Convert.ToInt32 accepts the boxed numeric value the driver returns. Any count above
            // zero gives true, including a count of 2 if the ID were stored twice.
            int count = Convert.ToInt32(command.ExecuteScalar());
            return count > 0;
        }

        /// <summary>
        /// Returns true only if a row with this ID exists and every column equals its argument. It
        /// returns false both when no row exists and when any field differs. Value-type columns go
        /// through the struct overload of NullableEquals, so a null argument matches a NULL column
        /// and also a stored zero. For example, idUsuario null against a stored 0 gives true, while
        /// against a stored 7 it gives false. Doubles must match exactly, with no tolerance.
        /// </summary>
        public static bool SonFacturasIguales(MySqlConnection connection, int idFactura, DateTime? fechaFactura, int? idUsuario, int? idEmpleado, double? total, string tipoFactura, string facturaEspeciales, DateTime? fechaLimitePago, string estado, double? adeudado, double? pagado, string codigo, double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, string clienteNuevo, string nombreCliente, string cedulaCliente, string telefonoCliente, string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor)
        {
            // With SELECT *, the result's column positions follow the table definition, and the
            // positional reads below depend on that; position 0 is IDFactura, which is not
            // compared.
            string query = @"SELECT * FROM factura WHERE IDFactura = @idFactura";

            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@idFactura", idFactura);

            // The using block disposes the reader on every return path. That frees the connection
            // for its next command, since a connection can hold only one open reader at a time.
            using (MySqlDataReader reader = command.ExecuteReader())
            {
            // Only the first row is examined. When no row has the ID, Read returns false and
            // control skips to the final return false.
            if (reader.Read())
            {
                // Columns are read by position, so the table's column order must match these
                // indexes (1 = FechaFactura through 26 = vendedor). A NULL column is read as null
                // for strings and as the type's default otherwise, without calling the Get method.
                // fechaFactura is compared with Equals, so a null argument never matches.
                if (fechaFactura.Equals(reader.IsDBNull(1) ? default(DateTime) : reader.GetDateTime(1)) &&
                    NullableEquals(idUsuario, reader.IsDBNull(2) ? 0 : reader.GetInt32(2)) && NullableEquals(idEmpleado, reader.IsDBNull(3) ? 0 : reader.GetInt32(3)) && NullableEquals(total, reader.IsDBNull(4) ? 0 : reader.GetDouble(4)) && NullableEquals(tipoFactura, reader.IsDBNull(5) ? null : reader.GetString(5)) && NullableEquals(facturaEspeciales, reader.IsDBNull(6) ? null : reader.GetString(6))
                    && NullableEquals(fechaLimitePago, reader.IsDBNull(7) ? default(DateTime) : reader.GetDateTime(7)) && NullableEquals(estado, reader.IsDBNull(8) ? null : reader.GetString(8)) && NullableEquals(adeudado, reader.IsDBNull(9) ? 0 : reader.GetDouble(9)) && NullableEquals(pagado, reader.IsDBNull(10) ? 0 : reader.GetDouble(10))
                    && NullableEquals(codigo, reader.IsDBNull(11) ? null : reader.GetString(11)) && NullableEquals(itbis, reader.IsDBNull(12) ? 0 : reader.GetDouble(12)) && NullableEquals(ncf, reader.IsDBNull(13) ? null : reader.GetString(13)) && NullableEquals(descuento, reader.IsDBNull(14) ? 0 : reader.GetDouble(14)) && NullableEquals(ventGravada, reader.IsDBNull(15) ? 0 : reader.GetDouble(15))
                    && NullableEquals(ventExenta, reader.IsDBNull(16) ? 0 : reader.GetDouble(16)) && NullableEquals(ventBruta, reader.IsDBNull(17) ? 0 : reader.GetDouble(17)) && NullableEquals(clienteNuevo, reader.IsDBNull(18) ? null : reader.GetString(18)) && NullableEquals(nombreCliente, reader.IsDBNull(19) ? null : reader.GetString(19)) && NullableEquals(cedulaCliente, reader.IsDBNull(20) ? null : reader.GetString(20))
                    && NullableEquals(telefonoCliente, reader.IsDBNull(21) ? null : reader.GetString(21)) && NullableEquals(direccionCliente, reader.IsDBNull(22) ? null : reader.GetString(22)) && NullableEquals(nota, reader.IsDBNull(23) ? null : reader.GetString(23)) && NullableEquals(efectivoRecibido, reader.IsDBNull(24) ? 0 : reader.GetDouble(24)) && NullableEquals(vuelta, reader.IsDBNull(25) ? 0 : reader.GetDouble(25))
                    && NullableEquals(vendedor, reader.IsDBNull(26) ? 0 : reader.GetInt32(26)))
                {
                    reader.Close();
                    return true; // Las facturas son iguales
                }
                else
                {
                    reader.Close();
                    return false; // Las facturas son diferentes
                }
            }
            reader.Close();
            return false; // No se encontró ninguna factura con el ID dado
            }
        }
        /// <summary>
        /// Same purpose as SonFacturasIguales, but a NULL column stays null and is compared with
        /// lifted ==. So a null argument matches only a NULL column, and a NULL column matches only
        /// a null argument. For example, idUsuario null against a stored 0 is false here but true
        /// in SonFacturasIguales. The same row can therefore be judged equal by one method and
        /// different by the other.
        /// </summary>
        public static bool SonFacturasIguales2(MySqlConnection connection, int idFactura, DateTime? fechaFactura, int? idUsuario, int? idEmpleado, double? total, string tipoFactura, string facturaEspeciales, DateTime? fechaLimitePago, string estado, double? adeudado, double? pagado, string codigo, double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, string clienteNuevo, string nombreCliente, string cedulaCliente, string telefonoCliente, string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor)
        {
            // Listing the 26 columns makes reader indexes 0 to 25 follow this SELECT rather than
            // the table's column order. IDFactura is left out because the WHERE clause already
            // fixes it.
            string query = @"
        SELECT 
            FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, Estado, Adeudado, Pagado,
            Codigo, ITBIS, NCF, Descuento, VentGravada, VentExenta, VentBruta, ClienteNuevo, NombreCliente, CedulaCliente,
            TelefonoCliente, DireccionCliente, nota, efectivoRecibido, vuelta, vendedor
        FROM factura 
        WHERE IDFactura = @idFactura";

            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@idFactura", idFactura);

            // Disposing the reader when the block exits releases the connection for the next
            // command, whichever return is taken.
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // Obtener los valores de la factura existente
                    DateTime? reader_fechaFactura = reader.IsDBNull(0) ? (DateTime?)null : reader.GetDateTime(0);
                    // Each column is checked with IsDBNull before its typed Get call, because a
                    // typed getter throws on a NULL column. A NULL value becomes null in the
                    // matching nullable local.
                    int? reader_idUsuario = reader.IsDBNull(1) ? (int?)null : reader.GetInt32(1);
                    int? reader_idEmpleado = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                    double? reader_total = reader.IsDBNull(3) ? (double?)null : reader.GetDouble(3);
                    string reader_tipoFactura = reader.IsDBNull(4) ? (string)null : reader.GetString(4);
                    string reader_facturaEspeciales = reader.IsDBNull(5) ? (string)null : reader.GetString(5);
                    DateTime? reader_fechaLimitePago = reader.IsDBNull(6) ? (DateTime?)null : reader.GetDateTime(6);
                    string reader_estado = reader.IsDBNull(7) ? (string)null : reader.GetString(7);
                    double? reader_adeudado = reader.IsDBNull(8) ? (double?)null : reader.GetDouble(8);
                    double? reader_pagado = reader.IsDBNull(9) ? (double?)null : reader.GetDouble(9);
                    string reader_codigo = reader.IsDBNull(10) ? (string)null : reader.GetString(10);
                    double? reader_itbis = reader.IsDBNull(11) ? (double?)null : reader.GetDouble(11);
                    string reader_ncf = reader.IsDBNull(12) ? (string)null : reader.GetString(12);
                    double? reader_descuento = reader.IsDBNull(13) ? (double?)null : reader.GetDouble(13);
                    double? reader_ventGravada = reader.IsDBNull(14) ? (double?)null : reader.GetDouble(14);
                    double? reader_ventExenta = reader.IsDBNull(15) ? (double?)null : reader.GetDouble(15);
                    double? reader_ventBruta = reader.IsDBNull(16) ? (double?)null : reader.GetDouble(16);
                    string reader_clienteNuevo = reader.IsDBNull(17) ? (string)null : reader.GetString(17);
                    string reader_nombreCliente = reader.IsDBNull(18) ? (string)null : reader.GetString(18);
                    string reader_cedulaCliente = reader.IsDBNull(19) ? (string)null : reader.GetString(19);
                    string reader_telefonoCliente = reader.IsDBNull(20) ? (string)null : reader.GetString(20);
                    string reader_direccionCliente = reader.IsDBNull(21) ? (string)null : reader.GetString(21);
                    string reader_nota = reader.IsDBNull(22) ? (string)null : reader.GetString(22);
                    double? reader_efectivoRecibido = reader.IsDBNull(23) ? (double?)null : reader.GetDouble(23);
                    double? reader_vuelta = reader.IsDBNull(24) ? (double?)null : reader.GetDouble(24);
                    // The locals keep NULL as null and do not substitute 0 or default(DateTime),
                    // which is what separates this method from SonFacturasIguales.
                    int? reader_vendedor = reader.IsDBNull(25) ? (int?)null : reader.GetInt32(25);

                    // Comparar cada campo de la factura existente con los valores proporcionados
                    if (fechaFactura == reader_fechaFactura && 
                        idUsuario == reader_idUsuario && idEmpleado == reader_idEmpleado && total == reader_total && tipoFactura == reader_tipoFactura &&
                        facturaEspeciales == reader_facturaEspeciales && fechaLimitePago == reader_fechaLimitePago && estado == reader_estado &&
                        adeudado == reader_adeudado && pagado == reader_pagado && codigo == reader_codigo && itbis == reader_itbis && ncf == reader_ncf &&
                        descuento == reader_descuento && ventGravada == reader_ventGravada && ventExenta == reader_ventExenta && ventBruta == reader_ventBruta &&
                        clienteNuevo == reader_clienteNuevo && nombreCliente == reader_nombreCliente && cedulaCliente == reader_cedulaCliente &&
                        telefonoCliente == reader_telefonoCliente && direccionCliente == reader_direccionCliente && nota == reader_nota &&
                        efectivoRecibido == reader_efectivoRecibido && vuelta == reader_vuelta && vendedor == reader_vendedor)
                    {
                        // Reached only when every comparison holds. Lifted == is true for two
                        // nulls and false for null against a value; otherwise it compares the
                        // values. String == is ordinal and case-sensitive.
                        return true; // Las facturas son iguales
                    }
                }
                // No row and a differing row both end here and look the same to the caller;
                // ExisteFactura is the method that tells whether the row is present.
                return false; // No se encontró ninguna factura con el ID dado o los campos son diferentes
            }
        }


        /// <summary>
        /// Chosen for value types by the struct constraint. The callers pass a value2 in which NULL
        /// has already been replaced by default(T), so a null value1 counts as equal to zero. For
        /// example, value1 null with value2 0.0 gives true, value1 null with value2 12.5 gives
        /// false, and value1 3 with value2 3 gives true.
        /// </summary>
        public static bool NullableEquals<T>(T? value1, T value2) where T : struct
        {
            // Si value1 tiene un valor, se compara con value2, de lo contrario, value2 se compara con el valor por defecto
            return value1.HasValue ? value1.Value.Equals(value2) : value2.Equals(default(T));
        }

        /// <summary>
        /// Chosen for reference types such as string by the class constraint. String Equals is
        /// ordinal and case-sensitive, so "ABC" and "abc" differ, and an empty string does not
        /// equal null. As a result, an empty argument does not match a column that
        /// InsertarRegistroFactura stored as NULL from an empty string.
        /// </summary>
        public static bool NullableEquals<T>(T value1, T value2) where T : class
        {
            // Si value1 es nulo, solo es igual a value2 cuando value2 también es nulo
            return value1?.Equals(value2) ?? value2 == null;
        }


        // Método para actualizar una factura en la base de datos.
        public static void ActualizarFactura(MySqlConnection connection, int idFactura, DateTime? fechaFactura, int? idUsuario, int? idEmpleado, double? total, string tipoFactura, string facturaEspeciales, DateTime? fechaLimitePago, string estado
        , double? adeudado, double? pagado, string codigo, double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, string clienteNuevo, string nombreCliente
        , string cedulaCliente, string telefonoCliente, string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor)
        {
            // Overwrites all 26 invoice columns of the row with this ID and leaves IDFactura
            // unchanged. If no row has the ID, the statement changes nothing and raises no error.
            string query = @"UPDATE factura SET FechaFactura = @fechaFactura, IDUsuario = @idUsuario, IDEmpleado = @idEmpleado, Total = @total, 
        TipoFactura = @tipoFactura, FacturaEspeciales = @facturaEspeciales, FechaLimitePago = @fechaLimitePago, Estado = @estado, Adeudado = @adeudado,
        Pagado = @pagado, Codigo = @codigo, ITBIS = @itbis, NCF = @ncf, Descuento = @descuento, VentGravada = @ventGravada, VentExenta = @ventExenta,
        VentBruta = @ventBruta, ClienteNuevo = @clienteNuevo, NombreCliente = @nombreCliente, CedulaCliente = @cedulaCliente, TelefonoCliente = @telefonoCliente,
        DireccionCliente = @direccionCliente, Nota = @nota, EfectivoRecibido = @efectivoRecibido, Vuelta = @vuelta, Vendedor = @vendedor
        WHERE IDFactura = @idFactura";

            MySqlCommand command = new MySqlCommand(query, connection);
            // A nullable value-type argument with no value is sent as DBNull.Value, so that column
            // becomes NULL, the same as in the insert.
            command.Parameters.AddWithValue("@fechaFactura", fechaFactura ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idUsuario", idUsuario ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idEmpleado", idEmpleado ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@total", total ?? (object)DBNull.Value);
            // String arguments are bound exactly as given, without the empty-to-NULL mapping that
            // InsertarRegistroFactura applies. An empty string is therefore written as an empty
            // string, not NULL.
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
            // The key parameter is added last. Parameters are matched by name, not position, so
            // its place in the collection does not matter.
            command.Parameters.AddWithValue("@idFactura", idFactura);
            // Runs the update and discards the affected-row count, so a missing row is not
            // reported. Database errors reach the caller as exceptions.
            command.ExecuteNonQuery();

        }

    }
}
