/*
 * Brings the MySQL schema and some seed data up to date in three phases that run in order. It
 * first makes sure configuracion and its versiondb column exist, reads versiondb into the shared
 * field idVersionDb and shows it in lbVersionDB. A chain of numbered steps follows. Each step is
 * guarded by a test on idVersionDb, runs one schema or data change and then passes its number to
 * ActualizarVersionDB. Last, a fixed list of verificarActualizar calls runs on every call,
 * whatever the version. Because that list comes after the chain, objects it adds reach chain steps
 * only in a later call.
 */
using MySqlConnector;

namespace Almacen;

public partial class InicioSecc : Form
{
    /// <summary>
    /// Returns nothing; its effects are the SQL it runs, the value left in idVersionDb and the text
    /// of lbVersionDB. Steps wrapped in try/catch log a failure to Console and let the method go
    /// on. The version read, the steps without try/catch and the trailing checks catch nothing
    /// here, so an exception raised in them leaves the method and skips every later step and check
    /// for that call.
    /// </summary>
    void VerificarBaseDatosNueva()
    {

        // The first argument reads configuracion; the second creates it and inserts its first row,
        // as two statements in one string. AUTO_INCREMENT = 2 gives the inserted row
        // idconfiguracion 2. That row takes the column defaults: Estado 'inactivo', diasLicencia
        // '1', vencido 'N' and the current time in FechaAct.
        verificarActualizar("SELECT * FROM configuracion;",
                "CREATE TABLE `configuracion` (" +
                "  `idconfiguracion` int(11) NOT NULL AUTO_INCREMENT," +
                "  `AcomularVenta` varchar(1) DEFAULT NULL," +
                "  `FechaAct` datetime DEFAULT CURRENT_TIMESTAMP," +
                "  `Estado` varchar(45) DEFAULT 'inactivo'," +
                "  `diasLicencia` varchar(45) DEFAULT '1'," +
                "  `vencido` varchar(45) DEFAULT 'N'," +
                "  `UsuarioL` varchar(45) DEFAULT '987dasdsdsds'," +
                "  PRIMARY KEY(`idconfiguracion`)" +
            " ) ENGINE = InnoDB AUTO_INCREMENT = 2 DEFAULT CHARSET = utf8;" +
            "INSERT INTO `configuracion` (`vencido`) VALUES ('N');  ");


        // ADD COLUMN with DEFAULT 1 gives every row already in configuracion the value 1, so a
        // database that had the table before this column existed reads version 1 below, not 0.
        verificarActualizar("SELECT versiondb FROM configuracion;",
                   " ALTER TABLE configuracion ADD COLUMN `versiondb` INT NULL DEFAULT 1   ");



        // con stays in scope for the whole method. It is opened and closed here for the version
        // read, and the later DataAdapter.Fill calls that use it open and close it on their own,
        // because Fill opens a closed connection only for the length of that fill.
        var con = new MySqlConnection(ConexionDB.obtenerConexion());
        MySqlCommand comando = new MySqlCommand();
        comando.CommandType = System.Data.CommandType.Text;
        // There is no WHERE or ORDER BY, so with several configuracion rows the version comes from
        // whichever row the server returns first.
        comando.CommandText = "SELECT versiondb FROM configuracion ";
        comando.Connection = con;
        System.Data.DataSet ds = new System.Data.DataSet();
        con.Open();


        // ExecuteScalar gives the first column of the first row. An empty table yields null, and
        // Convert.ToInt32(null) returns 0, which selects the step 0 path. A row whose versiondb is
        // NULL yields DBNull, Convert.ToInt32 throws InvalidCastException, and nothing here
        // catches it.
        idVersionDb = Convert.ToInt32(comando.ExecuteScalar());
        con.Close();



        // Shows the version as read, before any step runs; the label is set again after the chain
        // with whatever idVersionDb holds then.
        lbVersionDB.Text = idVersionDb.ToString();

        // Reached when configuracion has no row or holds a stored 0.
        if (idVersionDb == 0)
        {
            ActualizarPrivilegios("SubirFacturaOnline");

            // This INSERT runs through a DataAdapter: Fill opens con, executes the statement and
            // leaves ds22 empty because no result set comes back. It adds a new row with versiondb
            // 1 rather than updating one. On an empty table this becomes the only row; on a table
            // that already held a row with 0 it is a second row.
            MySqlDataAdapter selectSQL22 = new MySqlDataAdapter("INSERT INTO `configuracion` (`versiondb`) VALUES('1');", con);

            System.Data.DataSet ds22 = new System.Data.DataSet();
            selectSQL22.Fill(ds22);
            ActualizarVersionDB(idVersionDb);
        }
        // Worked trace for a database read as 0: block 0 passes SubirFacturaOnline to
        // ActualizarPrivilegios and calls ActualizarVersionDB(0). Unless that call moved
        // idVersionDb past 1, this block runs too. It sets the field to 1, passes the same
        // privilege name again and then calls ActualizarVersionDB(1).
        if (idVersionDb == 1 || idVersionDb == 0)
        {
            idVersionDb = 1;

            ActualizarPrivilegios("SubirFacturaOnline");
            ActualizarVersionDB(idVersionDb);
        }

        // From here each step is its own if, not else-if, so every test reads idVersionDb afresh.
        // A step leads into the next one in the same call only if idVersionDb holds the next
        // number when that test runs. If the field still holds 2 after this block, none of the
        // later blocks match.
        if (idVersionDb == 2)
        {
            // Steps 2 to 21, like 0, 1, 40 and 41, differ only in the privilege name handed to
            // ActualizarPrivilegios. The tests are evaluated in source order, so a new step needs
            // the next unused number and a place after the highest existing block; placed earlier,
            // its test would be passed before the step below it sets that number.
            ActualizarPrivilegios("FacturaOnline");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 3)
        {
            ActualizarPrivilegios("VentasVendedores");
            ActualizarVersionDB(idVersionDb);
        }

        if (idVersionDb == 4)
        {
            ActualizarPrivilegios("preventas");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 5)
        {
            ActualizarPrivilegios("SolicitudCredito");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 6)
        {
            ActualizarPrivilegios("SubirOnlineArticulo");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 7)
        {
            ActualizarPrivilegios("SubirOnlineCliente");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 8)
        {
            ActualizarPrivilegios("ListaClientes");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 9)
        {
            ActualizarPrivilegios("SubirEmpleado");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 10)
        {
            ActualizarPrivilegios("ListaEmpleados");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 11)
        {
            ActualizarPrivilegios("ReporteVetaArticulo");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 12)
        {
            ActualizarPrivilegios("InformeEgreso");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 13)
        {
            ActualizarPrivilegios("ReporteVentas");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 14)
        {
            ActualizarPrivilegios("CongGeneral");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 15)
        {
            ActualizarPrivilegios("Privilegios");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 16)
        {
            ActualizarPrivilegios("ConfNCF");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 17)
        {
            ActualizarPrivilegios("ConfImpresora");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 18)
        {
            ActualizarPrivilegios("configTBIS");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 19)
        {
            ActualizarPrivilegios("FormatosCompra");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 20)
        {
            ActualizarPrivilegios("CopiaSeguridad");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 21)
        {
            ActualizarPrivilegios("configActualizar");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 22)
        {
            try
            {
                // Steps 23 to 29 do not check whether the trigger already exists. If
                // CREATE TRIGGER throws, the exception skips ActualizarVersionDB, so the stored
                // version stays put and the same step runs again next start. Only Console gets the
                // error.
                if (!TriggerExiste("after_factura_insert", "factura"))
                {
                    // Each new factura row adds one solicitudes_online row with tipo 'factura' and
                    // idregistro set to NEW.IDFactura; every other column takes its default. Steps
                    // 60 to 69 later drop and recreate this trigger and its siblings so that they
                    // also fill accion.
                    ConsultasGenerales("CREATE TRIGGER after_factura_insert\r\nAFTER INSERT ON factura\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('factura', NEW.IDFactura);\r\nEND;   ");
                }

                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 23)
        {
            try
            {

                // In an AFTER UPDATE trigger, NEW.IDFactura is the id as it stands after the
                // change, so one factura edited three times logs three rows with the same
                // idregistro.
                ConsultasGenerales("CREATE TRIGGER after_factura_update\r\nAFTER update   ON factura\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('factura', NEW.IDFactura);\r\nEND;");
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 24)
        {
            try
            {

                // Same logging for articulo, keyed by NEW.ID. Steps 24 to 29 repeat it for inserts
                // and updates on articulo, usuarios and empleados, each with its own tipo text.
                ConsultasGenerales("CREATE TRIGGER after_articulo_update\r\nAFTER update   ON articulo\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('articulo', NEW.ID);\r\nEND;");
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 25)
        {
            try
            {

                ConsultasGenerales("CREATE TRIGGER after_articulo_insert\r\nAFTER insert   ON articulo\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('articulo', NEW.ID);\r\nEND;");
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 26)
        {
            try
            {
                ConsultasGenerales("CREATE TRIGGER after_usuarios_update\r\nAFTER update   ON usuarios\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('usuario', NEW.ID);\r\nEND;");
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 27)
        {
            try
            {

                ConsultasGenerales("CREATE TRIGGER after_usuarios_insert\r\nAFTER insert   ON usuarios\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('usuario', NEW.ID);\r\nEND;");
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 28)
        {
            try
            {

                ConsultasGenerales("CREATE TRIGGER after_empleados_update\r\nAFTER update   ON empleados\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('empleado', NEW.ID);\r\nEND;");
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 29)
        {
            try
            {

                ConsultasGenerales("CREATE TRIGGER after_empleados_insert\r\nAFTER insert   ON empleados\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('empleado', NEW.ID);\r\nEND;");
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 30)
        {
            try
            {
                // Unlike steps 23 to 29, steps 30 and 31 first ask TriggerExiste, so a rerun after
                // the trigger was created still reaches ActualizarVersionDB.
                if (!TriggerExiste("after_abonos_update", "abonos"))
                {
                    // abonos is keyed by idabonos, so idregistro takes NEW.idabonos here and tipo
                    // is 'abono'.
                    ConsultasGenerales("CREATE TRIGGER after_abonos_update\r\nAFTER update   ON abonos\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('abono', NEW.idabonos);\r\nEND;");
                }
                //actuliza la version de la base de datos
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 31)
        {
            try
            {
                if (!TriggerExiste("after_abonos_insert", "abonos"))
                {
                    ConsultasGenerales("CREATE TRIGGER after_abonos_insert\r\nAFTER insert   ON abonos\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('abono', NEW.idabonos);\r\nEND;");
                }

                //actuliza la version de la base de datos
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 32)
        {
            try
            {
                // Guarded by ColumnaExiste, so a table that already has versionSistema skips the
                // ALTER and still reaches the version call. Rows present when the column is added
                // take its default.
                if (!ColumnaExiste("configuracion", "versionSistema"))
                {
                    ConsultasGenerales("ALTER TABLE `configuracion` ADD COLUMN `versionSistema` DOUBLE NULL DEFAULT 1.026 ;");

                }


                //actuliza la version de la base de datos
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 33)
        {
            try
            {
                if (!ColumnaExiste("configuracion", "nombreEquipo"))
                {
                    ConsultasGenerales("ALTER TABLE `configuracion` \r\nADD COLUMN `nombreEquipo` VARCHAR(45) NULL;");

                }
                //actuliza la version de la base de datos
                ActualizarVersionDB(idVersionDb);

            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 34)
        {
            try
            {
                // Pairs a probe of detatalle_preventa with its CREATE, giving the duplicate
                // cleanup below a table to read. The same pair is passed again near the end of the
                // method on every call.
                verificarActualizar("SELECT *  FROM  detatalle_preventa;",
                 "CREATE TABLE `detatalle_preventa` (\r\n" +
 "              `ID` int(11) NOT NULL AUTO_INCREMENT,\r\n" +
 "              `IDFactura` int(11) DEFAULT NULL,\r\n" +
 "              `IDArticulo` int(11) DEFAULT NULL,\r\n" +
 "              `P_D` varchar(10) DEFAULT NULL,\r\n" +
 "              `Cantidad` double DEFAULT NULL,\r\n" +
 "              `FacturaEspeciales` varchar(50) DEFAULT NULL,\r\n" +
 "              `Total` double DEFAULT NULL,\r\n" +
 "              `FechaFactura` datetime(6) DEFAULT NULL,\r\n" +
 "              `Formato` varchar(50) DEFAULT NULL,\r\n" +
 "              `GravadoITBIS` varchar(1) DEFAULT NULL,\r\n" +
 "              `ITBIS` double DEFAULT NULL,\r\n" +
 "              `ArticuloNombre` varchar(50) DEFAULT NULL,\r\n" +
 "              `ArticuloPrecioCompra` double DEFAULT NULL,\r\n" +
 "              `ArticuloPrecioVendido` double DEFAULT NULL,\r\n" +
 "              `ArticuloCodigo` varchar(50) DEFAULT NULL,\r\n" +
 "              `Unidades` double DEFAULT NULL,\r\n" +
 "              `PrecDetalle` double DEFAULT NULL,\r\n" +
 "              `PrecPorMayor` double DEFAULT NULL,\r\n" +
 "              `FormatoDetalle` varchar(50) DEFAULT NULL,\r\n" +
 "              `FormatoPorMayor` varchar(50) DEFAULT NULL,\r\n" +
 "              PRIMARY KEY (`ID`)\r\n" +
 "            ) ENGINE=InnoDB AUTO_INCREMENT=25134 DEFAULT CHARSET=utf8;");


                // Keeps one row per group of identical values and deletes the rest. Rows are
                // grouped on every column except ID, and only the smallest ID in each group
                // survives. Example: three rows equal in all grouped columns with IDs 5, 9 and 12
                // leave only ID 5. GROUP BY puts NULLs in the same group, so rows that match apart
                // from shared NULLs still count as duplicates. The inner SELECT is wrapped in the
                // derived table temp because MySQL refuses a DELETE whose subquery reads the same
                // table directly.
                ConsultasGenerales("DELETE FROM detatalle_preventa WHERE ID NOT IN( SELECT ID    FROM(        SELECT MIN(ID) AS ID        FROM detatalle_preventa        GROUP BY IDFactura, IDArticulo, P_D, Cantidad, FacturaEspeciales, Total, FechaFactura, Formato, GravadoITBIS, ITBIS, ArticuloNombre, ArticuloPrecioCompra, ArticuloPrecioVendido, ArticuloCodigo, Unidades, PrecDetalle, PrecPorMayor, FormatoDetalle, FormatoPorMayor    ) AS temp);");

                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

        }
        if (idVersionDb == 35)
        {
            try
            {
                // The unique index covers thirteen columns, fewer than step 34 grouped on. Two
                // rows that step 34 kept apart because they differ only in, say, Total or
                // PrecDetalle can still clash here, and the CREATE cannot succeed on such data. If
                // that error surfaces as an exception, the catch logs it and ActualizarVersionDB
                // is skipped. A MySQL unique index lets rows repeat when any indexed column is
                // NULL, so such rows never clash.
                if (!IndiceExiste("idx_unique_detatalle_preventa", "detatalle_preventa"))
                {
                    ConsultasGenerales("CREATE UNIQUE INDEX idx_unique_detatalle_preventa ON detatalle_preventa (\r\n" +
                        "  IDFactura,\r\n" +
                        "  IDArticulo,\r\n" +
                        "  P_D,\r\n" +
                        "  Cantidad,\r\n" +
                        "  FechaFactura,\r\n" +
                        "  Formato,\r\n" +
                        "  GravadoITBIS,\r\n" +
                        "  ITBIS,\r\n" +
                        "  ArticuloNombre,\r\n" +
                        "  ArticuloPrecioCompra,\r\n" +
                        "  ArticuloPrecioVendido,\r\n" +
                        "  ArticuloCodigo,\r\n" +
                        "  Unidades\r\n" +
                        ");");
                }



                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }
        }

        if (idVersionDb == 36)
        {
            // Step 36 has no try/catch and opens its own connection. Any exception from the count
            // or the insert leaves the method before ActualizarVersionDB is called.
            var connection = new MySqlConnection(ConexionDB.obtenerConexion());
            connection.Open();
            string query = "SELECT COUNT(*) FROM itbis WHERE ITBIS = 18 AND Grupo = 'General';";


            MySqlCommand command = new MySqlCommand(query, connection);
            int count = Convert.ToInt32(command.ExecuteScalar());
            // Counts first and inserts only when the count is zero. A second run finds the row and
            // inserts nothing, so this step never adds a second itbis row for this pair.
            if (count == 0)
            {
                query = "INSERT INTO itbis (ITBIS, Grupo) VALUES (18, 'General');";
                command = new MySqlCommand(query, connection);
                command.ExecuteNonQuery();
                Console.WriteLine("Se agregó un nuevo registro de ITBIS = 18 y Grupo = General.");
            }
            else
            {
                Console.WriteLine("Ya existe un registro con ITBIS = 18 y Grupo = General.");
            }

            connection.Close();
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 37)
        {
            // Step 37 has the same shape as step 36: its own connection, no try/catch and a count
            // before the insert.
            var connection = new MySqlConnection(ConexionDB.obtenerConexion());
            connection.Open();
            string query = "SELECT COUNT(*) FROM ncf ;";


            MySqlCommand command = new MySqlCommand(query, connection);
            int count = Convert.ToInt32(command.ExecuteScalar());
            if (count == 0)
            {
                // Seeds the seven ncf rows only into an empty table. Each VALUES list carries nine
                // values and there is no column list, so the values must line up with ncf's
                // columns at the moment this runs. Steps 76 and 77 add four more columns to ncf,
                // and a database that takes the steps in order reaches this one before those
                // columns exist. The explicit ids 1 to 7 clash with nothing only because the table
                // is empty.
                query = "INSERT INTO `ncf` VALUES (1,'B01',0,0,'00000000',5,'FACTURA CON VALOR FISCAL',5,NULL),(2,'B02',0,0,'00000000',1367,'CONSUMIDOR FINAL',30,NULL),(3,'B14',0,0,'00000000',15,'FACTURA CON REGIMEN ESPECIAL',50,NULL),(4,'B15',0,0,'00000000',50,'EMPRESAS GUBERNAMENTALES',50,NULL),(5,'B04',0,0,'00000000',27,'NOTA DE CREDITO',10,NULL),(6,'B03',0,0,'00000000',5,'DEBITO O DEVOLUCION',2,NULL),(7,'000',0,0,'00000000',99330,'Factura',10,NULL);\r\n";
                command = new MySqlCommand(query, connection);
                command.ExecuteNonQuery();
                Console.WriteLine("Se agregó un nuevo registro de ITBIS = 18 y Grupo = General.");
            }
            else
            {
                Console.WriteLine("Ya existe un registro con ITBIS = 18 y Grupo = General.");
            }

            connection.Close();
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 38)
        {
            // These three checks come before the read below because DataRow's string indexer
            // throws ArgumentException for a column the table lacks. With vencido and Estado
            // present, the lookups on the first row resolve.
            verificarActualizar("SELECT estado from configuracion", "ALTER TABLE `configuracion` ADD COLUMN `Estado` VARCHAR(20)  NULL ");
            verificarActualizar("SELECT vencido from configuracion", " ALTER TABLE `configuracion` ADD COLUMN `vencido` VARCHAR(1)  NULL ; ");
            verificarActualizar("SELECT FechaAct from configuracion", " ALTER TABLE `configuracion` ADD COLUMN `FechaAct` DATETIME NULL DEFAULT now()   ; ");


            //metodo para verificar los estados de las configuraciones, ya que se requieren estar encriptados.

            string sql = "SELECT * FROM configuracion;";

            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());

            // Fill opens the still closed connection for the query and closes it again, which is
            // why each UPDATE below opens the connection explicitly.
            MySqlDataAdapter adapter = new MySqlDataAdapter(sql, connection);


            // Crear un nuevo DataTable para almacenar los resultados de la consulta
            System.Data.DataTable dataTable = new System.Data.DataTable();

            // Ejecutar la consulta y llenar el DataTable con los resultados
            adapter.Fill(dataTable);


            // An empty configuracion skips the rewrite, and the step still ends in the
            // ActualizarVersionDB call.
            if (dataTable.Rows.Count > 0)
            {
                // Only the first row is inspected, but each UPDATE touches every row with
                // idconfiguracion above 0. Only the plain literals 'Y', 'N', 'inactivo' and
                // 'activo' start a rewrite. Any other stored text is left as it is, and so is
                // NULL, because DBNull.ToString() gives an empty string. Example: a first row
                // holding vencido 'N' and Estado 'activo' runs two UPDATEs, setting every row's
                // vencido to Encriptar("N") and its Estado to Encriptar("activo").
                if (dataTable.Rows[0]["vencido"].ToString() == "Y")
                {
                    connection.Open();

                    // The encrypted text goes in as a parameter, so whatever characters Encriptar
                    // returns need no quoting in the SQL.
                    MySqlCommand command = new MySqlCommand(" UPDATE `configuracion` SET `vencido` = @valor WHERE (`idconfiguracion` > '0'); ", connection);
                    command.Parameters.AddWithValue("@valor", FuncionesPropias.Encriptar("Y"));
                    command.ExecuteNonQuery();

                    connection.Close();

                }

                if (dataTable.Rows[0]["vencido"].ToString() == "N")
                {
                    connection.Open();

                    MySqlCommand command = new MySqlCommand(" UPDATE `configuracion` SET `vencido` = @valor WHERE (`idconfiguracion` > '0'); ", connection);
                    command.Parameters.AddWithValue("@valor", FuncionesPropias.Encriptar("N"));
                    command.ExecuteNonQuery();

                    connection.Close();

                }

                if (dataTable.Rows[0]["Estado"].ToString() == "inactivo")
                {
                    connection.Open();

                    MySqlCommand command = new MySqlCommand(" UPDATE `configuracion` SET `Estado` = @valor WHERE (`idconfiguracion` > '0'); ", connection);
                    command.Parameters.AddWithValue("@valor", FuncionesPropias.Encriptar("inactivo"));

                    command.ExecuteNonQuery();
                    connection.Close();

                }
                if (dataTable.Rows[0]["Estado"].ToString() == "activo")
                {
                    connection.Open();

                    MySqlCommand command = new MySqlCommand(" UPDATE `configuracion` SET `Estado` = @valor WHERE (`idconfiguracion` > '0'); ", connection);
                    command.Parameters.AddWithValue("@valor", FuncionesPropias.Encriptar("activo"));

                    command.ExecuteNonQuery();
                    connection.Close();

                }
            }
            // Called whether or not any row was rewritten, so an empty table, or values that are
            // no longer plain literals, still end in this call.
            ActualizarVersionDB(idVersionDb);
        }

        if (idVersionDb == 39)
        {
            try
            {
                // The ALTER runs only when the column is missing, so running the step again on a
                // table that already has it still reaches the version update.
                if (!ColumnaExiste("privilegios", "hitorialVentasVendedores"))
                {
                    ConsultasGenerales(" ALTER TABLE privilegios ADD COLUMN `hitorialVentasVendedores` VARCHAR(1) NULL DEFAULT 'N' ");
                }

                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }
        }

        if (idVersionDb == 40)
        {
            // Steps 40 and 41 follow the privilege pattern of steps 0 to 21.
            ActualizarPrivilegios("pagosOnline");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 41)
        {
            ActualizarPrivilegios("ListaProveedores");

            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 42)
        {

            // Step 42 adds tipo with no existence check. Steps 43 to 46 then classify rows by
            // NombreBanco, and they must run in this order.
            ConsultasGenerales("ALTER TABLE `historialabonoscuentaporpagar` ADD COLUMN `tipo` VARCHAR(45) NULL ;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 43)
        {
            // Marks every row with a non-empty NombreBanco as 'Cheque', including rows whose bank
            // is 'TRANSFERENCIA' or 'EFECTIVO'; steps 44 and 45 then overwrite those. A NULL
            // NombreBanco fails the <> test, since NULL compares as unknown, so those rows keep
            // tipo NULL. Example: a row with NombreBanco 'EFECTIVO' becomes 'Cheque' here and
            // 'Efectivo' at step 45.
            ConsultasGenerales(" UPDATE `historialabonoscuentaporpagar` SET `tipo` = 'Cheque' WHERE NombreBanco<> '';");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 44)
        {
            ConsultasGenerales("   UPDATE `historialabonoscuentaporpagar` SET `tipo` = 'Transferencia' WHERE NombreBanco = 'TRANSFERENCIA';");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 45)
        {
            ConsultasGenerales("  UPDATE `historialabonoscuentaporpagar` SET `tipo` = 'Efectivo' WHERE NombreBanco = 'EFECTIVO';");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 46)
        {
            // Clears NoCheque and NombreBanco on cash rows. It has to follow step 45, which finds
            // those rows by NombreBanco = 'EFECTIVO'; once this step has run, they no longer match
            // that test.
            ConsultasGenerales("   UPDATE `historialabonoscuentaporpagar` SET `NoCheque` = '', `NombreBanco` = '' WHERE NombreBanco = 'EFECTIVO';");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 47)
        {
            // Steps 47 and 48 add factura columns with no existence check and no try/catch, unlike
            // the guarded steps above.
            ConsultasGenerales("ALTER TABLE `factura` ADD COLUMN `pendientePago` VARCHAR(1) NULL");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 48)
        {
            ConsultasGenerales(" ALTER TABLE `factura` ADD COLUMN `FechaPendientePago`  DATETIME(6) NULL ;  ");
            ActualizarVersionDB(idVersionDb);
        }

        if (idVersionDb == 49)
        {
            try
            {
                // Any exception inside this try, not only a missing ITBIS column in the probe
                // below, sends control to the catch, which adds ITBIS and then calls
                // ActualizarVersionDB.
                verificarActualizar("SELECT `nombreCliente`  FROM `cotizacion`;",
                 "ALTER TABLE `cotizacion` ADD COLUMN `nombreCliente` VARCHAR(45) NULL AFTER `TipoCliente`,ADD COLUMN `RNCCliente` VARCHAR(45) NULL AFTER `nombreCliente`,ADD COLUMN `DireccionCliente` VARCHAR(100) NULL AFTER `RNCCliente`,ADD COLUMN `TelefonoCliente` VARCHAR(13); ");

                var con2 = new MySqlConnection(ConexionDB.obtenerConexion());

                // This is a probe: selecting ITBIS throws when cotizacion lacks that column. The
                // rows read into dtable are not used.
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select ITBIS from cotizacion", con2);

                // Crear un nuevo DataTable para almacenar los resultados de la consulta
                System.Data.DataTable dtable = new System.Data.DataTable();

                // Ejecutar la consulta y llenar el DataTable con los resultados
                selectSQL.Fill(dtable);


                ActualizarVersionDB(idVersionDb);
            }
            catch
            {
                // Runs when the probe or anything before it threw, and adds ITBIS as VARCHAR(45).
                ConsultasGenerales(" ALTER TABLE `cotizacion`  ADD COLUMN `ITBIS` VARCHAR(45) NULL ; ");
                ActualizarVersionDB(idVersionDb);
            }

        }
        if (idVersionDb == 50)
        {
            try
            {
                // This is the probe-and-create pattern that steps 50 to 58 use. Fill on con, which
                // has been closed since the version read, throws when the table is missing, and
                // the catch then creates the table. Both paths call ActualizarVersionDB. A probe
                // that fails for any other reason also leads to the CREATE.
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select *  from registroActividades", con);

                System.Data.DataSet ds2 = new System.Data.DataSet();
                selectSQL.Fill(ds2);
                ActualizarVersionDB(idVersionDb);

            }
            catch (Exception)
            {
                ConsultasGenerales("  CREATE TABLE `registroActividades` (`IDRegistro` int NOT NULL AUTO_INCREMENT,`IDEmpleado` int NOT NULL,`Accion` varchar(50) NOT NULL, FechaAccion  DATETIME NULL DEFAULT now(),`nombreTabla` varchar(70) NOT NULL, `IDtabla` int NOT NULL,PRIMARY KEY (`IDRegistro`)); ");
                ActualizarVersionDB(idVersionDb);

            }

        }
        if (idVersionDb == 51)
        {
            try
            {
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select *  from abonosEgreso", con);

                System.Data.DataSet ds2 = new System.Data.DataSet();
                selectSQL.Fill(ds2);
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception)
            {
                // abonosEgreso has the columns of the abonos CREATE near the end of the method,
                // plus id_pago_online with a unique key. MySQL's unique key allows many NULLs, so
                // rows without an online payment id never clash.
                ConsultasGenerales("  CREATE TABLE abonosEgreso (\r\n" +
"  `idabonosEgreso` int NOT NULL AUTO_INCREMENT,\r\n" +
"  `fecha` date DEFAULT NULL,\r\n" +
"  `IDUsuraio` int DEFAULT NULL,\r\n" +
"  `TotalBalanceAnt` double DEFAULT '0',\r\n" +
"  `TotalAbonadoAhora` double DEFAULT '0',\r\n" +
"  `TotalBalanceActual` double DEFAULT '0',\r\n" +
"  `Estado` varchar(45) DEFAULT 'normal',\r\n" +
"  `vendedor` int DEFAULT NULL,\r\n" +
"  `id_pago_online` int DEFAULT NULL,\r\n" +
"  PRIMARY KEY (`idabonosEgreso`),\r\n" +
"  UNIQUE KEY `id_pago_online_UNIQUE` (`id_pago_online`)\r\n" +
") ");
                ActualizarVersionDB(idVersionDb);
            }

        }
        // Tests the same number as the block above, so it runs in this call only if idVersionDb is
        // still 51 once that block has finished.
        if (idVersionDb == 51)
        {
            try
            {
                // Probe for the idabonosEgreso column; the catch adds it after tipo, the column
                // step 42 created.
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select idabonosEgreso  from historialabonoscuentaporpagar", con);

                System.Data.DataSet ds2 = new System.Data.DataSet();
                selectSQL.Fill(ds2);
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception)
            {
                ConsultasGenerales("ALTER TABLE `historialabonoscuentaporpagar` \r\n" +
"ADD COLUMN `idabonosEgreso` INT NULL AFTER `tipo`;");
                ActualizarVersionDB(idVersionDb);
            }

        }
        if (idVersionDb == 52)
        {
            try
            {
                // This probe names abonosegreso, while step 51 created abonosEgreso. Whether the
                // two spellings reach one table depends on the server's lower_case_table_names
                // setting.
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select metodopago  from abonosegreso", con);

                System.Data.DataSet ds2 = new System.Data.DataSet();
                selectSQL.Fill(ds2);
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception)
            {
                // AFTER `id_pago_online` relies on the column that step 51 created in that table.
                ConsultasGenerales("ALTER TABLE `abonosegreso` \r\n" +
"ADD COLUMN `metodopago` VARCHAR(45) NULL AFTER `id_pago_online`;\r\n");
                ActualizarVersionDB(idVersionDb);
            }

        }
        if (idVersionDb == 53)
        {

            // Adds IDEmpleado to abonos without a check. Step 87 places metodopago after this
            // column, so the column has to exist by then.
            ConsultasGenerales("ALTER TABLE `abonos` \r\n" +
"ADD COLUMN `IDEmpleado` INT NULL");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 54)
        {

            // MySQL column names are not case sensitive, so idabonosegreso names the same column
            // that the second step 51 block adds as idabonosEgreso.
            ConsultasGenerales("ALTER TABLE `historialabonoscuentaporpagar`  ADD COLUMN `idabonosegreso` INT NULL ;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 55)
        {
            try
            {
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select idProveedor  from abonosegreso", con);

                System.Data.DataSet ds2 = new System.Data.DataSet();
                selectSQL.Fill(ds2);
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception)
            {
                ConsultasGenerales(" ALTER TABLE `abonosegreso`  ADD COLUMN `idProveedor` INT NULL ; ");
                ActualizarVersionDB(idVersionDb);
            }

        }
        if (idVersionDb == 56)
        {
            // tiempoInactividad has to exist before step 103, whose ALTER places esperarVuelta
            // after it.
            ConsultasGenerales(" ALTER TABLE  `configuracion`  ADD COLUMN `tiempoInactividad` INT NULL DEFAULT 0 ;\r\n  ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 57)
        {
            try
            {
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select *  from img_articulo", con);

                System.Data.DataSet ds2 = new System.Data.DataSet();
                selectSQL.Fill(ds2);
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception)
            {
                // img_articulo holds one LONGBLOB image per row, tied to an article only through
                // idArticulo, which has no index or key.
                ConsultasGenerales("CREATE TABLE `img_articulo` (\r\n" +
 "  `idimgArticulo` INT NOT NULL AUTO_INCREMENT ,\r\n" +
 "  `idArticulo` INT NULL,\r\n" +
 "  `img` LONGBLOB NULL,\r\n" +
 "  PRIMARY KEY (`idimgArticulo`));\r\n ");
                ActualizarVersionDB(idVersionDb);
            }

        }
        if (idVersionDb == 58)
        {
            try
            {
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select *  from configuracion_app", con);

                System.Data.DataSet ds2 = new System.Data.DataSet();
                selectSQL.Fill(ds2);
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception)
            {
                // configuracion_app starts with a single column and no primary key; step 105 adds
                // correo and telefono after articulo_existencia.
                ConsultasGenerales(" CREATE TABLE `configuracion_app` (\r\n" +
 "  `articulo_existencia` varchar(1) DEFAULT 'N'\r\n" +
 ") \r\n ");
                ActualizarVersionDB(idVersionDb);
            }

        }
        if (idVersionDb == 59)
        {

            // accion has to exist before steps 60 to 69, whose triggers write 'I' or 'U' into it
            // on every insert or update of the tables they watch.
            ConsultasGenerales(" ALTER TABLE `solicitudes_online` \r\n" +
 "ADD COLUMN `accion` VARCHAR(1) NULL AFTER `idregistro`;\r\n");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 60)
        {
            // Steps 60 to 69 each drop a trigger by name and recreate it so that it also records
            // accion: 'I' from the AFTER INSERT triggers and 'U' from the AFTER UPDATE ones. DROP
            // TRIGGER IF EXISTS keeps the drop from failing when the trigger is absent. Both
            // statements travel in one string to ConsultasGenerales. The recreated triggers name
            // DEFINER root@localhost, and a MySQL trigger runs with its definer's privileges.
            ConsultasGenerales(" DROP TRIGGER IF EXISTS `after_factura_insert`; CREATE DEFINER=`root`@`localhost` TRIGGER `after_factura_insert` AFTER INSERT ON `factura` FOR EACH ROW BEGIN\r\n" +
                "    INSERT INTO solicitudes_online (tipo, idregistro, accion)\r\n" +
                "    VALUES ('factura', NEW.IDFactura, 'I');\r\n" +
                "END ;\r\n ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 61)
        {
            // The same recreation for the factura update trigger, which writes 'U'.
            ConsultasGenerales(" DROP TRIGGER IF EXISTS `after_factura_update`;\r\n" +
 "CREATE DEFINER=`root`@`localhost` TRIGGER `after_factura_update` AFTER UPDATE ON `factura` FOR EACH ROW BEGIN\r\n" +
 "    INSERT INTO solicitudes_online (tipo, idregistro,accion)\r\n" +
 "    VALUES ('factura', NEW.IDFactura, 'U');\r\n" +
 "END;\r\n ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 62)
        {
            ConsultasGenerales(" DROP TRIGGER IF EXISTS `after_articulo_insert`;\r\n" +
                "CREATE DEFINER=`root`@`localhost` TRIGGER `after_articulo_insert` AFTER INSERT ON `articulo` FOR EACH ROW BEGIN\r\n" +
                "    INSERT INTO solicitudes_online (tipo, idregistro,accion)\r\n" +
                "    VALUES ('articulo', NEW.ID,'I');\r\n" +
                "END; ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 63)
        {
            ConsultasGenerales("DROP TRIGGER IF EXISTS `after_articulo_update`;\r\n" +

                "CREATE DEFINER=`root`@`localhost` TRIGGER `after_articulo_update` AFTER UPDATE ON `articulo` FOR EACH ROW BEGIN\r\n" +
                "    INSERT INTO solicitudes_online (tipo, idregistro, accion)\r\n" +
                "    VALUES ('articulo', NEW.ID, 'U');\r\n" +
                "END;\r\n ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 64)
        {
            ConsultasGenerales(" DROP TRIGGER IF EXISTS `after_empleados_insert`;\r\n" +
                      "\r\nCREATE DEFINER=`root`@`localhost` TRIGGER `after_empleados_insert` AFTER INSERT ON `empleados` FOR EACH ROW BEGIN\r\n" +
                      "    INSERT INTO solicitudes_online (tipo, idregistro, accion)\r\n" +
                      "    VALUES ('empleado', NEW.ID, 'I');\r\n" +
                      "END; ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 65)
        {
            ConsultasGenerales("  DROP TRIGGER IF EXISTS `after_empleados_update`;\r\n" +
                "\r\nCREATE DEFINER=`root`@`localhost` TRIGGER `after_empleados_update` AFTER UPDATE ON `empleados` FOR EACH ROW BEGIN\r\n" +
                "    INSERT INTO solicitudes_online (tipo, idregistro, accion)\r\n" +
                "    VALUES ('empleado', NEW.ID , 'U');\r\n" +
                "END; ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 66)
        {
            ConsultasGenerales(" DROP TRIGGER IF EXISTS `after_usuarios_insert`;\r\n" +
                      "\r\nCREATE DEFINER=`root`@`localhost` TRIGGER `after_usuarios_insert` AFTER INSERT ON `usuarios` FOR EACH ROW BEGIN\r\n" +
                      "    INSERT INTO solicitudes_online (tipo, idregistro,accion)\r\n" +
                      "    VALUES ('usuario', NEW.ID, 'I');\r\n" +
                      "END;\r\n ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 67)
        {
            ConsultasGenerales(" DROP TRIGGER IF EXISTS  `after_usuarios_update`;\r\n" +
 "\r\nCREATE DEFINER=`root`@`localhost` TRIGGER `after_usuarios_update` AFTER UPDATE ON `usuarios` FOR EACH ROW BEGIN\r\n" +
 "    INSERT INTO solicitudes_online (tipo, idregistro,accion)\r\n" +
 "    VALUES ('usuario', NEW.ID, 'U');\r\n" +
 "END; ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 68)
        {
            ConsultasGenerales("DROP TRIGGER IF EXISTS `after_abonos_insert`;\r\n" +
 "CREATE DEFINER=`root`@`localhost` TRIGGER `after_abonos_insert` AFTER INSERT ON `abonos` FOR EACH ROW BEGIN\r\n" +
 "    INSERT INTO solicitudes_online (tipo, idregistro, accion)\r\n" +
 "    VALUES ('abono', NEW.idabonos, 'I');\r\n" +
 "END;\r\n ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 69)
        {
            ConsultasGenerales("DROP TRIGGER IF EXISTS `after_abonos_update`;\r\n" +
 "CREATE DEFINER=`root`@`localhost` TRIGGER `after_abonos_update` AFTER UPDATE ON `abonos` FOR EACH ROW BEGIN\r\n" +
 "    INSERT INTO solicitudes_online (tipo, idregistro,accion)\r\n" +
 "    VALUES ('abono', NEW.idabonos,'U');\r\n" +
 "END; ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 70)
        {
            // Fills accion with 'U' on solicitudes_online rows that have none, such as rows logged
            // before step 59 added the column or rows written by a trigger whose insert leaves
            // accion out.
            ConsultasGenerales("UPDATE `solicitudes_online` SET `accion` = 'U' WHERE accion is null\r\n ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 71)
        {
            // Removes logged requests whose idregistro is 0. MySQL compares the string '0' with
            // the INT column by converting it to a number.
            ConsultasGenerales(" DELETE FROM  `solicitudes_online` WHERE (idregistro = '0'); ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 72)
        {
            // Widens nombre to VARCHAR(50); the detallenotacredito CREATE near the end of the
            // method gives it VARCHAR(45).
            ConsultasGenerales("ALTER TABLE `detallenotacredito`  CHANGE COLUMN `nombre` `nombre` VARCHAR(50) NULL DEFAULT NULL ;\r\n");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 73)
        {
            // Steps 73 and 74 run the same UPDATE. It sets PrecioPormayor to NULL on rows with
            // ModoDual 'N', so the second run ends with the same data. Rows whose ModoDual is NULL
            // do not match.
            ConsultasGenerales("UPDATE `articulo` SET `PrecioPormayor` = null WHERE ( ModoDual  = 'N');\r\n");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 74)
        {
            ConsultasGenerales("UPDATE `articulo` SET `PrecioPormayor` = null WHERE ( ModoDual  = 'N');\r\n");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 75)
        {
            // Widens these five columns from the VARCHAR(45) of the table's CREATE to VARCHAR(50).
            ConsultasGenerales("ALTER TABLE `detallenotacredito` \r\n" +
 "CHANGE COLUMN `codigo` `codigo` VARCHAR(50) NULL DEFAULT NULL ,\r\n" +
 "CHANGE COLUMN `cantidad` `cantidad` VARCHAR(50) NULL DEFAULT NULL ,\r\n" +
 "CHANGE COLUMN `formato` `formato` VARCHAR(50) NULL DEFAULT NULL ,\r\n" +
 "CHANGE COLUMN `precio` `precio` VARCHAR(50) NULL DEFAULT NULL ,\r\n" +
 "CHANGE COLUMN `itbis` `itbis` VARCHAR(50) NULL DEFAULT NULL ;\r\n");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 76)
        {
            // codigoContado goes after Asignar, so ncf must already have an Asignar column. Step
            // 77 then places its columns after codigoCredito, which exists only once this step has
            // run.
            ConsultasGenerales("ALTER TABLE `ncf` \r\n" +
 "ADD COLUMN `codigoContado` VARCHAR(10) NULL AFTER `Asignar`,\r\n" +
 "ADD COLUMN `codigoCredito` VARCHAR(10) NULL AFTER `codigoContado`;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 77) //mensajes
        {
            ConsultasGenerales("ALTER TABLE `ncf` \r\n" +
 "ADD COLUMN `mensajeContado` VARCHAR(45) NULL AFTER `codigoCredito`,\r\n" +
 "ADD COLUMN `mensajeCredito` VARCHAR(45) NULL AFTER `mensajeContado`;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 78)
        {
            // Steps 78, 80, 83, 86 and 102 switch a date column to DATETIME(6) with default
            // CURRENT_TIMESTAMP(6). The column then keeps six fractional digits, so times keep
            // their microseconds, and rows inserted without a date get the insert time.
            ConsultasGenerales(" ALTER TABLE `facturacompra` \r\n" +
                "CHANGE COLUMN `FechaFactura` `FechaFactura` DATETIME(6) NULL DEFAULT CURRENT_TIMESTAMP(6);");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 79)
        {
            // Unlike the DATETIME columns of the neighbouring steps, TIMESTAMP has a narrower
            // range and MySQL converts it to and from the session time zone. Existing fecha values
            // outside that range cannot be stored in it.
            ConsultasGenerales("ALTER TABLE `abonos`\r\n" +
                "CHANGE COLUMN `fecha` `fecha` TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP;\r\n");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 80)
        {
            ConsultasGenerales("ALTER TABLE `notacredito` CHANGE COLUMN `Fecha` `Fecha` DATETIME(6) NULL DEFAULT CURRENT_TIMESTAMP(6);");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 81)
        {
            ConsultasGenerales("ALTER TABLE `detallenotacredito` ADD COLUMN `IDArticulo` INT NULL AFTER `itbis`;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 82)
        {
            try
            {
                MySqlDataAdapter selectSQL = new MySqlDataAdapter("select *  from detalledebitodevolucion", con);

                System.Data.DataSet ds2 = new System.Data.DataSet();
                selectSQL.Fill(ds2);
                ActualizarVersionDB(idVersionDb);
            }
            catch (Exception)
            {
                ConsultasGenerales("CREATE TABLE `detalledebitodevolucion` (\r\n" +
                "  `iddetalledebitodevolucion` int NOT NULL AUTO_INCREMENT,\r\n" +
                "  `iddebitodevolucion` int DEFAULT NULL,\r\n" +
                "  `IDArticulo` int DEFAULT NULL,\r\n" +
                "  `codigo` varchar(45) DEFAULT NULL,\r\n" +
                "  `cantidad` int DEFAULT NULL,\r\n" +
                "  `formato` varchar(45) DEFAULT NULL,\r\n" +
                "  PRIMARY KEY(`iddetalledebitodevolucion`)\r\n" +
                ");");
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 83)
        {
            ConsultasGenerales("ALTER TABLE `debitodevolucion` CHANGE COLUMN `fecha` `fecha` DATETIME(6) NULL DEFAULT CURRENT_TIMESTAMP(6);");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 84)
        {
            ConsultasGenerales("ALTER TABLE `factura` \r\n" +

                "ADD COLUMN `fechaVencimientoComprovante` DATETIME(6) NULL ;\r\n");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 85)
        {
            // AFTER `ITBIS` relies on the ITBIS column that step 49 adds when cotizacion lacks it.
            ConsultasGenerales("ALTER TABLE `cotizacion`  ADD COLUMN `IDEmpleado` INT NULL AFTER `ITBIS`");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 86)
        {
            ConsultasGenerales("ALTER TABLE `historialanulado` CHANGE COLUMN `Fecha` `Fecha` DATETIME(6) NULL DEFAULT CURRENT_TIMESTAMP(6) ;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 87)
        {
            // metodopago is placed after IDEmpleado, the column from step 53, and step 88 fills
            // it.
            ConsultasGenerales("ALTER TABLE `abonos`  ADD COLUMN `metodopago` VARCHAR(45) NULL AFTER `IDEmpleado`; ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 88)
        {
            // Copies each payment method from historialabonos into the matching abonos row. When
            // several historialabonos rows share one idabonos, MySQL applies one of them, and
            // which one is not defined. The metodopago and idabonos columns of historialabonos are
            // added by the checks after the chain. On a call where those checks have never run
            // before, this UPDATE meets missing columns.
            ConsultasGenerales("UPDATE abonos a JOIN historialabonos h ON a.idabonos = h.idabonos SET a.metodopago = h.metodopago  WHERE h.metodopago IS NOT NULL;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 89)
        {
            // Steps 89 to 98 recreate the first triggers, the ones without accion, only where
            // TriggerExiste reports them absent. When the trigger exists, whatever its body, the
            // else branch only calls ActualizarVersionDB, so triggers recreated by steps 60 to 69
            // keep writing accion. If the CREATE throws, the catch logs it and ActualizarVersionDB
            // is skipped.
            if (!TriggerExiste("after_factura_insert", "factura"))
            {
                try
                {
                    ConsultasGenerales("CREATE TRIGGER after_factura_insert\r\nAFTER INSERT ON factura\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('factura', NEW.IDFactura);\r\nEND;   ");

                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 90)
        {
            if (!TriggerExiste("after_factura_update", "factura"))
            {
                try
                {
                    ConsultasGenerales("CREATE TRIGGER after_factura_update\r\nAFTER update   ON factura\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('factura', NEW.IDFactura);\r\nEND;");
                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 91)
        {
            if (!TriggerExiste("after_articulo_update", "articulo"))
            {
                try
                {

                    ConsultasGenerales("CREATE TRIGGER after_articulo_update\r\nAFTER update   ON articulo\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('articulo', NEW.ID);\r\nEND;");
                    ActualizarVersionDB(idVersionDb);

                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }

            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 92)
        {
            if (!TriggerExiste("after_articulo_insert", "articulo"))
            {
                try
                {

                    ConsultasGenerales("CREATE TRIGGER after_articulo_insert\r\nAFTER insert   ON articulo\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('articulo', NEW.ID);\r\nEND;");
                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 93)
        {
            if (!TriggerExiste("after_usuarios_update", "usuarios"))
            {
                try
                {
                    ConsultasGenerales("CREATE TRIGGER after_usuarios_update\r\nAFTER update   ON usuarios\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('usuario', NEW.ID);\r\nEND;");
                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 94)
        {
            if (!TriggerExiste("after_usuarios_insert", "usuarios"))
            {
                try
                {

                    ConsultasGenerales("CREATE TRIGGER after_usuarios_insert\r\nAFTER insert   ON usuarios\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('usuario', NEW.ID);\r\nEND;");
                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 95)
        {
            if (!TriggerExiste("after_empleados_update", "empleados"))
            {
                try
                {

                    ConsultasGenerales("CREATE TRIGGER after_empleados_update\r\nAFTER update   ON empleados\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('empleado', NEW.ID);\r\nEND;");
                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }

            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 96)
        {
            if (!TriggerExiste("after_empleados_insert", "empleados"))
            {
                try
                {
                    ConsultasGenerales("CREATE TRIGGER after_empleados_insert\r\nAFTER insert   ON empleados\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('empleado', NEW.ID);\r\nEND;");
                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }

            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }
        if (idVersionDb == 97)
        {
            if (!TriggerExiste("after_abonos_update", "abonos"))
            {
                try
                {
                    // The inner test repeats the outer one, so the CREATE still runs only when the
                    // trigger is absent at that moment.
                    if (!TriggerExiste("after_abonos_update", "abonos"))
                    {
                        ConsultasGenerales("CREATE TRIGGER after_abonos_update\r\nAFTER update   ON abonos\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('abono', NEW.idabonos);\r\nEND;");
                    }
                    //actuliza la version de la base de datos
                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }

            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }

        if (idVersionDb == 98)
        {
            if (!TriggerExiste("after_abonos_insert", "abonos"))
            {
                try
                {
                    if (!TriggerExiste("after_abonos_insert", "abonos"))
                    {
                        ConsultasGenerales("CREATE TRIGGER after_abonos_insert\r\nAFTER insert   ON abonos\r\nFOR EACH ROW\r\nBEGIN\r\n    INSERT INTO solicitudes_online (tipo, idregistro)\r\n    VALUES ('abono', NEW.idabonos);\r\nEND;");
                    }

                    //actuliza la version de la base de datos
                    ActualizarVersionDB(idVersionDb);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }

            }
            else
            {
                ActualizarVersionDB(idVersionDb);
            }
        }

        if (idVersionDb == 99)
        {
            //conduce
            ConsultasGenerales(" ALTER TABLE `conduce`  CHANGE COLUMN `estado` `estado` VARCHAR(45) NULL DEFAULT 'impreso'; ");
            // Changes only the default of conduce.estado, to 'impreso'. conduce itself is created
            // by a check after the chain, so this step needs a call in which that check has
            // already run.
            ActualizarVersionDB(idVersionDb);

        }
        if (idVersionDb == 100)
        {
            // factura_recibida has no existence check. It carries the columns that steps 47, 48
            // and 84 and the later factura checks add to factura, down to pendientePago,
            // FechaPendientePago and fechaVencimientoComprovante, and the same unique key on
            // id_factura_online.
            ConsultasGenerales(" CREATE TABLE `factura_recibida` (\r\n" +
        "  `IDFactura` int NOT NULL AUTO_INCREMENT,\r\n" +
        "  `FechaFactura` datetime(6) DEFAULT CURRENT_TIMESTAMP(6),\r\n" +
        "  `IDusuario` int DEFAULT '0',\r\n" +
        "  `IDEmpleado` int DEFAULT NULL,\r\n" +
        "  `Total` double DEFAULT NULL,\r\n" +
        "  `TipoFactura` varchar(10) DEFAULT NULL,\r\n" +
        "  `FacturaEspeciales` varchar(50) DEFAULT NULL,\r\n" +
        "  `FechaLimitePago` date DEFAULT NULL,\r\n" +
        "  `Estado` varchar(50) DEFAULT NULL,\r\n" +
        "  `Adeudado` double DEFAULT NULL,\r\n" +
        "  `Pagado` double DEFAULT NULL,\r\n" +
        "  `Codigo` varchar(20) DEFAULT NULL,\r\n" +
        "  `ITBIS` double DEFAULT NULL,\r\n" +
        "  `NCF` varchar(50) DEFAULT NULL,\r\n" +
        "  `Descuento` double DEFAULT NULL,\r\n" +
        "  `VentGravada` double DEFAULT NULL,\r\n" +
        "  `VentExenta` double DEFAULT NULL,\r\n" +
        "  `VentBruta` double DEFAULT NULL,\r\n" +
        "  `ClienteNuevo` varchar(1) DEFAULT NULL,\r\n" +
        "  `NombreCliente` varchar(50) DEFAULT NULL,\r\n" +
        "  `CedulaCliente` varchar(50) DEFAULT NULL,\r\n" +
        "  `TelefonoCliente` varchar(50) DEFAULT NULL,\r\n" +
        "  `DireccionCliente` varchar(50) DEFAULT NULL,\r\n" +
        "  `nota` text,\r\n" +
        "  `efectivoRecibido` double DEFAULT NULL,\r\n" +
        "  `vuelta` double DEFAULT NULL,\r\n" +
        "  `vendedor` int DEFAULT NULL,\r\n" +
        "  `id_factura_online` int DEFAULT NULL,\r\n" +
        "  `tipoPago` varchar(20) DEFAULT NULL,\r\n" +
        "  `pendientePago` varchar(1) DEFAULT NULL,\r\n" +
        "  `FechaPendientePago` datetime(6) DEFAULT NULL,\r\n" +
        "  `fechaVencimientoComprovante` datetime(6) DEFAULT NULL,\r\n" +
        "  PRIMARY KEY (`IDFactura`),\r\n" +
        "  UNIQUE KEY `id_factura_online_UNIQUE` (`id_factura_online`)\r\n" +
        ") ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 101)
        {
            // detalle_factura_recibida has the same columns as detatalle_preventa from step 34.
            ConsultasGenerales(" CREATE TABLE `detalle_factura_recibida` (\r\n" +
            "  `ID` int NOT NULL AUTO_INCREMENT,\r\n" +
            "  `IDFactura` int DEFAULT NULL,\r\n" +
            "  `IDArticulo` int DEFAULT NULL,\r\n" +
            "  `P_D` varchar(10) DEFAULT NULL,\r\n" +
            "  `Cantidad` double DEFAULT NULL,\r\n" +
            "  `FacturaEspeciales` varchar(50) DEFAULT NULL,\r\n" +
            "  `Total` double DEFAULT NULL,\r\n" +
            "  `FechaFactura` datetime(6) DEFAULT NULL,\r\n" +
            "  `Formato` varchar(50) DEFAULT NULL,\r\n" +
            "  `GravadoITBIS` varchar(1) DEFAULT NULL,\r\n" +
            "  `ITBIS` double DEFAULT NULL,\r\n" +
            "  `ArticuloNombre` varchar(50) DEFAULT NULL,\r\n" +
            "  `ArticuloPrecioCompra` double DEFAULT NULL,\r\n" +
            "  `ArticuloPrecioVendido` double DEFAULT NULL,\r\n" +
            "  `ArticuloCodigo` varchar(50) DEFAULT NULL,\r\n" +
            "  `Unidades` double DEFAULT NULL,\r\n" +
            "  `PrecDetalle` double DEFAULT NULL,\r\n" +
            "  `PrecPorMayor` double DEFAULT NULL,\r\n" +
            "  `FormatoDetalle` varchar(50) DEFAULT NULL,\r\n" +
            "  `FormatoPorMayor` varchar(50) DEFAULT NULL,\r\n" +
            "  PRIMARY KEY (`ID`)\r\n" +
            "); ");
            ActualizarVersionDB(idVersionDb);
        }

        //aumentar tiempo de la columna FechaFactura
        if (idVersionDb == 102)
        {
            // Gives factura.FechaFactura microsecond precision and an insert-time default.
            ConsultasGenerales(" ALTER TABLE `factura`  CHANGE COLUMN `FechaFactura` `FechaFactura` DATETIME(6) NULL DEFAULT CURRENT_TIMESTAMP(6) ;\r\n");
            ActualizarVersionDB(idVersionDb);
        }

        // Tests 102 again, so it runs in this call only if idVersionDb is still 102 once the block
        // above has finished.
        if (idVersionDb == 102)
        {
            ConsultasGenerales(" ALTER TABLE `datosempresa`  ADD COLUMN `logo` LONGBLOB ;");
            ActualizarVersionDB(idVersionDb);
        }

        if (idVersionDb == 103)
        {
            // esperarVuelta goes after tiempoInactividad, the column from step 56. Its DEFAULT 1
            // is stored as the text '1' in this VARCHAR(1).
            ConsultasGenerales("ALTER TABLE `configuracion`  ADD COLUMN `esperarVuelta` VARCHAR(1) NULL DEFAULT 1 AFTER `tiempoInactividad`; ");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 104)
        {
            System.Diagnostics.Debug.WriteLine("DELIMITER $$\r\n" +
                                             "\r\n" +
                                             "CREATE TRIGGER trg_insert_privilegios\r\n" +
                                             "AFTER INSERT ON empleados\r\n" +
                                             "FOR EACH ROW\r\n" +
                                             "BEGIN\r\n" +
                                             "  INSERT INTO privilegios (\r\n" +
                                             "    idEmpleado,\r\n" +
                                             "    VenderPorMayor, HacerDescuento, VerCaja, VerFactura, VerCliente,\r\n" +
                                             "    VerEmpleado, VerProveedores, VerInventario, VerAlertas, VerInform,\r\n" +
                                             "    VerAnulacion, VerDesembolso, VerConfiguracion, PrivilegiosVenderCaja,\r\n" +
                                             "    Privilegioscuadrar, cotizacion, PrivilegiosverFactura, PrivilegiosfacturaCompra,\r\n" +
                                             "    PrivilegiosHacerReciboIngreso, PrivilegiosHacerReciboEgreso, PrivilegiosHistorialCuentaPorPagar,\r\n" +
                                             "    PrivilegiosFacturaFormales, PrivilegiosHistorialCuentasCobrar, PrivilegiosHistorialFacturaCompra,\r\n" +
                                             "    PrivilegiosHistorialIngresos, PrivilegiosHistorialEgreso, PrivilegiosAgregarUsuario,\r\n" +
                                             "    PrivilegiosBuscarModificarUsurio, PrivilegiosAgregarEmpleado, PrivilegiosVerEmpleado,\r\n" +
                                             "    PrivilegiosAgregarProvedor, PrivilegiosVerProvedores, PrivilegiosVerInventario,\r\n" +
                                             "    PrivilegiosAgregarInventario, PrivilegiosActuralizarInventario, PrivilegiosAjusteProducto,\r\n" +
                                             "    PrivilegiosInformeGeneral, PrivilegiosReportedePagos, PrivilegiosReporteFacturas,\r\n" +
                                             "    PrivilegiosReporteFacturaCompra, PrivilegiosReportePagosFacturaCompra, PrivilegiosHacerDesembolso,\r\n" +
                                             "    PrivilegiosReporteDesembolso, PrivilegiosVerReporteFactura, NotaCredito,\r\n" +
                                             "    PrivilegiosDEBITOODEVOLUCION, PrivilegiosNOMINA, PrivilegiosCALCULLARPRESTACIONES,\r\n" +
                                             "    VerHistoriales, HistorialNotaCredito, HistorialDebitoDevolucion, VenderCredito,\r\n" +
                                             "    PrivilegiosHistorialDocumentoCancelado, PrivilegiosCobrar, PrivilegiosVerReporteCuadre,\r\n" +
                                             "    PrivilegiosEditarFondoInicio, PrivilegiosVerMes, PrivilegiosVerAno,\r\n" +
                                             "    guardarCompra, enviar, cobrar, existenciaInventario, restarInventario,\r\n" +
                                             "    permitirCualquierPrecio, descuentoCredito, conduce, SubirFacturaOnline,\r\n" +
                                             "    FacturaOnline, VentasVendedores, preventas, SolicitudCredito, SubirOnlineArticulo,\r\n" +
                                             "    SubirOnlineCliente, ListaClientes, SubirEmpleado, ListaEmpleados,\r\n" +
                                             "    ReporteVetaArticulo, InformeEgreso, ReporteVentas, CongGeneral,\r\n" +
                                             "    Privilegios, ConfNCF, ConfImpresora, configTBIS, FormatosCompra,\r\n" +
                                             "    CopiaSeguridad, configActualizar, hitorialVentasVendedores, pagosOnline,\r\n" +
                                             "    ListaProveedores\r\n" +
                                             "  )\r\n" +
                                             "  VALUES (\r\n" +
                                             "    NEW.id,\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N'),\r\n" +
                                             "    IF(NEW.Cargo = 'Administrador', 'Y', 'N'), IF(NEW.Cargo = 'Administrador', 'Y', 'N')\r\n" +
                                             "  );\r\n" +
                                             "END$$\r\n" +
                                             "\r\n" +
                                             "DELIMITER ;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 105)
        {
            // correo and telefono go after articulo_existencia, the only column step 58 created.
            ConsultasGenerales("ALTER TABLE `configuracion_app` \r\n" +
            "ADD COLUMN `correo` VARCHAR(45) NULL AFTER `articulo_existencia`,\r\n" +
            "ADD COLUMN `telefono` VARCHAR(45) NULL AFTER `correo`;\r\n");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 106)
        {
            // AFTER `total` relies on the total column that a check near the end adds to
            // notacredito. On a database lacking that column, the check must have run in an
            // earlier call.
            ConsultasGenerales("  ALTER TABLE `notacredito` ADD COLUMN `estado` VARCHAR(45) NULL DEFAULT 'normal' AFTER `total`;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 107)
        {
            // Step 108 places estado after CodigoDetalle, so this step must come first. When step
            // 108 runs, existing articulo rows take estado 'activo'.
            ConsultasGenerales(" ALTER TABLE  `articulo` ADD COLUMN `CodigoDetalle` VARCHAR(45) NULL ;");
            ActualizarVersionDB(idVersionDb);
        }
        if (idVersionDb == 108)
        {
            ConsultasGenerales(" ALTER TABLE  `articulo` ADD COLUMN `estado` VARCHAR(45) NULL DEFAULT 'activo' AFTER `CodigoDetalle`;");
            ActualizarVersionDB(idVersionDb);
        }
        // Shows the value idVersionDb holds after the chain, in place of the value read from the
        // table at the start.
        lbVersionDB.Text = idVersionDb.ToString();
        // From here the checks run on every call, whatever idVersionDb holds. Each pairs a query
        // that reads a column or table with the statement that adds it. Several chain steps rely
        // on objects added here, such as solicitudes_online, conduce, notacredito.total and
        // historialabonos.metodopago, and they see them only if an earlier call already got this
        // far.
        verificarActualizar("SELECT fechaEndorse from  historialabonoscuentaporpagar",
                   "ALTER TABLE `historialabonoscuentaporpagar` ADD COLUMN `fechaEndorse` DATETIME(6) NULL AFTER `Estado`");
        // These three repeat the checks of step 38, so the columns are looked for on every call,
        // not only when the stored version is 38.
        verificarActualizar("SELECT estado from configuracion", "ALTER TABLE `configuracion` ADD COLUMN `Estado` VARCHAR(20)  NULL ");
        verificarActualizar("SELECT FechaAct from configuracion", " ALTER TABLE `configuracion` ADD COLUMN `FechaAct` DATETIME NULL DEFAULT now()   ; ");
        verificarActualizar("SELECT vencido from configuracion", " ALTER TABLE `configuracion` ADD COLUMN `vencido` VARCHAR(1)  NULL ; ");

        // The ALTERs in the privilegios checks use AFTER clauses: enviar after guardarCompra,
        // cobrar after enviar, permitirCualquierPrecio after restarInventario, descuentoCredito
        // after permitirCualquierPrecio and conduce after descuentoCredito. Their order here
        // matters, because moving one above the column it follows makes its ALTER name a column
        // that may not exist yet.
        verificarActualizar("SELECT `guardarCompra` FROM `privilegios`;",
                "ALTER TABLE `privilegios` ADD COLUMN `guardarCompra` VARCHAR(1) NULL DEFAULT 'N'; ");



        verificarActualizar("SELECT enviar FROM privilegios;",
                 "ALTER TABLE `privilegios`  ADD COLUMN `enviar` VARCHAR(1) NULL DEFAULT 'N' AFTER `guardarCompra`;");

        verificarActualizar("SELECT cobrar FROM privilegios;",
                "ALTER TABLE `privilegios`  ADD COLUMN `cobrar` VARCHAR(1) NULL DEFAULT 'N' AFTER `enviar`;");

        verificarActualizar("SELECT `existenciaInventario` FROM `privilegios`;",
                "ALTER TABLE `privilegios` ADD COLUMN `existenciaInventario` VARCHAR(1) NULL DEFAULT 'N'; ");

        verificarActualizar("SELECT `restarInventario` FROM `privilegios`;",
                "ALTER TABLE `privilegios` ADD COLUMN `restarInventario` VARCHAR(1) NULL DEFAULT 'N'; ");



        verificarActualizar("SELECT `permitirCualquierPrecio` FROM `privilegios`;",
                "ALTER TABLE `privilegios` \r\n" +
                "ADD COLUMN `permitirCualquierPrecio` VARCHAR(1) NULL DEFAULT 'N' AFTER `restarInventario`;");

        // The second argument adds descuentoCredito and then, in the same string, gives 'Y' to the
        // row whose idEmpleado is 1 and 'N' to the other rows its WHERE clause reaches.
        verificarActualizar("SELECT `descuentoCredito` FROM `privilegios`;  ",
                "ALTER TABLE `privilegios`" +
                "ADD COLUMN `descuentoCredito` VARCHAR(1) NULL DEFAULT 'N' AFTER `permitirCualquierPrecio`;" +
                "    UPDATE privilegios SET `descuentoCredito` = CASE WHEN `idEmpleado` = 1 THEN 'Y' ELSE 'N' END where id <>4534534;");


        verificarActualizar(" select conduce  from privilegios ", "ALTER TABLE `privilegios` \r\n" +
                "ADD COLUMN `conduce` VARCHAR(1) NULL DEFAULT 'N' AFTER `descuentoCredito`;\r\n");


        // Here the first argument is an UPDATE, not a SELECT. It gives the privilegios row with id
        // 1 the value 'Y' for enviar and cobrar, and the second argument is the ALTER for cobrar.
        verificarActualizar("UPDATE `privilegios` SET `enviar`='Y', `cobrar`='Y' WHERE `id`='1';",
                "ALTER TABLE `privilegios`  ADD COLUMN `cobrar` VARCHAR(1) NULL DEFAULT 'N' AFTER `enviar`;");

        // Same enviar and cobrar probes as above; these ALTERs place the columns after
        // PrivilegiosVerAno instead.
        verificarActualizar("SELECT `enviar` FROM `privilegios`;",
                "ALTER TABLE `privilegios` ADD COLUMN `enviar` VARCHAR(1) NULL DEFAULT 'N' AFTER `PrivilegiosVerAno`; ");

        verificarActualizar("SELECT `cobrar` FROM `privilegios`;",
                "ALTER TABLE `privilegios` ADD COLUMN `cobrar` VARCHAR(1) NULL DEFAULT 'N' AFTER `PrivilegiosVerAno`; ");


        // solicitudes_online is what the triggers of steps 22 to 31 and 60 to 69 write into, and
        // what steps 59, 70 and 71 alter or clean. Because it is created here, after the chain,
        // those steps see it only on later calls. The trigger inserts name only tipo, idregistro
        // and accion, so every logged row starts with estado 'pendiente'.
        verificarActualizar("SELECT * from  solicitudes_online; ", "CREATE TABLE `solicitudes_online` (`idsolicitudes_online` INT NOT NULL  AUTO_INCREMENT,\r\n" +
            "  `estado` VARCHAR(45) NULL  DEFAULT 'pendiente', \r\n" +
            "  `tipo` VARCHAR(45) NULL,\r\n" +
            "  `idregistro` INT NULL, PRIMARY KEY(`idsolicitudes_online`));");

        verificarActualizar(
                   " select * from solocitud_ncf ",
                   "CREATE TABLE `solocitud_ncf` (\r\n" +
                   "  `idsolocitud_ncf` int(11) NOT NULL AUTO_INCREMENT,\r\n" +
                   "  `fecha` datetime DEFAULT CURRENT_TIMESTAMP,\r\n" +
                   "  `identificador` varchar(45) DEFAULT NULL,\r\n" +
                   "  `tiponcd` varchar(45) DEFAULT NULL,\r\n" +
                   "  `fecha_respuesta` datetime DEFAULT NULL,\r\n" +
                   "  `estado` varchar(45) DEFAULT NULL,\r\n" +
                   "  PRIMARY KEY (`idsolocitud_ncf`)\r\n" +
                   ") ENGINE=InnoDB DEFAULT CHARSET=utf8;\r\n"
                   );

        verificarActualizar(
                   " select * from registros_ncf ",
                   "CREATE TABLE `registros_ncf` (\r\n" +
                   "  `idregistros_ncf` int(11) NOT NULL AUTO_INCREMENT,\r\n" +
                   "  `identificador` varchar(45) DEFAULT NULL,\r\n" +
                   "  `fecha` datetime DEFAULT CURRENT_TIMESTAMP,\r\n" +
                   "  `estado` varchar(45) DEFAULT NULL,\r\n" +
                   "  PRIMARY KEY(`idregistros_ncf`)\r\n" +
                   ") ENGINE = InnoDB AUTO_INCREMENT = 4 DEFAULT CHARSET = utf8;");
        
        // conduce is created here with no default for estado; step 99 later gives that column the
        // default 'impreso'.
        verificarActualizar("SELECT *  FROM  conduce;", "CREATE TABLE `conduce` (\r\n" +
                    "  `idconduce` INT NOT NULL AUTO_INCREMENT,\r\n" +
                    "  `fecha` DATETIME NULL DEFAULT now(),\r\n" +
                    "  `estado` VARCHAR(45) NULL,\r\n" +
                    "  `IDFactura` INT NULL,\r\n" +
                    "  PRIMARY KEY (`idconduce`));\r\n");
        verificarActualizar("SELECT *  FROM  detalle_conduce;", "CREATE TABLE `detalle_conduce` (\r\n" +
                    "  `iddetalle_conduce` INT NOT NULL AUTO_INCREMENT,\r\n" +
                    "  `idconduce` INT NULL,\r\n" +
                    "  `idarticulo` INT NULL,\r\n" +
                    "  `cantidad` DOUBLE NULL,\r\n" +
                    "  PRIMARY KEY(`iddetalle_conduce`));");
        verificarActualizar("SELECT `fechaVencimientoComprobante` FROM `datosempresa`;",
                   "ALTER TABLE `datosempresa` ADD COLUMN `fechaVencimientoComprobante` DATETIME NULL DEFAULT now()");

        verificarActualizar("SELECT `nota` FROM `datosempresa`;",
                   "ALTER TABLE `datosempresa` ADD COLUMN `nota` VARCHAR(200) NULL ; ");

        verificarActualizar("SELECT `margen` FROM `datosempresa`;",
                   "ALTER TABLE `datosempresa` ADD COLUMN `margen` INT(11) NULL DEFAULT '360' ; ");

        verificarActualizar("SELECT `eslogan` FROM `datosempresa`;",
            "ALTER TABLE `datosempresa` ADD COLUMN `eslogan` VARCHAR(200) NULL ");



        // This esperarVuelta belongs to datosempresa and is VARCHAR(10) with default 'True'; step
        // 103 adds a separate esperarVuelta column to configuracion.
        verificarActualizar("SELECT `esperarVuelta` FROM `datosempresa`;",
                   "ALTER TABLE `datosempresa` ADD COLUMN `esperarVuelta` VARCHAR(10) NULL DEFAULT 'True' AFTER `RNC`;  ");
        // These factura checks build columns that factura_recibida in step 100 and preventa below
        // also carry. vendedor must exist before the id_factura_online ALTER, which places the new
        // column after it.
        verificarActualizar("SELECT `nota` FROM `factura`;",
                   "ALTER TABLE `factura` ADD COLUMN `nota` TEXT NULL ");

        verificarActualizar("SELECT `efectivoRecibido` FROM `factura`;",
                  "ALTER TABLE `factura` ADD COLUMN `efectivoRecibido` DOUBLE NULL ");
      
        verificarActualizar("SELECT `vuelta` FROM `factura`;",
                 "ALTER TABLE `factura`  ADD COLUMN `vuelta` DOUBLE NULL;  ");
  
        verificarActualizar("SELECT `vendedor` FROM `factura`;",
                 "ALTER TABLE `factura` ADD COLUMN `vendedor` INT(11) NULL ");
       
        // correo must exist before the facturasPermitidas ALTER further down, which places that
        // column after correo.
        verificarActualizar("SELECT `vendedor` FROM `usuarios`;",
                 "ALTER TABLE `usuarios` ADD COLUMN `vendedor` INT(11) NULL    ");

        verificarActualizar("SELECT `provincia` FROM `usuarios`;",
                 "ALTER TABLE `usuarios` ADD COLUMN `provincia` VARCHAR(45) NULL ");
  
        verificarActualizar("SELECT `region` FROM `usuarios`;",
                 "ALTER TABLE `usuarios` ADD COLUMN `region` VARCHAR(45) NULL ");

        verificarActualizar("SELECT `correo` FROM `usuarios`;",
                 "ALTER TABLE `usuarios` ADD COLUMN `correo` VARCHAR(45) NULL ");

        // Adding an AUTO_INCREMENT column numbers the rows already in detallecotizacion 1, 2, 3
        // and so on, so the new primary key is filled and unique at once.
        verificarActualizar("SELECT `iddetallecotizacion` FROM `detallecotizacion`;",
                 "ALTER TABLE `detallecotizacion` ADD COLUMN `iddetallecotizacion` INT(11) NOT NULL AUTO_INCREMENT ,ADD PRIMARY KEY (`iddetallecotizacion`) ");

        verificarActualizar("SELECT `precio` FROM `detallecotizacion`;",
                "ALTER TABLE `detallecotizacion` ADD COLUMN `precio` DOUBLE NULL ");

        verificarActualizar("SELECT `precioMinimo` FROM `articulo`;",
                "ALTER TABLE `articulo` ADD COLUMN `precioMinimo` DOUBLE NULL ");

        verificarActualizar("SELECT `margenMinimo` FROM `articulo`;",
                "ALTER TABLE `articulo` ADD COLUMN `margenMinimo` DOUBLE NULL ");


        // historialabonos columns: idabonos and metodopago are the two that step 88 joins on and
        // copies from.
        verificarActualizar("SELECT `IDEmpleado` FROM `historialabonos`;",
                "ALTER TABLE `historialabonos`  ADD COLUMN `IDEmpleado` INT(11) NULL ");

        verificarActualizar("SELECT `idfacturaingreso` FROM `historialabonos`;",
                "ALTER TABLE `historialabonos`  ADD COLUMN `idfacturaingreso` INT(11) NULL ");
        verificarActualizar("SELECT `MontoPend` FROM `historialabonos`;",
                "ALTER TABLE `historialabonos`  ADD COLUMN `MontoPend` DOUBLE NULL ");
  
        verificarActualizar("SELECT `Acreditado` FROM `historialabonos`;",
                "ALTER TABLE `historialabonos`  ADD COLUMN `Acreditado` DOUBLE NULL ");
        
        verificarActualizar("SELECT `balance` FROM `historialabonos`;",
                 "ALTER TABLE `historialabonos`  ADD COLUMN `balance` DOUBLE NULL ");
      
        verificarActualizar("SELECT `nota` FROM `historialabonos`;",
                    "ALTER TABLE `historialabonos` ADD COLUMN `nota` TEXT NULL  ");
        
        verificarActualizar("SELECT `ndocumento` FROM `historialabonos`;",
                    "ALTER TABLE `historialabonos` ADD COLUMN `ndocumento` VARCHAR(45) NULL  ");
      
        verificarActualizar("SELECT `metodopago` FROM `historialabonos`;",
                   "ALTER TABLE `historialabonos` ADD COLUMN `metodopago` VARCHAR(45) NULL  ");

        verificarActualizar("SELECT `idabonos` FROM `historialabonos`;",
                    "ALTER TABLE `historialabonos`  ADD COLUMN `idabonos` INT(11) NULL ");

        // abonos is created here only in its base shape. IDEmpleado (step 53), metodopago (step
        // 87) and id_pago_online (a check below) are added afterwards, and step 79 changes fecha
        // from date to TIMESTAMP.
        verificarActualizar("SELECT * FROM `abonos`;",
                    "CREATE TABLE `abonos` (" +
                    "  `idabonos` int(11) NOT NULL AUTO_INCREMENT," +
                    "  `fecha` date DEFAULT NULL," +
                    "  `IDUsuraio` int(11) DEFAULT NULL," +
                    "  `TotalBalanceAnt` double DEFAULT '0'," +
                    "  `TotalAbonadoAhora` double DEFAULT '0'," +
                    "  `TotalBalanceActual` double DEFAULT '0'," +
                    "  `Estado` varchar(45) DEFAULT 'normal'," +
                    "  `vendedor` int(11) DEFAULT NULL," +
                    "  PRIMARY KEY(`idabonos`)" +
                    ") ENGINE = InnoDB AUTO_INCREMENT = 335 DEFAULT CHARSET = utf8; ");
        // DECIMAL with no precision is DECIMAL(10,0) in MySQL, so montoAnt keeps whole numbers
        // only: 12.75 is stored as 13.
        verificarActualizar("SELECT montoAnt FROM `notacredito`;",
                "ALTER TABLE `notacredito`  ADD COLUMN `montoAnt` decimal NULL DEFAULT '0' ");
   
        // total is VARCHAR(45), so SQL arithmetic on it relies on MySQL converting the text to a
        // number. Step 106 places estado after this column.
        verificarActualizar("SELECT total FROM `notacredito`;",
                "ALTER TABLE `notacredito` ADD COLUMN `total` VARCHAR(45) NULL");

        // This CREATE gives detallenotacredito the VARCHAR(45) columns that steps 72 and 75 widen
        // and that step 81 extends with IDArticulo.
        verificarActualizar("SELECT * FROM `detallenotacredito`;",
                "CREATE TABLE `detallenotacredito` (" +
                "  `iddetalleNotaCredito` int(11) NOT NULL AUTO_INCREMENT," +
                "  `idNotaCredito` int(11) DEFAULT NULL," +
                "  `codigo` varchar(45) DEFAULT NULL," +
                "  `cantidad` varchar(45) DEFAULT NULL," +
                "  `formato` varchar(45) DEFAULT NULL," +
                "  `nombre` varchar(45) DEFAULT NULL," +
                "  `precio` varchar(45) DEFAULT NULL," +
                "  `itbis` varchar(45) DEFAULT NULL," +
                "  PRIMARY KEY(`iddetalleNotaCredito`)" +
                ") ENGINE = InnoDB DEFAULT CHARSET = utf8; ");


        verificarActualizar("SELECT app FROM `empleados`;",
                " ALTER TABLE `empleados`  ADD COLUMN `app` VARCHAR(1) NULL ");

        verificarActualizar("SELECT idempleado FROM `desembolso`;",
                "ALTER TABLE `desembolso` ADD COLUMN `idempleado` INT(11) NULL ");
        // decimal(8, 2) stores up to six digits before the point and two after, so the largest
        // monto is 999999.99.
        verificarActualizar("SELECT * FROM `depositobancario`;",
                " CREATE TABLE `depositobancario` (" +
                "  `iddepositobancario` int(11) NOT NULL AUTO_INCREMENT," +
                "  `monto` decimal(8, 2) DEFAULT NULL," +
                "  `fecha` datetime DEFAULT CURRENT_TIMESTAMP," +
                "  `esatado` varchar(15) DEFAULT 'normal'," +
                "  `tipo` varchar(15) DEFAULT NULL," +
                "  PRIMARY KEY(`iddepositobancario`)" +
                ") ENGINE = InnoDB DEFAULT CHARSET = utf8; ");

        // Same pair as the one inside step 49, looked for on every call.
        verificarActualizar("SELECT `nombreCliente`  FROM `cotizacion`;",
                 "ALTER TABLE `cotizacion` ADD COLUMN `nombreCliente` VARCHAR(45) NULL AFTER `TipoCliente`,ADD COLUMN `RNCCliente` VARCHAR(45) NULL AFTER `nombreCliente`,ADD COLUMN `DireccionCliente` VARCHAR(100) NULL AFTER `RNCCliente`,ADD COLUMN `TelefonoCliente` VARCHAR(13); ");

        verificarActualizar("SELECT `mostrarInforacion`  FROM `datosempresa`;",
            "ALTER TABLE `datosempresa` ADD COLUMN `mostrarInforacion` VARCHAR(10) NULL DEFAULT 'True' AFTER `eslogan`;");

        verificarActualizar("SELECT `mostrarInforacion`  FROM `datosempresa`;",
            "ALTER TABLE `datosempresa` ADD COLUMN `mostrarInforacion` VARCHAR(10) NULL DEFAULT 'True' AFTER `eslogan`;");

        // The ALTER adds the column and a unique index in one statement. MySQL lets many rows hold
        // NULL in a unique column, so invoices without an online id never clash, while two
        // invoices with the same online id cannot both be stored.
        verificarActualizar("SELECT `id_factura_online`  FROM  factura;",
           "ALTER TABLE `factura`  ADD COLUMN `id_factura_online` INT(11) NULL AFTER `vendedor`,ADD UNIQUE INDEX `id_factura_online_UNIQUE` (`id_factura_online` ASC);");

        verificarActualizar("SELECT `tipoPago` FROM `factura`;",
           "       ALTER TABLE `factura` ADD COLUMN `tipoPago` VARCHAR(20) NULL AFTER `id_factura_online`; ");
        // Same pattern for abonos: id_pago_online goes after vendedor, with a unique index that
        // allows many NULLs.
        verificarActualizar("SELECT `id_pago_online`  FROM  abonos;",
           "   ALTER TABLE `abonos`  ADD COLUMN `id_pago_online` INT(11) NULL AFTER `vendedor`, ADD UNIQUE INDEX `id_pago_online_UNIQUE` (`id_pago_online` ASC); ");

        verificarActualizar("SELECT `facturasPermitidas`  FROM  usuarios;",
           "   ALTER TABLE `usuarios` ADD COLUMN `facturasPermitidas` INT(11) NULL AFTER `correo`;");

        // preventa has the factura columns up to id_factura_online, with the same unique key. The
        // modo check below adds one more column after id_factura_online.
        verificarActualizar("SELECT *  FROM  preventa;",
                        "\r\n            CREATE TABLE `preventa` (\r\n" +
                        "              `IDFactura` int(11) NOT NULL AUTO_INCREMENT,\r\n" +
                        "              `FechaFactura` datetime(6) DEFAULT NULL,\r\n" +
                        "              `IDusuario` int(11) DEFAULT NULL,\r\n" +
                        "              `IDEmpleado` int(11) DEFAULT NULL,\r\n" +
                        "              `Total` double DEFAULT NULL,\r\n" +
                        "              `TipoFactura` varchar(10) DEFAULT NULL,\r\n" +
                        "              `FacturaEspeciales` varchar(50) DEFAULT NULL,\r\n" +
                        "              `FechaLimitePago` date DEFAULT NULL,\r\n" +
                        "              `Estado` varchar(50) DEFAULT NULL,\r\n" +
                        "              `Adeudado` double DEFAULT NULL,\r\n" +
                        "              `Pagado` double DEFAULT NULL,\r\n" +
                        "              `Codigo` varchar(20) DEFAULT NULL,\r\n" +
                        "              `ITBIS` double DEFAULT NULL,\r\n" +
                        "              `NCF` varchar(50) DEFAULT NULL,\r\n" +
                        "              `Descuento` double DEFAULT NULL,\r\n" +
                        "              `VentGravada` double DEFAULT NULL,\r\n" +
                        "              `VentExenta` double DEFAULT NULL,\r\n" +
                        "              `VentBruta` double DEFAULT NULL,\r\n" +
                        "              `ClienteNuevo` varchar(1) DEFAULT NULL,\r\n" +
                        "              `NombreCliente` varchar(50) DEFAULT NULL,\r\n" +
                        "              `CedulaCliente` varchar(50) DEFAULT NULL,\r\n" +
                        "              `TelefonoCliente` varchar(50) DEFAULT NULL,\r\n" +
                        "              `DireccionCliente` varchar(50) DEFAULT NULL,\r\n" +
                        "              `nota` text,\r\n" +
                        "              `efectivoRecibido` double DEFAULT NULL,\r\n" +
                        "              `vuelta` double DEFAULT NULL,\r\n" +
                        "              `vendedor` int(11) DEFAULT NULL,\r\n" +
                        "              `id_factura_online` int(11) DEFAULT NULL,\r\n" +
                        "              PRIMARY KEY(`IDFactura`),\r\n" +
                        "              UNIQUE KEY `id_factura_online_UNIQUE` (`id_factura_online`)\r\n" +
                        "            ) ENGINE = InnoDB AUTO_INCREMENT = 10559 DEFAULT CHARSET = utf8;\r\n" +
                        "        ");

        // Existing preventa rows take modo 'A' when this column is added.
        verificarActualizar("SELECT `modo`  FROM  preventa;",
          "ALTER TABLE `preventa` \r\nADD COLUMN `modo` VARCHAR(45) NULL DEFAULT 'A' AFTER `id_factura_online`;");

        // Same pair as the earlier facturasPermitidas check.
        verificarActualizar("SELECT `facturasPermitidas`  FROM  usuarios;",
           "   ALTER TABLE `usuarios` ADD COLUMN `facturasPermitidas` INT(11) NULL AFTER `correo`;");
        // Same pair that step 34 passes, run here on every call, so the probe happens even on
        // databases whose stored version is past 34.
        verificarActualizar("SELECT *  FROM  detatalle_preventa;",
            "CREATE TABLE `detatalle_preventa` (\r\n" +
"  `ID` int(11) NOT NULL AUTO_INCREMENT,\r\n" +
"  `IDFactura` int(11) DEFAULT NULL,\r\n" +
"  `IDArticulo` int(11) DEFAULT NULL,\r\n" +
"  `P_D` varchar(10) DEFAULT NULL,\r\n" +
"  `Cantidad` double DEFAULT NULL,\r\n" +
"  `FacturaEspeciales` varchar(50) DEFAULT NULL,\r\n" +
"  `Total` double DEFAULT NULL,\r\n" +
"  `FechaFactura` datetime(6) DEFAULT NULL,\r\n" +
"  `Formato` varchar(50) DEFAULT NULL,\r\n" +
"  `GravadoITBIS` varchar(1) DEFAULT NULL,\r\n" +
"  `ITBIS` double DEFAULT NULL,\r\n" +
"  `ArticuloNombre` varchar(50) DEFAULT NULL,\r\n" +
"  `ArticuloPrecioCompra` double DEFAULT NULL,\r\n" +
"  `ArticuloPrecioVendido` double DEFAULT NULL,\r\n" +
"  `ArticuloCodigo` varchar(50) DEFAULT NULL,\r\n" +
"  `Unidades` double DEFAULT NULL,\r\n" +
"  `PrecDetalle` double DEFAULT NULL,\r\n" +
"  `PrecPorMayor` double DEFAULT NULL,\r\n" +
"  `FormatoDetalle` varchar(50) DEFAULT NULL,\r\n" +
"  `FormatoPorMayor` varchar(50) DEFAULT NULL,\r\n" +
"  PRIMARY KEY (`ID`)\r\n" +
") ENGINE=InnoDB AUTO_INCREMENT=25134 DEFAULT CHARSET=utf8;");

        // Each seller report's detail names the invoice it counts (frmVendedorVentas).
        verificarActualizar("SELECT `IDFactura` FROM `detalle_reporte_vendedores`;",
            "ALTER TABLE `detalle_reporte_vendedores` ADD COLUMN `IDFactura` INT(11) NULL ");
    }
}
