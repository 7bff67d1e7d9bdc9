/*
 * Copies payment rows (abonos) from the local MySQL database to the online one, either a single
 * row on request or the whole table. It also makes a local SQL dump and shows tray balloons that
 * open embedded child forms. Both upload paths read local rows on one connection and, for each
 * row, call ExisteAbono on the online connection, then SonAbonosIguales, then ActualizarAbono or
 * InsertarAbono, so an online row is written only when it is missing or differs in a compared
 * column. The single-row path then marks its request row in the local solicitudes_online table.
 * The notification methods share notifyIcon1 and swap its click handler, so a click opens the form
 * that matches the last balloon shown.
 */
using Microsoft.VisualBasic.ApplicationServices;
using MySqlConnector;
using Org.BouncyCastle.Asn1.Ocsp;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Principal2 : Form
    {

        #region Abonos Online
        /// <summary>
        /// Syncs the local abono whose idabonos equals id, then marks local solicitudes_online row
        /// idregistro as 'actualizado'. The mark runs after the loop regardless of what the loop
        /// found, so it is written even when no local abono matches id.
        /// </summary>
        private void subirAbonoIndividual(string id, string idregistro)
        {
            // Two connections are needed because the local reader stays open for the whole loop,
            // and a MySqlConnection runs no other command while it has an open reader. Every
            // online lookup and write therefore goes through connectionOnline.
            using (MySqlConnection connectionOnline = new MySqlConnection(ConexionDB.obtenerConexionOnline()))

            using (MySqlConnection connectionLocal = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                connectionOnline.Open();
                connectionLocal.Open();

                string query = "SELECT * FROM abonos where idabonos = @id";
                MySqlCommand cmd = new MySqlCommand(query, connectionLocal);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {

                    // Columns are read by position, so this relies on SELECT * returning idabonos
                    // first and the other eight columns in this order. Each nullable column turns
                    // SQL NULL into a C# null instead of letting the Get call throw.
                    int IDAbono = reader.GetInt32(0);
                    DateTime? v_fecha = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1);
                    int? v_IDUsuario = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                    double? v_TotalBalanceAnt = reader.IsDBNull(3) ? (double?)null : reader.GetDouble(3);
                    double? v_TotalAbonadoAhora = reader.IsDBNull(4) ? (double?)null : reader.GetDouble(4);
                    double? v_TotalBalanceActual = reader.IsDBNull(5) ? (double?)null : reader.GetDouble(5);
                    string v_Estado = reader.IsDBNull(6) ? null : reader.GetString(6);
                    int? v_vendedor = reader.IsDBNull(7) ? (int?)null : reader.GetInt32(7);
                    int? v_id_pago_online = reader.IsDBNull(8) ? (int?)null : reader.GetInt32(8);

                    // There are three outcomes: a row missing online is inserted with the same id;
                    // a row that is present and equal in the compared columns gets no write; a row
                    // that is present and different gets a full update, including id_pago_online.
                    if (ExisteAbono(connectionOnline, IDAbono))
                    {
                        // id_pago_online is not passed to the comparison, so an online row that
                        // differs only in that column counts as equal and is left as it is.
                        if (!SonAbonosIguales(connectionOnline, IDAbono, v_fecha, v_IDUsuario, v_TotalBalanceAnt, v_TotalAbonadoAhora, v_TotalBalanceActual, v_Estado, v_vendedor))
                        {
                            ActualizarAbono(connectionOnline, IDAbono, v_fecha, v_IDUsuario, v_TotalBalanceAnt, v_TotalAbonadoAhora, v_TotalBalanceActual, v_Estado, v_vendedor, v_id_pago_online);
                            Console.WriteLine("Abono actualizado: idAbono=" + IDAbono);

                        }

                    }
                    else
                    {
                        InsertarAbono(connectionOnline, new int?(IDAbono), v_fecha, v_IDUsuario, v_TotalBalanceAnt, v_TotalAbonadoAhora, v_TotalBalanceActual, v_Estado, v_vendedor, v_id_pago_online);
                        Console.WriteLine("Abono insertado: idAbono=" + IDAbono);

                    }
                }

                reader.Close();


                // The request flag is written through a fresh local connection rather than
                // connectionLocal, which is opened for this one statement and closed right after.
                MySqlCommand cmd2 = new MySqlCommand();
                MySqlConnection cn2 = new MySqlConnection(ConexionDB.obtenerConexion());
                cmd2.CommandText = "update solicitudes_online set estado = 'actualizado' where idsolicitudes_online = @idregistro";
                cmd2.Parameters.AddWithValue("@idregistro", idregistro);
                cmd2.CommandType = CommandType.Text;
                cmd2.Connection = cn2;
                cn2.Open();
                cmd2.ExecuteNonQuery();
                cn2.Close();

            }

        }

        /// <summary>
        /// Runs the same per-row sync as subirAbonoIndividual over every local abono, highest
        /// idabonos first, and touches no request row. Each existing row costs one COUNT query plus
        /// one comparison SELECT on the online server. For example, 500 local rows that already
        /// match online make 1,000 online queries and no writes.
        /// </summary>
        private void subirAbonos()
        {
            using (MySqlConnection connectionOnline = new MySqlConnection(ConexionDB.obtenerConexionOnline()))

            using (MySqlConnection connectionLocal = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                connectionOnline.Open();
                connectionLocal.Open();

                string query = "SELECT * FROM abonos ORDER BY idabonos DESC";
                MySqlCommand cmd = new MySqlCommand(query, connectionLocal);
                MySqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Same positional read as in subirAbonoIndividual; keep both in step if the
                    // column order of abonos changes.
                    int IDAbono = reader.GetInt32(0);
                    DateTime? v_fecha = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1);
                    int? v_IDUsuario = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                    double? v_TotalBalanceAnt = reader.IsDBNull(3) ? (double?)null : reader.GetDouble(3);
                    double? v_TotalAbonadoAhora = reader.IsDBNull(4) ? (double?)null : reader.GetDouble(4);
                    double? v_TotalBalanceActual = reader.IsDBNull(5) ? (double?)null : reader.GetDouble(5);
                    string v_Estado = reader.IsDBNull(6) ? null : reader.GetString(6);
                    int? v_vendedor = reader.IsDBNull(7) ? (int?)null : reader.GetInt32(7);
                    int? v_id_pago_online = reader.IsDBNull(8) ? (int?)null : reader.GetInt32(8);

                    if (ExisteAbono(connectionOnline, IDAbono))
                    {
                        if (!SonAbonosIguales(connectionOnline, IDAbono, v_fecha, v_IDUsuario, v_TotalBalanceAnt, v_TotalAbonadoAhora, v_TotalBalanceActual, v_Estado, v_vendedor))
                        {
                            ActualizarAbono(connectionOnline, IDAbono, v_fecha, v_IDUsuario, v_TotalBalanceAnt, v_TotalAbonadoAhora, v_TotalBalanceActual, v_Estado, v_vendedor, v_id_pago_online);
                            Console.WriteLine("Abono actualizado: idAbono=" + IDAbono);

                        }

                    }
                    else
                    {
                        InsertarAbono(connectionOnline, new int?(IDAbono), v_fecha, v_IDUsuario, v_TotalBalanceAnt, v_TotalAbonadoAhora, v_TotalBalanceActual, v_Estado, v_vendedor, v_id_pago_online);
                        Console.WriteLine("Abono insertado: idAbono=" + IDAbono);

                    }
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Inserts one abonos row with an explicit idabonos, so the online copy keeps the local key
        /// instead of taking one generated by the server. Each nullable argument without a value is
        /// sent as DBNull.Value so that its column gets SQL NULL.
        /// </summary>
        public static void InsertarAbono(MySqlConnection connection, int? IDAbonos, DateTime? fecha, int? IDUsuario, double? TotalBalanceAnt,
                                double? TotalAbonadoAhora, double? TotalBalanceActual, string Estado,
                                int? vendedor, int? id_pago_online)
        {
            string query = @"INSERT INTO abonos (idabonos, fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, Estado, vendedor, id_pago_online)
                           VALUES (@IDAbonos, @fecha, @IDUsuario, @TotalBalanceAnt, @TotalAbonadoAhora, @TotalBalanceActual, @Estado, @vendedor, @id_pago_online)";

            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@IDAbonos", IDAbonos.HasValue ? (object)IDAbonos.Value : DBNull.Value);
            command.Parameters.AddWithValue("@fecha", fecha.HasValue ? (object)fecha.Value : DBNull.Value);
            command.Parameters.AddWithValue("@IDUsuario", IDUsuario.HasValue ? (object)IDUsuario.Value : DBNull.Value);
            command.Parameters.AddWithValue("@TotalBalanceAnt", TotalBalanceAnt.HasValue ? (object)TotalBalanceAnt.Value : DBNull.Value);
            command.Parameters.AddWithValue("@TotalAbonadoAhora", TotalAbonadoAhora.HasValue ? (object)TotalAbonadoAhora.Value : DBNull.Value);
            command.Parameters.AddWithValue("@TotalBalanceActual", TotalBalanceActual.HasValue ? (object)TotalBalanceActual.Value : DBNull.Value);
            command.Parameters.AddWithValue("@Estado", Estado);
            command.Parameters.AddWithValue("@vendedor", vendedor.HasValue ? (object)vendedor.Value : DBNull.Value);
            command.Parameters.AddWithValue("@id_pago_online", id_pago_online.HasValue ? (object)id_pago_online.Value : DBNull.Value);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Overwrites every non-key column of the online row whose idabonos equals idAbono,
        /// whatever its current values are. If no row matches, the UPDATE affects zero rows and
        /// raises no error.
        /// </summary>
        public static void ActualizarAbono(MySqlConnection connection, int idAbono, DateTime? fechaAbono,
                                   int? idUsuario, double? totalBalanceAnterior, double? totalAbonadoAhora,
                                   double? totalBalanceActual, string estado, int? vendedor, int? idPagoOnline)
        {
            string query = @"UPDATE abonos SET fecha = @fechaAbono, IDUsuraio = @idUsuario, TotalBalanceAnt = @totalBalanceAnterior, 
        TotalAbonadoAhora = @totalAbonadoAhora, TotalBalanceActual = @totalBalanceActual, Estado = @estado, vendedor = @vendedor, 
        id_pago_online = @idPagoOnline
        WHERE idabonos = @idAbono";

            MySqlCommand command = new MySqlCommand(query, connection);

            // Comprobar si cada parámetro es nulo y asignar DBNull.Value en ese caso
            command.Parameters.AddWithValue("@fechaAbono", fechaAbono.HasValue ? (object)fechaAbono.Value : DBNull.Value);
            command.Parameters.AddWithValue("@idUsuario", idUsuario.HasValue ? (object)idUsuario.Value : DBNull.Value);
            command.Parameters.AddWithValue("@totalBalanceAnterior", totalBalanceAnterior.HasValue ? (object)totalBalanceAnterior.Value : DBNull.Value);
            command.Parameters.AddWithValue("@totalAbonadoAhora", totalAbonadoAhora.HasValue ? (object)totalAbonadoAhora.Value : DBNull.Value);
            command.Parameters.AddWithValue("@totalBalanceActual", totalBalanceActual.HasValue ? (object)totalBalanceActual.Value : DBNull.Value);
            command.Parameters.AddWithValue("@estado", estado);
            command.Parameters.AddWithValue("@vendedor", vendedor.HasValue ? (object)vendedor.Value : DBNull.Value);
            command.Parameters.AddWithValue("@idPagoOnline", idPagoOnline.HasValue ? (object)idPagoOnline.Value : DBNull.Value);
            command.Parameters.AddWithValue("@idAbono", idAbono);


            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the online row for idAbono and compares seven columns with the given values using
        /// lifted nullable ==, so null equals null but null differs from any value. For example, a
        /// local TotalBalanceAnt of null against an online 0.0 counts as a difference. Doubles must
        /// match exactly, and DateTime equality compares ticks and ignores Kind.
        /// </summary>
        public static bool SonAbonosIguales(MySqlConnection connection, int idAbono, DateTime? fechaAbono,
                                    int? idUsuario, double? totalBalanceAnt, double? totalAbonadoAhora,
                                    double? totalBalanceActual, string estado, int? vendedor)
        {
            string query = @"
        SELECT 
            fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, Estado, vendedor
        FROM abonos 
        WHERE idabonos = @idAbono";

            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@idAbono", idAbono);

            using (MySqlDataReader reader = command.ExecuteReader())
            {
                // Returning false when no row is found makes callers treat a missing row as
                // changed; both callers reach this only after ExisteAbono has found the row.
                if (reader.Read())
                {
                    DateTime? dbFechaAbono = reader.IsDBNull(0) ? (DateTime?)null : reader.GetDateTime(0);
                    int? dbIDUsuario = reader.IsDBNull(1) ? (int?)null : reader.GetInt32(1);
                    double? dbTotalBalanceAnt = reader.IsDBNull(2) ? (double?)null : reader.GetDouble(2);
                    double? dbTotalAbonadoAhora = reader.IsDBNull(3) ? (double?)null : reader.GetDouble(3);
                    double? dbTotalBalanceActual = reader.IsDBNull(4) ? (double?)null : reader.GetDouble(4);
                    string dbEstado = reader.IsDBNull(5) ? null : reader.GetString(5);
                    int? dbVendedor = reader.IsDBNull(6) ? (int?)null : reader.GetInt32(6);

                    return fechaAbono == dbFechaAbono &&
                           idUsuario == dbIDUsuario &&
                           totalBalanceAnt == dbTotalBalanceAnt &&
                           totalAbonadoAhora == dbTotalAbonadoAhora &&
                           totalBalanceActual == dbTotalBalanceActual &&
                           estado == dbEstado &&
                           vendedor == dbVendedor;
                }
                else
                {
                    // No se encontró el abono en la tabla
                    return false;
                }
            }
        }

        /// <summary>
        /// COUNT(*) comes back as a 64-bit value that Convert.ToInt32 narrows to int; any count
        /// above zero means the id is present.
        /// </summary>
        public static bool ExisteAbono(MySqlConnection connection, int idAbono)
        {
            string query = "SELECT COUNT(*) FROM abonos WHERE idabonos = @idAbono";
            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@idAbono", idAbono);

            int count = Convert.ToInt32(command.ExecuteScalar());

            return count > 0;

        }
        #endregion




        #region BackUps

        /// <summary>
        /// Dumps the database named in the local connection string to backUptablas.sql, a path
        /// relative to the process's current directory. MySqlBackup works through cmd, so
        /// cmd.Connection must be set and opened before ExportToFile.
        /// </summary>
        private void backUpTablas()
        {
            using (MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion()))
            using (MySqlCommand cmd = new MySqlCommand())
            using (MySqlBackup mb = new MySqlBackup(cmd))
            {
                cmd.Connection = cn;
                cn.Open();
                mb.ExportToFile("backUptablas.sql");
                cn.Close();
            }

        }
        public static void BackupTableUsingMySqlBackup(MySqlConnection connection, string tableName, string backupFilePath)
        {
        }

        #endregion

        #region Notificaciones


        /// <summary>
        /// Shows a "new presale" balloon naming vendedor, requested for 5000 ms, and wires a click
        /// on it to NotificationClicked.
        /// </summary>
        private void MostrarNotificacion(string vendedor)
        {
            notifyIcon1.BalloonTipTitle = "Nueva Preventa";
            notifyIcon1.BalloonTipText = "de:" + vendedor;
            notifyIcon1.ShowBalloonTip(5000);
            // Both handlers are removed before one is added so that repeated calls never stack
            // handlers; removing a handler that is not attached does nothing. A click therefore
            // opens the form for whichever kind of balloon was shown last.
            notifyIcon1.BalloonTipClicked -= NotificationClicked;
            notifyIcon1.BalloonTipClicked -= NotificationPagoClicked;
            notifyIcon1.BalloonTipClicked += NotificationClicked;

        }

        private void MostrarNotificacionPago(string vendedor)
        {
            notifyIcon1.BalloonTipTitle = "Nuevo Pago";
            notifyIcon1.BalloonTipText = "de:" + vendedor;
            notifyIcon1.ShowBalloonTip(5000);
            // The icon set here stays on notifyIcon1 for later balloons, presale ones included.
            notifyIcon1.Icon = SystemIcons.Information; // Establecer un icono para la notificación
            notifyIcon1.BalloonTipClicked -= NotificationClicked;
            notifyIcon1.BalloonTipClicked -= NotificationPagoClicked;
            notifyIcon1.BalloonTipClicked += NotificationPagoClicked;

        }

        /// <summary>
        /// Creates the online-invoice form on first use and reuses the same instance afterwards,
        /// hides the other views, and embeds the form in panelFondo.
        /// </summary>
        private void NotificationClicked(object sender, EventArgs e)
        {
            if (miFacturaOnline == null)
            {
                miFacturaOnline = new Almacen.FacturaOnline();

            }
            esconderVentanas();
            // TopLevel must be false before a form can take a control as its Parent, because
            // WinForms rejects a top-level form as a child control.
            miFacturaOnline.TopLevel = false;
            miFacturaOnline.Parent = panelFondo;
            // carga runs on a new thread, and Show is called without waiting for it, so the form
            // appears while carga may still be running.
            Thread miCarga = new Thread(miFacturaOnline.carga);
            miCarga.Start();
            miFacturaOnline.Show();

        }

        /// <summary>
        /// Embeds the online-payments form the same way NotificationClicked embeds the invoice
        /// form, creating it once and reusing it, but starts no load method.
        /// </summary>
        private void NotificationPagoClicked(object sender, EventArgs e)
        {
            if (MIfrmPagosOnline == null)
            {
                MIfrmPagosOnline = new Almacen.frmPagosOnline();

            }
            esconderVentanas();
            MIfrmPagosOnline.TopLevel = false;
            MIfrmPagosOnline.Parent = panelFondo;

            MIfrmPagosOnline.Show();

        }
        #endregion
    }
}
