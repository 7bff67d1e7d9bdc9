/*
 * Copies rows of the usuarios table from the database given by ConexionDB.obtenerConexion to the
 * one given by ConexionDB.obtenerConexionOnline, either for a single queued request or for the
 * whole table. For each source row, ExisteRegistro checks whether the id is present in the target.
 * If it is, SonIguales re-reads the target row and compares it column by column, and the row is
 * rewritten only when something differs; if it is not, the row is inserted. Afterwards the
 * single-user path marks its solicitudes_online request as 'actualizado', while the full sync
 * deletes every 'usuario' request. The empleados helpers build parameterized UPDATE and INSERT
 * commands and compare fields against an already positioned reader. All column access is by
 * position, so every helper depends on the table's column order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySqlConnector;
using System.IO.Compression;
using System.Net.Mail;
using System.Net.Mime;
using Newtonsoft.Json;
using static System.Net.Mime.MediaTypeNames;
using System.Text.Json;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;




namespace Almacen
{
    public partial class Principal2 : Form
    {

        /// <summary>
        /// Syncs the user whose id equals idUsu and then marks the solicitudes_online row
        /// idregistro as 'actualizado'. If no user matches idUsu, the loop body never runs, but the
        /// request is still marked, so it is not retried.
        /// </summary>
        public void subirUsuarioIdividual(string idUsu, string idregistro)
        {


            // The first string is the write target and the second is the read source. Both are
            // opened together because the source reader stays open while commands run on the
            // target connection, and a MySqlConnector connection can have only one active reader
            // at a time.
            string connectionString = ConexionDB.obtenerConexionOnline();
            string connectionString2 = ConexionDB.obtenerConexion();

            // Establecer la conexión con la base de datos de origen
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlConnection conn = new MySqlConnection(connectionString2))
            {
                connection.Open();
                conn.Open();
                // Obtener el registro de la tabla de origen
                string selectQuery = "SELECT * FROM usuarios where id = @id";
                // idUsu is bound as a string parameter, so MySQL converts it when comparing it
                // against the id column.
                MySqlCommand selectCommand = new MySqlCommand(selectQuery, conn);
                selectCommand.Parameters.AddWithValue("@id", idUsu);
                MySqlDataReader reader = selectCommand.ExecuteReader();

                while (reader.Read())
                {
                    // Columns are read by ordinal, so 0 to 14 must match the usuarios column
                    // order. NULL becomes 0 for id and facturas_permitidas and null for the other
                    // columns. For example, a source NULL in facturas_permitidas is passed as 0.
                    // SonIguales also reads a target NULL as 0, so NULL on one side and 0 on the
                    // other count as equal, and no update is made.
                    int id = reader.IsDBNull(0) ? 0 : reader.GetInt32(0);
                    string Nombre = reader.IsDBNull(1) ? null : reader.GetString(1);
                    string Cedula = reader.IsDBNull(2) ? null : reader.GetString(2);
                    string Direccion = reader.IsDBNull(3) ? null : reader.GetString(3);
                    string Telefono = reader.IsDBNull(4) ? null : reader.GetString(4);
                    string Nom_contacto = reader.IsDBNull(5) ? null : reader.GetString(5);
                    string Tel_contacto = reader.IsDBNull(6) ? null : reader.GetString(6);
                    double? max_acreditar = reader.IsDBNull(7) ? null : reader.GetDouble(7);
                    string Tipo_NCF = reader.IsDBNull(8) ? null : reader.GetString(8);
                    string Estado = reader.IsDBNull(9) ? null : reader.GetString(9);
                    int? Vendedor = reader.IsDBNull(10) ? null : reader.GetInt32(10);
                    string Provincia = reader.IsDBNull(11) ? null : reader.GetString(11);
                    string Region = reader.IsDBNull(12) ? null : reader.GetString(12);
                    string Correo = reader.IsDBNull(13) ? null : reader.GetString(13);
                    int facturas_permitidas = reader.IsDBNull(14) ? 0 : reader.GetInt32(14);


                    // Verificar si el registro ya existe en la base de datos de destino
                    bool existeRegistro = ExisteRegistro(connection, id);

                    // Si el registro existe en la base de datos de destino y es diferente, actualizarlo
                    if (existeRegistro)
                    {
                        // SonIguales runs its own SELECT on the target connection and closes its
                        // reader before returning, so the target connection is free for
                        // ActualizarRegistro immediately afterwards.
                        bool sonIguales = SonIguales(connection, id, Nombre, Cedula, Direccion, Telefono, Nom_contacto, Tel_contacto, max_acreditar, Tipo_NCF, Estado, Vendedor, Provincia, Region, Correo, facturas_permitidas);
                        if (!sonIguales)
                        {
                            // This runs only when at least one of the fourteen compared columns
                            // differs, so unchanged rows cause no write.
                            ActualizarRegistro(connection, id, Nombre, Cedula, Direccion, Telefono, Nom_contacto, Tel_contacto, max_acreditar, Tipo_NCF, Estado, Vendedor, Provincia, Region, Correo, facturas_permitidas);
                            Console.WriteLine($"Registro actualizado: ID={id}");
                        }
                    }
                    // Si no existe, insertarlo
                    else
                    {
                        // The source id is passed along, so the target row keeps the same key as
                        // the source row.
                        InsertarRegistro(connection, id, Nombre, Cedula, Direccion, Telefono, Nom_contacto, Tel_contacto, max_acreditar, Tipo_NCF, Estado, Vendedor, Provincia, Region, Correo, facturas_permitidas);
                        Console.WriteLine($"Registro insertado: ID={id}");
                    }

                }

                // The reader is closed here because conn is not used again. The status update
                // below runs on a separate connection.
                reader.Close();
                MySqlCommand myCommand = new MySqlCommand();
                // This third connection reads from the same connection string as the source and is
                // opened only for the single UPDATE statement.
                MySqlConnection conectar = new MySqlConnection(ConexionDB.obtenerConexion());


                // idregistro identifies the request row, not the user, and it is marked whether
                // the user was inserted, updated, left unchanged, or not found.
                myCommand.CommandText = "update solicitudes_online set estado = 'actualizado' where idsolicitudes_online = @idregistro";
                myCommand.Parameters.AddWithValue("@idregistro", idregistro);
                myCommand.CommandType = CommandType.Text;
                myCommand.Connection = conectar;
                conectar.Open();
                myCommand.ExecuteNonQuery();
                conectar.Close();

            }


        }


        /// <summary>
        /// Syncs every local usuarios row to the online database, using the same insert-or-update
        /// rules as subirUsuarioIdividual. Afterwards it removes all local requests of type
        /// 'usuario' (the type the usuarios triggers queue).
        /// </summary>
        private void btnSubirOnline_Click(object sender, EventArgs e)
        {
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexionOnline());
            MySqlConnection conexion2 = new MySqlConnection(ConexionDB.obtenerConexion());





            string connectionString = ConexionDB.obtenerConexionOnline();
            string connectionString2 = ConexionDB.obtenerConexion();

            // Establecer la conexión con la base de datos de origen
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlConnection conn = new MySqlConnection(connectionString2))
            {
                connection.Open();
                conn.Open();
                // Obtener los registros de la tabla de origen
                string selectQuery = "SELECT * FROM usuarios";
                // Reads the entire source usuarios table. Each row can cause up to three round
                // trips on the target connection: the existence check, the comparison, and the
                // write.
                MySqlCommand selectCommand = new MySqlCommand(selectQuery, conn);
                MySqlDataReader reader = selectCommand.ExecuteReader();

                while (reader.Read())
                {
                    int id = reader.IsDBNull(0) ? 0 : reader.GetInt32(0);
                    string Nombre = reader.IsDBNull(1) ? null : reader.GetString(1);
                    string Cedula = reader.IsDBNull(2) ? null : reader.GetString(2);
                    string Direccion = reader.IsDBNull(3) ? null : reader.GetString(3);
                    string Telefono = reader.IsDBNull(4) ? null : reader.GetString(4);
                    string Nom_contacto = reader.IsDBNull(5) ? null : reader.GetString(5);
                    string Tel_contacto = reader.IsDBNull(6) ? null : reader.GetString(6);
                    double? max_acreditar = reader.IsDBNull(7) ? null : reader.GetDouble(7);
                    string Tipo_NCF = reader.IsDBNull(8) ? null : reader.GetString(8);
                    string Estado = reader.IsDBNull(9) ? null : reader.GetString(9);
                    int? Vendedor = reader.IsDBNull(10) ? null : reader.GetInt32(10);
                    string Provincia = reader.IsDBNull(11) ? null : reader.GetString(11);
                    string Region = reader.IsDBNull(12) ? null : reader.GetString(12);
                    string Correo = reader.IsDBNull(13) ? null : reader.GetString(13);
                    int facturas_permitidas = reader.IsDBNull(14) ? 0 : reader.GetInt32(14);


                    // Verificar si el registro ya existe en la base de datos de destino
                    bool existeRegistro = ExisteRegistro(connection, id);

                    // Si el registro existe en la base de datos de destino y es diferente, actualizarlo
                    if (existeRegistro)
                    {
                        bool sonIguales = SonIguales(connection, id, Nombre, Cedula, Direccion, Telefono, Nom_contacto, Tel_contacto, max_acreditar, Tipo_NCF, Estado, Vendedor, Provincia, Region, Correo, facturas_permitidas);
                        if (!sonIguales)
                        {
                            ActualizarRegistro(connection, id, Nombre, Cedula, Direccion, Telefono, Nom_contacto, Tel_contacto, max_acreditar, Tipo_NCF, Estado, Vendedor, Provincia, Region, Correo, facturas_permitidas);
                            Console.WriteLine($"Registro actualizado: ID={id}");
                        }
                    }
                    // Si no existe, insertarlo
                    else
                    {
                        InsertarRegistro(connection, id, Nombre, Cedula, Direccion, Telefono, Nom_contacto, Tel_contacto, max_acreditar, Tipo_NCF, Estado, Vendedor, Provincia, Region, Correo, facturas_permitidas);
                        Console.WriteLine($"Registro insertado: ID={id}");
                    }

                }
                // The reader has to be closed before the DELETE because the DELETE runs on conn,
                // the same connection the reader used, and MySqlConnector refuses a second command
                // while a reader is open.
                reader.Close();
                // Every pending 'usuario' request is deleted, because a full sync covers them all.
                // Requests added while the loop was running are deleted too.
                MySqlCommand myCommand = new MySqlCommand(" DELETE FROM solicitudes_online WHERE  tipo = 'usuario' ", conn);
                // If any row above throws, execution never reaches this line, so the requests stay
                // queued, and rows already written to the target remain written.
                myCommand.ExecuteNonQuery();


            }



            // This message appears only after the loop and the DELETE have finished without an
            // exception.
            MessageBox.Show("Usuarios Actualizados");


        }



        /// <summary>
        /// Overwrites all seventeen data columns of the empleados row whose id matches. Null
        /// strings and empty nullable values become DBNull, but empty strings are written as empty
        /// strings. The insert helper turns "" into NULL, so an apellido of "" is stored as '' by
        /// an update but as NULL by an insert. If no row has the id, the UPDATE affects zero rows
        /// and raises no error.
        /// </summary>
        private static void ActualizarRegistroEmpleado(MySqlConnection connection, int id, string nombre, string apellido, string cedula, string direccion, string telefono, string nombreContacto, string telContacto, string pass, string nombreUsuario, DateTime? fechaIngreso, double? sueldo, string cargo, double? descuento, double? deuda, string tieneUsuario, string estado, string app)
        {
            string updateQuery = "UPDATE empleados SET Nombre = @nombre, Apellido = @apellido, Cedula = @cedula, Direccion = @direccion, Telefono = @telefono, NombreContacto = @nombreContacto, TelContacto = @telContacto, pass = @pass, NombreUsuario = @nombreUsuario, FechaIngreso = @fechaIngreso, Sueldo = @sueldo, Cargo = @cargo, Descuento = @descuento, Deuda = @deuda, TieneUsuario = @tieneUsuario, Estado = @estado, app = @app WHERE id = @id";

            MySqlCommand command = new MySqlCommand(updateQuery, connection);

            // The cast to object gives both operands of ?? a common type, so a string or DBNull
            // can be passed as the parameter value.
            command.Parameters.AddWithValue("@nombre", nombre ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@apellido", apellido ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@cedula", cedula ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@direccion", direccion ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@telefono", telefono ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@nombreContacto", nombreContacto ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@telContacto", telContacto ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@pass", pass ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@nombreUsuario", nombreUsuario ?? (object)DBNull.Value);
            // Nullable value types are unwrapped explicitly, so a missing date is sent as SQL NULL
            // instead of as a boxed empty nullable.
            command.Parameters.AddWithValue("@fechaIngreso", fechaIngreso.HasValue ? (object)fechaIngreso.Value : DBNull.Value);
            command.Parameters.AddWithValue("@sueldo", sueldo.HasValue ? (object)sueldo.Value : DBNull.Value);
            command.Parameters.AddWithValue("@cargo", cargo ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@descuento", descuento.HasValue ? (object)descuento.Value : DBNull.Value);
            command.Parameters.AddWithValue("@deuda", deuda.HasValue ? (object)deuda.Value : DBNull.Value);
            command.Parameters.AddWithValue("@tieneUsuario", tieneUsuario ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@estado", estado ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@app", app ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id", id);

            command.ExecuteNonQuery();
        }




        /// <summary>
        /// Inserts an empleados row with the caller's id written explicitly instead of a generated
        /// one, so it keeps the same key as the row it was copied from.
        /// </summary>
        private static void InsertarRegistroEmpleado(MySqlConnection connection, int id, string nombre, string apellido, string cedula, string direccion, string telefono, string nombreContacto, string telContacto, string pass, string nombreUsuario, DateTime? fechaIngreso, double? sueldo, string cargo, double? descuento, double? deuda, string tieneUsuario, string estado, string app)
        {
            string insertQuery = @"INSERT INTO empleados (id, Nombre, Apellido, Cedula, Direccion, Telefono, NombreContacto, TelContacto, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado, app)
        VALUES (@id, @nombre, @apellido, @cedula, @direccion, @telefono, @nombreContacto, @telContacto, @pass, @nombreUsuario, @fechaIngreso, @sueldo, @cargo, @descuento, @deuda, @tieneUsuario, @estado, @app)";

            MySqlCommand command = new MySqlCommand(insertQuery, connection);
            command.Parameters.AddWithValue("@id", id);
            // Both null and "" are stored as NULL here, unlike the update helper, which keeps ""
            // as an empty string.
            command.Parameters.AddWithValue("@nombre", string.IsNullOrEmpty(nombre) ? (object)DBNull.Value : nombre);
            command.Parameters.AddWithValue("@apellido", string.IsNullOrEmpty(apellido) ? (object)DBNull.Value : apellido);
            command.Parameters.AddWithValue("@cedula", string.IsNullOrEmpty(cedula) ? (object)DBNull.Value : cedula);
            command.Parameters.AddWithValue("@direccion", string.IsNullOrEmpty(direccion) ? (object)DBNull.Value : direccion);
            command.Parameters.AddWithValue("@telefono", string.IsNullOrEmpty(telefono) ? (object)DBNull.Value : telefono);
            command.Parameters.AddWithValue("@nombreContacto", string.IsNullOrEmpty(nombreContacto) ? (object)DBNull.Value : nombreContacto);
            command.Parameters.AddWithValue("@telContacto", string.IsNullOrEmpty(telContacto) ? (object)DBNull.Value : telContacto);
            command.Parameters.AddWithValue("@pass", string.IsNullOrEmpty(pass) ? (object)DBNull.Value : pass);
            command.Parameters.AddWithValue("@nombreUsuario", string.IsNullOrEmpty(nombreUsuario) ? (object)DBNull.Value : nombreUsuario);
            // Dates and numbers have no empty form, so only a missing value becomes NULL.
            command.Parameters.AddWithValue("@fechaIngreso", fechaIngreso.HasValue ? (object)fechaIngreso.Value : DBNull.Value);
            command.Parameters.AddWithValue("@sueldo", sueldo.HasValue ? (object)sueldo.Value : DBNull.Value);
            command.Parameters.AddWithValue("@cargo", string.IsNullOrEmpty(cargo) ? (object)DBNull.Value : cargo);
            command.Parameters.AddWithValue("@descuento", descuento.HasValue ? (object)descuento.Value : DBNull.Value);
            command.Parameters.AddWithValue("@deuda", deuda.HasValue ? (object)deuda.Value : DBNull.Value);
            command.Parameters.AddWithValue("@tieneUsuario", string.IsNullOrEmpty(tieneUsuario) ? (object)DBNull.Value : tieneUsuario);
            command.Parameters.AddWithValue("@estado", string.IsNullOrEmpty(estado) ? (object)DBNull.Value : estado);
            command.Parameters.AddWithValue("@app", string.IsNullOrEmpty(app) ? (object)DBNull.Value : app);

            command.ExecuteNonQuery();
        }




        /// <summary>
        /// Counts the usuarios rows with this id on whichever connection is passed; in this file
        /// that is always the target connection. ExecuteScalar returns COUNT(*) as a 64-bit value,
        /// and Convert.ToInt32 turns it into an int before the result is tested as greater than
        /// zero.
        /// </summary>
        private static bool ExisteRegistro(MySqlConnection connection, int id)
        {
            string query = "SELECT COUNT(*) FROM usuarios WHERE id = @id";

            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@id", id);

            int count = Convert.ToInt32(command.ExecuteScalar());
            return count > 0;
        }



        /// <summary>
        /// Compares the row the reader is currently on against the given values and stops at the
        /// first mismatch, so the caller must already have called Read. The columns are taken in
        /// the same order as the INSERT column list. A NULL in any column makes the result false
        /// even when the matching argument is null, so rows with NULLs always count as different.
        /// </summary>
        private static bool SonIgualesEmpleados(MySqlDataReader reader, int id, string nombre, string apellido, string cedula, string direccion, string telefono, string nombreContacto, string telContacto, string pass, string nombreUsuario, DateTime? fechaIngreso, double? sueldo, string cargo, double? descuento, double? deuda, string tieneUsuario, string estado, string app)
        {
            // The id is checked first, so a reader positioned on a different employee returns
            // false before any other field is read.
            if (reader.IsDBNull(0) || reader.GetInt32(0) != id) return false;
            // string.Equals is ordinal and case-sensitive, so "Ana" and "ana" count as different
            // values.
            if (reader.IsDBNull(1) || !reader.GetString(1).Equals(nombre)) return false;
            if (reader.IsDBNull(2) || !reader.GetString(2).Equals(apellido)) return false;
            if (reader.IsDBNull(3) || !reader.GetString(3).Equals(cedula)) return false;
            if (reader.IsDBNull(4) || !reader.GetString(4).Equals(direccion)) return false;
            if (reader.IsDBNull(5) || !reader.GetString(5).Equals(telefono)) return false;
            if (reader.IsDBNull(6) || !reader.GetString(6).Equals(nombreContacto)) return false;
            if (reader.IsDBNull(7) || !reader.GetString(7).Equals(telContacto)) return false;
            if (reader.IsDBNull(8) || !reader.GetString(8).Equals(pass)) return false;
            if (reader.IsDBNull(9) || !reader.GetString(9).Equals(nombreUsuario)) return false;
            // For nullable arguments the column is compared only when the argument has a value.
            // For example, if sueldo is null and the column holds 1500, that field does not count
            // as a difference.
            if (reader.IsDBNull(10) || (fechaIngreso.HasValue && !reader.GetDateTime(10).Equals(fechaIngreso.Value))) return false;
            if (reader.IsDBNull(11) || (sueldo.HasValue && !reader.GetDouble(11).Equals(sueldo.Value))) return false;
            if (reader.IsDBNull(12) || !reader.GetString(12).Equals(cargo)) return false;
            if (reader.IsDBNull(13) || (descuento.HasValue && !reader.GetDouble(13).Equals(descuento.Value))) return false;
            if (reader.IsDBNull(14) || (deuda.HasValue && !reader.GetDouble(14).Equals(deuda.Value))) return false;
            if (reader.IsDBNull(15) || !reader.GetString(15).Equals(tieneUsuario)) return false;
            if (reader.IsDBNull(16) || !reader.GetString(16).Equals(estado)) return false;
            if (reader.IsDBNull(17) || !reader.GetString(17).Equals(app)) return false;

            return true;
        }


        /// <summary>
        /// Fetches the usuarios row for id on the given connection and compares fourteen columns,
        /// skipping column 0, against the arguments. It returns false when the row is not found.
        /// </summary>
        private static bool SonIguales(MySqlConnection connection, int id, string nombre, string cedula, string direccion, string telefono, string nomContacto, string telContacto, double? maxAcreditar, string tipoNCF, string estado, int? vendedor, string provincia, string region, string correo, int facturasPermitidas)
        {
            string selectQuery = "SELECT * FROM usuarios WHERE id = @id";

            MySqlCommand command = new MySqlCommand(selectQuery, connection);
            command.Parameters.AddWithValue("@id", id);

            // The reader is closed on both branches below, because callers go on to issue commands
            // on the same connection right after this returns.
            MySqlDataReader reader = command.ExecuteReader();

            if (reader.Read())
            {
                // Obtener los valores de la fila seleccionada
                string query_Nombre = reader.IsDBNull(1) ? null : reader.GetString(1);
                // These values are read with the same NULL handling as the callers use, so a NULL
                // on both sides compares as equal: null == null for strings and nullables, and 0
                // == 0 for facturas_permitidas.
                string query_Cedula = reader.IsDBNull(2) ? null : reader.GetString(2);
                string query_Direccion = reader.IsDBNull(3) ? null : reader.GetString(3);
                string query_Telefono = reader.IsDBNull(4) ? null : reader.GetString(4);
                string query_Nom_contacto = reader.IsDBNull(5) ? null : reader.GetString(5);
                string query_Tel_contacto = reader.IsDBNull(6) ? null : reader.GetString(6);
                double? query_max_acreditar = reader.IsDBNull(7) ? null : reader.GetDouble(7);
                string query_Tipo_NCF = reader.IsDBNull(8) ? null : reader.GetString(8);
                string query_Estado = reader.IsDBNull(9) ? null : reader.GetString(9);
                int? query_Vendedor = reader.IsDBNull(10) ? null : reader.GetInt32(10);
                string query_Provincia = reader.IsDBNull(11) ? null : reader.GetString(11);
                string query_Region = reader.IsDBNull(12) ? null : reader.GetString(12);
                string query_Correo = reader.IsDBNull(13) ? null : reader.GetString(13);
                int query_facturasPermitidas = reader.IsDBNull(14) ? 0 : reader.GetInt32(14);

                // The reader is closed before the comparison, so the connection is already free by
                // the time the method returns.
                reader.Close();

                // Comparar los valores de la fila seleccionada con los valores recibidos
                return (nombre == query_Nombre && cedula == query_Cedula
                    && direccion == query_Direccion && telefono == query_Telefono
                    && nomContacto == query_Nom_contacto && telContacto == query_Tel_contacto
                    && maxAcreditar == query_max_acreditar && tipoNCF == query_Tipo_NCF
                    && estado == query_Estado && vendedor == query_Vendedor
                    && provincia == query_Provincia && region == query_Region
                    && correo == query_Correo && facturasPermitidas == query_facturasPermitidas);
            }
            else
            {
                // When this branch is reached, a caller that has already seen the row in
                // ExisteRegistro treats the false result as a difference and goes on to
                // ActualizarRegistro.
                reader.Close();
                // No se encontró ninguna fila con el id especificado
                return false;
            }
        }

    }



}
