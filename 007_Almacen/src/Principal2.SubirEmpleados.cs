/*
 * Copies employee rows from the database behind ConexionDB.obtenerConexion() (the source) to the
 * one behind ConexionDB.obtenerConexionOnline() (the destination), and opens child forms inside
 * panelFondo. Both upload paths read source empleados rows. For each row, ExisteRegistroEmpleado
 * and SonIgualesEmpleado query the destination to decide whether to update, insert or skip it, and
 * the source's solicitudes_online rows are then marked or deleted. The button handlers create each
 * child form only once, hide the others through esconderVentanas and show it as a non-top-level
 * form. ActualizarRegistro and InsertarRegistro write usuarios rows on a connection the caller has
 * already opened.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public partial class Principal2 : Form
    {
        #region actualizar/subir clientes

        /// <summary>
        /// Overwrites every listed column of the usuarios row whose id matches. It issues a single
        /// UPDATE on the caller's connection, which must already be open. If no row has that id,
        /// nothing changes and no error is raised.
        /// </summary>
        static void ActualizarRegistro(MySqlConnection connection, int id, string nombre, string cedula, string direccion, string telefono, string nomContacto, string telContacto, double? maxAcreditar, string tipoNCF, string estado, int? vendedor, string provincia, string region, string correo, int facturasPermitidas)
        {

            string query = "UPDATE usuarios SET Nombre = @nombre, Cedula = @cedula, Direccion = @direccion, Telefono = @telefono, Nomb_de_Contacto = @nomContacto, Tel_del_Contacto = @telContacto, Maximo_Acreditar = @maxAcreditar, Tipo_de_NCF = @tipoNCF, Estado = @estado, vendedor = @vendedor, provincia = @provincia, region = @region, correo = @correo, facturasPermitidas = @facturasPermitidas WHERE id = @id";

            

            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                // Null and empty strings are both stored as NULL, never as an empty string. The
                // same rule applies to every text field below.
                command.Parameters.AddWithValue("@nombre", !string.IsNullOrEmpty(nombre) ? (object)nombre : DBNull.Value);
                command.Parameters.AddWithValue("@cedula", !string.IsNullOrEmpty(cedula) ? (object)cedula : DBNull.Value);
                command.Parameters.AddWithValue("@direccion", !string.IsNullOrEmpty(direccion) ? (object)direccion : DBNull.Value);
                command.Parameters.AddWithValue("@telefono", !string.IsNullOrEmpty(telefono) ? (object)telefono : DBNull.Value);
                command.Parameters.AddWithValue("@nomContacto", !string.IsNullOrEmpty(nomContacto) ? (object)nomContacto : DBNull.Value);
                command.Parameters.AddWithValue("@telContacto", !string.IsNullOrEmpty(telContacto) ? (object)telContacto : DBNull.Value);
                // A nullable with no value becomes NULL. For example, a maxAcreditar of null
                // stores NULL, while 0 stores 0.
                command.Parameters.AddWithValue("@maxAcreditar", maxAcreditar.HasValue ? (object)maxAcreditar.Value : DBNull.Value);
                command.Parameters.AddWithValue("@tipoNCF", !string.IsNullOrEmpty(tipoNCF) ? (object)tipoNCF : DBNull.Value);
                command.Parameters.AddWithValue("@estado", !string.IsNullOrEmpty(estado) ? (object)estado : DBNull.Value);
                command.Parameters.AddWithValue("@vendedor", vendedor.HasValue ? (object)vendedor.Value : DBNull.Value);
                command.Parameters.AddWithValue("@provincia", !string.IsNullOrEmpty(provincia) ? (object)provincia : DBNull.Value);
                command.Parameters.AddWithValue("@region", !string.IsNullOrEmpty(region) ? (object)region : DBNull.Value);
                command.Parameters.AddWithValue("@correo", !string.IsNullOrEmpty(correo) ? (object)correo : DBNull.Value);
                // facturasPermitidas and id are plain ints, so they are always sent as values and
                // never as NULL.
                command.Parameters.AddWithValue("@facturasPermitidas", facturasPermitidas);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds a usuarios row with an explicit id instead of letting the database choose one. If
        /// the id already exists, ExecuteNonQuery throws whatever key error the table's constraints
        /// raise. It uses the same null-and-empty-to-NULL mapping as ActualizarRegistro.
        /// </summary>
        static void InsertarRegistro(MySqlConnection connection, int id, string nombre, string cedula, string direccion, string telefono, string nomContacto, string telContacto, double? maxAcreditar, string tipoNCF, string estado, int? vendedor, string provincia, string region, string correo, int facturasPermitidas)
        {

            string query = "INSERT INTO usuarios (id, Nombre, Cedula, Direccion, Telefono, Nomb_de_Contacto, Tel_del_Contacto, Maximo_Acreditar, Tipo_de_NCF, Estado, vendedor, provincia, region, correo, facturasPermitidas) " +
                "VALUES (@id, @nombre, @cedula, @direccion, @telefono, @nomContacto, @telContacto, @maxAcreditar, @tipoNCF, @estado, @vendedor, @provincia, @region, @correo, @facturasPermitidas)";

            

            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@id", id);
                command.Parameters.AddWithValue("@nombre", !string.IsNullOrEmpty(nombre) ? (object)nombre : DBNull.Value);
                command.Parameters.AddWithValue("@cedula", !string.IsNullOrEmpty(cedula) ? (object)cedula : DBNull.Value);
                command.Parameters.AddWithValue("@direccion", !string.IsNullOrEmpty(direccion) ? (object)direccion : DBNull.Value);
                command.Parameters.AddWithValue("@telefono", !string.IsNullOrEmpty(telefono) ? (object)telefono : DBNull.Value);
                command.Parameters.AddWithValue("@nomContacto", !string.IsNullOrEmpty(nomContacto) ? (object)nomContacto : DBNull.Value);
                command.Parameters.AddWithValue("@telContacto", !string.IsNullOrEmpty(telContacto) ? (object)telContacto : DBNull.Value);
                command.Parameters.AddWithValue("@maxAcreditar", maxAcreditar.HasValue ? (object)maxAcreditar.Value : DBNull.Value);
                command.Parameters.AddWithValue("@tipoNCF", !string.IsNullOrEmpty(tipoNCF) ? (object)tipoNCF : DBNull.Value);
                command.Parameters.AddWithValue("@estado", !string.IsNullOrEmpty(estado) ? (object)estado : DBNull.Value);
                command.Parameters.AddWithValue("@vendedor", vendedor.HasValue ? (object)vendedor.Value : DBNull.Value);
                command.Parameters.AddWithValue("@provincia", !string.IsNullOrEmpty(provincia) ? (object)provincia : DBNull.Value);
                command.Parameters.AddWithValue("@region", !string.IsNullOrEmpty(region) ? (object)region : DBNull.Value);
                command.Parameters.AddWithValue("@correo", !string.IsNullOrEmpty(correo) ? (object)correo : DBNull.Value);
                command.Parameters.AddWithValue("@facturasPermitidas", facturasPermitidas);
                command.ExecuteNonQuery();
            }
        }

        #endregion

        /// <summary>
        /// Reuses a single frmListaClientes instance across clicks, so its state persists between
        /// openings.
        /// </summary>
        private void btnListaClientes_Click(object sender, EventArgs e)
        {
            if (mifrmListaClientes == null)
            {
                mifrmListaClientes = new frmListaClientes();
            }
            
            // Other child forms are hidden first so that only this one is visible in panelFondo.
            esconderVentanas();
            // TopLevel must be false before Parent is set, because WinForms does not allow a
            // top-level form to be placed inside another control.
            mifrmListaClientes.TopLevel = false;
            mifrmListaClientes.Parent = panelFondo;
            mifrmListaClientes.Show();
        }

        /// <summary>
        /// Opens the CrearEmpleado child form and passes it the date picker's minimum date as text
        /// through setFecha, formatted by the current culture's DateTime.ToString().
        /// </summary>
        private void barButtonItemCrearEmpleado_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            
            if (MiCrearEmpleado == null)
            {
                MiCrearEmpleado = new CrearEmpleado();
            }
            
           
            MiCrearEmpleado.TopLevel = false;
            MiCrearEmpleado.Parent = panelFondo;
            MiCrearEmpleado.setFecha(dateTimePicker1.MinDate.ToString());
            MiCrearEmpleado.Show();
        }

        /// <summary>
        /// Lets the user pick an employee in the modal BuscarEmpleado dialog, then fills
        /// ActualizarEmpleado from the selected grid row. Nothing is shown if the dialog ends with
        /// anything other than OK.
        /// </summary>
        private void barButtonItemActualizarEmpleado_Click(object sender, EventArgs e)
        {
            if (miActualizarEmpleado == null)
            {
                miActualizarEmpleado = new ActualizarEmpleado();
            }
            esconderVentanas();
            
            
            if (MIBuscarEmpleado == null)
            {
                MIBuscarEmpleado = new BuscarEmpleado();
            }
            
            // ShowDialog blocks until BuscarEmpleado closes. Its CurrentRow is read afterwards, so
            // that dialog instance must stay alive, which it does because it is kept in a field.
            if (MIBuscarEmpleado.ShowDialog() == DialogResult.OK)
            {
                esconderVentanas();
                miActualizarEmpleado.cargar();
                miActualizarEmpleado.TopLevel = false;
                miActualizarEmpleado.Parent = panelFondo;
                // The grid's first cell is prefixed with "E-". For example, a value of 7 becomes
                // "E-7" in the ID combo box.
                miActualizarEmpleado.comboBoxID.Text = "E-" + MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[0].Value.ToString();
                miActualizarEmpleado.textBoxNombre.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[1].Value.ToString();
                miActualizarEmpleado.textBoxApellido.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[2].Value.ToString();
                miActualizarEmpleado.maskedTextBoxCedula.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[3].Value.ToString();
                miActualizarEmpleado.textBoxDIreccion.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[4].Value.ToString();
                miActualizarEmpleado.maskedTextBoxTel.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[5].Value.ToString();
                miActualizarEmpleado.textBoxNombreContacto.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[6].Value.ToString();
                miActualizarEmpleado.maskedTextBoxTelContacto.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[7].Value.ToString();
                // Both password boxes receive cell 8, so they start out matching. Cell 9 is not
                // copied anywhere.
                miActualizarEmpleado.textBoxCorfirmarContrasena.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[8].Value.ToString();
                miActualizarEmpleado.textBoxPassword.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[8].Value.ToString();
                miActualizarEmpleado.textBoxFechIngreso.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[10].Value.ToString();

                // Only the exact string "Y" in the column named "app" checks the box. Any other
                // value, including an empty cell, leaves it unchecked.
                miActualizarEmpleado.App.Checked = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells["app"].Value.ToString() == "Y";
                // The salary text goes through FuncionesPropias.PonerComaTextBox before it is
                // shown.
                miActualizarEmpleado.textBoxSueldo.Text = FuncionesPropias.PonerComaTextBox(MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[11].Value.ToString());
                miActualizarEmpleado.textBoxCargo.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[12].Value.ToString();
                miActualizarEmpleado.comboBoxEstado.Text = MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[16].Value.ToString();
               
                // When cell 15 is exactly "N", both password boxes are cleared and locked and
                // checkBoxTipoUsuario is checked. Any other value unlocks them and keeps the
                // copied password.
                if (MIBuscarEmpleado.dataGridViewArticulos.CurrentRow.Cells[15].Value.ToString() == "N")
                {
                    miActualizarEmpleado.textBoxPassword.ReadOnly = true;
                    miActualizarEmpleado.textBoxCorfirmarContrasena.ReadOnly = true;
                    miActualizarEmpleado.textBoxPassword.Text = "";
                    miActualizarEmpleado.textBoxCorfirmarContrasena.Text = "";
                    miActualizarEmpleado.checkBoxTipoUsuario.Checked = true;
                }
                else
                {
                    miActualizarEmpleado.textBoxPassword.ReadOnly = false;
                    miActualizarEmpleado.textBoxCorfirmarContrasena.ReadOnly = false;
                    miActualizarEmpleado.checkBoxTipoUsuario.Checked = false;
                }
                miActualizarEmpleado.Show();
            }
        }

        /// <summary>
        /// Uploads the single source empleados row with the given id, then sets the
        /// solicitudes_online row idregistro to estado 'actualizado'. Any exception, including one
        /// from the final status update, is reported in a message box and not rethrown. Writes
        /// already done on the destination stay in place, because no transaction wraps them.
        /// </summary>
        public void subirEmpleadoIdividual(string idEmp,string idregistro)
        {
            try
            {
                using (var connection = new MySqlConnection(ConexionDB.obtenerConexionOnline()))
                {
                    using (var connection2 = new MySqlConnection(ConexionDB.obtenerConexion()))
                    {


                        // connection is the destination, where rows are checked and written.
                        // connection2 is the source, where rows are read. Both must be open before
                        // the reader starts.
                        connection.Open();
                        connection2.Open();

                        // Obtén el registro de la tabla "empleados"
                        string selectQuery = "SELECT * FROM empleados where id = @idEmp";
                        MySqlCommand selectCommand = new MySqlCommand(selectQuery, connection2);
                        selectCommand.Parameters.AddWithValue("@idEmp", idEmp);
                        // The reader stays open on connection2 for the whole loop, so the
                        // destination queries inside it run on connection, a different connection.
                        MySqlDataReader reader = selectCommand.ExecuteReader();

                        
                            // Itera a través de los registros y verifica si existen en la tabla "empleados" de la base de datos destino
                            while (reader.Read())
                            {



                                
                                // Columns are read by position, so this depends on the source
                                // empleados table's SELECT * column order (0 = id up to 17 = app).
                                // A NULL id becomes 0.
                                int id = reader.IsDBNull(0) ? 0 : reader.GetInt32(0);
                                string Nombre = reader.IsDBNull(1) ? null : reader.GetString(1); ;
                                string Apellido = reader.IsDBNull(2) ? null : reader.GetString(2); ;
                                string Cedula = reader.IsDBNull(3) ? null : reader.GetString(3); ;
                                string Direccion = reader.IsDBNull(4) ? null : reader.GetString(4);
                                string Telefono = reader.IsDBNull(5) ? null : reader.GetString(5);
                                string NombreContacto = reader.IsDBNull(6) ? null : reader.GetString(6);
                                string TelContacto = reader.IsDBNull(7) ? null : reader.GetString(7);
                                string pass = reader.IsDBNull(8) ? null : reader.GetString(8); ;
                                string NombreUsuario = reader.IsDBNull(9) ? null : reader.GetString(9); ;
                                // Nullable columns map to C# nulls, and these values are passed to
                                // the destination helpers unchanged.
                                DateTime? FechaIngreso = !reader.IsDBNull(10) ? (DateTime?)reader.GetDateTime(10) : null;
                                double? Sueldo = !reader.IsDBNull(11) ? (double?)reader.GetDouble(11) : null;
                                string Cargo = reader.IsDBNull(12) ? null : reader.GetString(12); ;
                                double? Descuento = !reader.IsDBNull(13) ? (double?)reader.GetDouble(13) : null;
                                double? Deuda = !reader.IsDBNull(14) ? (double?)reader.GetDouble(14) : null;
                                string TieneUsuario = reader.IsDBNull(15) ? null : reader.GetString(15);
                                string Estado = reader.IsDBNull(16) ? null : reader.GetString(16);
                                string app = reader.IsDBNull(17) ? null : reader.GetString(17);



                                // Verifica si el registro existe en la tabla "empleados" de la base de datos destino
                                if (ExisteRegistroEmpleado(connection, id))
                                {
                                    // Verifica si los registros son iguales antes de actualizar
                                    if (!SonIgualesEmpleado(connection, id, Nombre, Apellido, Cedula, Direccion, Telefono, NombreContacto, TelContacto, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado, app))
                                    {

                                        // Realiza la actualización en la base de datos destino
                                        ActualizarRegistroEmpleado(connection, id, Nombre, Apellido, Cedula, Direccion, Telefono, NombreContacto, TelContacto, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado, app);
                                        // Rows that already exist and compare equal are skipped
                                        // silently. Only updates and inserts are logged to the
                                        // console.
                                        Console.WriteLine($"Registro actualizado: ID={id}");
                                    }
                                }
                                else
                                {
                                    // Realiza la inserción en la base de datos destino
                                    InsertarRegistroEmpleado(connection, id, Nombre, Apellido, Cedula, Direccion, Telefono, NombreContacto, TelContacto, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado, app);

                                    Console.WriteLine($"Registro insertado: ID={id}");

                                }
                            }

                        // The status update uses a new source connection because connection2 still
                        // has the open reader, and a MySQL connection cannot run another command
                        // while a reader is active on it.
                        MySqlCommand command = new MySqlCommand();
                        MySqlConnection conDest = new MySqlConnection(ConexionDB.obtenerConexion());
                        // The status changes only after the row has been written. If the upload
                        // throws, the request keeps its previous estado.
                        command.CommandText = "update solicitudes_online set estado = 'actualizado' where idsolicitudes_online = @idregistro";
                        command.Parameters.AddWithValue("@idregistro", idregistro);
                        command.CommandType = CommandType.Text;
                        command.Connection = conDest;
                        conDest.Open();
                        command.ExecuteNonQuery();
                        conDest.Close();
                    }

                }
            }
            catch (Exception ex)
            {
               
                // Uses the exception's own message, unlike the bulk upload, which always shows a
                // fixed connectivity text.
                MessageBox.Show("No se pudo subir el empleado: " + ex.Message, "Error de servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Synchronises every source empleados row to the destination. It inserts ids missing there
        /// and updates rows that differ, then deletes all source solicitudes_online rows of tipo
        /// 'empleado'. Destination rows with ids that are not in the source are left untouched.
        /// </summary>
        private void btnSubirEmpleado_Click(object sender, EventArgs e)
        {
            
            try
            {

                using (var connection = new MySqlConnection(ConexionDB.obtenerConexionOnline()))
                {
                    using (var connection2 = new MySqlConnection(ConexionDB.obtenerConexion()))
                    {


                        connection.Open();
                        connection2.Open();
                        // Obtén los registros de la tabla "empleados"
                        string selectQuery = "SELECT * FROM empleados";
                        MySqlCommand selectCommand = new MySqlCommand(selectQuery, connection2);
                        // Without a WHERE clause, every employee row is read, and each one
                        // triggers at least one round trip to the destination.
                        MySqlDataReader reader = selectCommand.ExecuteReader();

                        // Itera a través de los registros y verifica si existen en la tabla "empleados" de la base de datos destino
                        while (reader.Read())
                        {
                            // Uses the same positional column mapping as subirEmpleadoIdividual,
                            // so both methods must change together if the table layout changes.
                            int id = reader.IsDBNull(0) ? 0 : reader.GetInt32(0);
                            string Nombre = reader.IsDBNull(1) ? null : reader.GetString(1); ;
                            string Apellido = reader.IsDBNull(2) ? null : reader.GetString(2); ;
                            string Cedula = reader.IsDBNull(3) ? null : reader.GetString(3); ;
                            string Direccion = reader.IsDBNull(4) ? null : reader.GetString(4);
                            string Telefono = reader.IsDBNull(5) ? null : reader.GetString(5);
                            string NombreContacto = reader.IsDBNull(6) ? null : reader.GetString(6);
                            string TelContacto = reader.IsDBNull(7) ? null : reader.GetString(7);
                            string pass = reader.IsDBNull(8) ? null : reader.GetString(8); ;
                            string NombreUsuario = reader.IsDBNull(9) ? null : reader.GetString(9); ;
                            DateTime? FechaIngreso = !reader.IsDBNull(10) ? (DateTime?)reader.GetDateTime(10) : null;
                            double? Sueldo = !reader.IsDBNull(11) ? (double?)reader.GetDouble(11) : null;
                            string Cargo = reader.IsDBNull(12) ? null : reader.GetString(12); ;
                            double? Descuento = !reader.IsDBNull(13) ? (double?)reader.GetDouble(13) : null;
                            double? Deuda = !reader.IsDBNull(14) ? (double?)reader.GetDouble(14) : null;
                            string TieneUsuario = reader.IsDBNull(15) ? null : reader.GetString(15);
                            string Estado = reader.IsDBNull(16) ? null : reader.GetString(16);
                            string app = reader.IsDBNull(17) ? null : reader.GetString(17);



                            // Verifica si el registro existe en la tabla "empleados" de la base de datos destino
                            if (ExisteRegistroEmpleado(connection, id))
                            {
                                // Verifica si los registros son iguales antes de actualizar
                                if (!SonIgualesEmpleado(connection, id, Nombre, Apellido, Cedula, Direccion, Telefono, NombreContacto, TelContacto, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado, app))
                                {

                                    // Realiza la actualización en la base de datos destino
                                    ActualizarRegistroEmpleado(connection, id, Nombre, Apellido, Cedula, Direccion, Telefono, NombreContacto, TelContacto, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado, app);
                                    Console.WriteLine($"Registro actualizado: ID={id}");
                                }
                            }
                            else
                            {
                                // Realiza la inserción en la base de datos destino
                                InsertarRegistroEmpleado(connection, id, Nombre, Apellido, Cedula, Direccion, Telefono, NombreContacto, TelContacto, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado, app);

                                Console.WriteLine($"Registro insertado: ID={id}");

                            }
                        }


                        #region borrarRegistrosOnline
                        // Requests are deleted only after the loop finishes. If any row fails, the
                        // catch runs first and the requests remain.
                        MySqlConnection conDest = new MySqlConnection(ConexionDB.obtenerConexion());
                        // The deletion removes every employee request, not just those tied to rows
                        // that changed, because a full sync covers all of them.
                        MySqlCommand comando = new MySqlCommand(" DELETE FROM solicitudes_online WHERE  tipo = 'empleado' ", conDest);
                    conDest.Open();
                    comando.ExecuteNonQuery();
                    conDest.Close();
                    #endregion

                    // Shown once after the whole sync, whether zero or many rows were written.
                    MessageBox.Show("Empleado Actualizados");
                    }
                }
            }
            catch (Exception ex)
            {
              
                // Every exception lands here, including SQL errors unrelated to connectivity, and
                // the user always sees the same internet-connection message.
                MessageBox.Show("Estas intentando acceder a los empleados online y para eso necesita \n estar conectado a internet, confirme su conexion e intentelo de nuevo. 'Gracias'", "Error de servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns true when at least one destination empleados row has this id. COUNT(*) makes
        /// duplicate ids count as existing as well.
        /// </summary>
        private static bool ExisteRegistroEmpleado(MySqlConnection connection, int id)
        {
            string query = "SELECT COUNT(*) FROM empleados WHERE id = @id";
            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@id", id);
                int count = Convert.ToInt32(command.ExecuteScalar());
                return count > 0;
            }
        }

        /// <summary>
        /// Returns true only when a destination row with this id matches every column exactly. A
        /// false result makes the callers run ActualizarRegistroEmpleado.
        /// </summary>
        private static bool SonIgualesEmpleado(MySqlConnection connection, int id, string nombre, string apellido, string cedula, string direccion, string telefono, string nombreContacto, string telContacto, string pass, string nombreUsuario, DateTime? fechaIngreso, double? sueldo, string cargo, double? descuento, double? deuda, string tieneUsuario, string estado, string app)
        {
            // In SQL, a comparison with NULL is never true. So if any compared column is NULL, the
            // count is 0, the row is treated as different and is rewritten on every sync. String
            // equality follows each column's collation, and doubles must match exactly.
            string query = "SELECT COUNT(*) FROM empleados WHERE id = @id AND Nombre = @nombre AND Apellido = @apellido AND Cedula = @cedula AND Direccion = @direccion AND Telefono = @telefono AND NombreContacto = @nombreContacto AND TelContacto = @telContacto AND pass = @pass AND NombreUsuario = @nombreUsuario AND FechaIngreso = @fechaIngreso AND Sueldo = @sueldo AND Cargo = @cargo AND Descuento = @descuento AND Deuda = @deuda AND TieneUsuario = @tieneUsuario AND Estado = @estado AND app = @app";
            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@id", id);
                command.Parameters.AddWithValue("@nombre", nombre);
                command.Parameters.AddWithValue("@apellido", apellido);
                command.Parameters.AddWithValue("@cedula", cedula);
                command.Parameters.AddWithValue("@direccion", direccion);
                command.Parameters.AddWithValue("@telefono", telefono);
                command.Parameters.AddWithValue("@nombreContacto", nombreContacto);
                command.Parameters.AddWithValue("@telContacto", telContacto);
                command.Parameters.AddWithValue("@pass", pass);
                command.Parameters.AddWithValue("@nombreUsuario", nombreUsuario);
                // The nullable values are passed as-is, without the DBNull mapping that
                // ActualizarRegistro uses.
                command.Parameters.AddWithValue("@fechaIngreso", fechaIngreso);
                command.Parameters.AddWithValue("@sueldo", sueldo);
                command.Parameters.AddWithValue("@cargo", cargo);
                command.Parameters.AddWithValue("@descuento", descuento);
                command.Parameters.AddWithValue("@deuda", deuda);
                command.Parameters.AddWithValue("@tieneUsuario", tieneUsuario);
                command.Parameters.AddWithValue("@estado", estado);
                command.Parameters.AddWithValue("@app", app);

                // ExecuteScalar returns the count as a 64-bit value, so Convert.ToInt32 narrows
                // it. A count of 0 means that at least one field differs.
                int count = Convert.ToInt32(command.ExecuteScalar());
                return count > 0;
            }
        }
        /// <summary>
        /// Follows the same pattern as the other child forms: it creates AgregarProvedor once,
        /// hides the other windows and shows it inside panelFondo.
        /// </summary>
        private void barButtonItemAgregarProveder_Click(object sender, EventArgs e)
        {
            if (MIAgregarProvedor == null)
            {
                MIAgregarProvedor = new AgregarProvedor();
            }
            esconderVentanas();
            
                MIAgregarProvedor.TopLevel = false;
                MIAgregarProvedor.Parent = panelFondo;
                MIAgregarProvedor.Show();
            
        }
    }
}
