/*
 * Reads one invoice, article, payment or employee record from MySQL by its key and turns it into
 * the text of a single SQL statement that writes those values back. An action code of "U" produces
 * an UPDATE keyed on the record's id, and any other code produces an INSERT that carries the same
 * id. The invoice and article builders load the row into a DataTable and splice the values into
 * the statement as literals, with text passed through textoSql. The payment and employee builders
 * read columns by position, bind them as parameters of a MySqlCommand, and pass that command to
 * FuncionesPropias.GetQueryWithParameters to get the text. Each method creates its own connection
 * and keeps no shared state, so the methods can be called independently and in any order.
 */
using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Principal2 : Form
    {



        /// <summary>
        /// Returns the UPDATE or INSERT text for the factura row whose IDFactura equals idFactura.
        /// Every column comes from the first row of the query result, and the database itself is
        /// not changed here.
        /// </summary>
        private string obtenerFacturaIndividual(string idFactura, string accion)
        {
            string resultado = "";

            // The connection is never opened explicitly here; DbDataAdapter.Fill opens a closed
            // connection for the duration of the fill and closes it again afterwards.
            MySqlConnection BConexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter comando;
            // Every nullable column is wrapped in IFNULL so no DBNull reaches the builders below.
            // Convert.ToDateTime throws on DBNull, and a bare DBNull concatenated into the text
            // would leave a numeric slot empty. A null FechaFactura therefore comes back as
            // 1900-01-01 00:00:00, and a null Total comes back as 0.
            string CONSULTA2 = @" 
SELECT 
    IDFactura,
    IFNULL(FechaFactura, '1900-01-01 00:00:00') AS FechaFactura,
    IFNULL(IDusuario, 0) AS IDusuario,
    IFNULL(IDEmpleado, 0) AS IDEmpleado,
    IFNULL(Total, 0) AS Total,
    IFNULL(TipoFactura, '') AS TipoFactura,
    IFNULL(FacturaEspeciales, '') AS FacturaEspeciales,
    IFNULL(FechaLimitePago, '1900-01-01') AS FechaLimitePago,
    IFNULL(Estado, '') AS Estado,
    IFNULL(Adeudado, 0) AS Adeudado,
    IFNULL(Pagado, 0) AS Pagado,
    IFNULL(Codigo, '') AS Codigo,
    IFNULL(ITBIS, 0) AS ITBIS,
    IFNULL(NCF, '') AS NCF,
    IFNULL(Descuento, 0) AS Descuento,
    IFNULL(VentGravada, 0) AS VentGravada,
    IFNULL(VentExenta, 0) AS VentExenta,
    IFNULL(VentBruta, 0) AS VentBruta,
    IFNULL(ClienteNuevo, '') AS ClienteNuevo,
    IFNULL(NombreCliente, '') AS NombreCliente,
    IFNULL(CedulaCliente, '') AS CedulaCliente,
    IFNULL(TelefonoCliente, '') AS TelefonoCliente,
    IFNULL(DireccionCliente, '') AS DireccionCliente,
    IFNULL(nota, '') AS nota,
    IFNULL(efectivoRecibido, 0) AS efectivoRecibido,
    IFNULL(vuelta, 0) AS vuelta,
    IFNULL(vendedor, 0) AS vendedor,
    IFNULL(id_factura_online, 0) AS id_factura_online,
    IFNULL(tipoPago, '') AS tipoPago,
    IFNULL(pendientePago, '') AS pendientePago,
    IFNULL(FechaPendientePago, '1900-01-01 00:00:00') AS FechaPendientePago
FROM factura where IDFactura =  @idFactura";

            comando = new MySqlDataAdapter(CONSULTA2, BConexion);
            // The lookup key is bound as a parameter rather than spliced into the SELECT, so the
            // id string is never parsed as SQL here.
            comando.SelectCommand.Parameters.AddWithValue("@idFactura", idFactura);
            DataTable tablaConsulta3 = new DataTable();
            // If no invoice matches, the table stays empty and the Rows[0] reads below throw
            // IndexOutOfRangeException. There is no catch in this method, so the exception reaches
            // the caller.
            comando.Fill(tablaConsulta3);

            // The comparison is exact and case-sensitive: only "U" selects the UPDATE, while "u",
            // an empty string or null all fall through to the INSERT.
            if (accion == "U")
            {
                // Numeric columns are appended through the object's default ToString without
                // quotes. Text columns are quoted and escaped with textoSql. FechaFactura and
                // FechaPendientePago are formatted as yyyy-MM-dd HH:mm:ss, and FechaLimitePago as
                // yyyy-MM-dd only. For example, a row with IDFactura 15 and Total 250 yields
                // "UPDATE factura SET ... Total=250, ... WHERE IDFactura=15; " followed by a
                // newline.
                resultado +=
                    "UPDATE factura SET " +
                    "FechaFactura='" + Convert.ToDateTime(tablaConsulta3.Rows[0]["FechaFactura"]).ToString("yyyy-MM-dd HH:mm:ss") + "', " +
                    "IDusuario=" + tablaConsulta3.Rows[0]["IDusuario"] + ", " +
                    "IDEmpleado=" + tablaConsulta3.Rows[0]["IDEmpleado"] + ", " +
                    "Total=" + tablaConsulta3.Rows[0]["Total"] + ", " +
                    "TipoFactura='" + textoSql(tablaConsulta3.Rows[0]["TipoFactura"]) + "', " +
                    "FacturaEspeciales='" + textoSql(tablaConsulta3.Rows[0]["FacturaEspeciales"]) + "', " +
                    "FechaLimitePago='" + Convert.ToDateTime(tablaConsulta3.Rows[0]["FechaLimitePago"]).ToString("yyyy-MM-dd") + "', " +
                    "Estado='" + textoSql(tablaConsulta3.Rows[0]["Estado"]) + "', " +
                    "Adeudado=" + tablaConsulta3.Rows[0]["Adeudado"] + ", " +
                    "Pagado=" + tablaConsulta3.Rows[0]["Pagado"] + ", " +
                    "Codigo='" + textoSql(tablaConsulta3.Rows[0]["Codigo"]) + "', " +
                    "ITBIS=" + tablaConsulta3.Rows[0]["ITBIS"] + ", " +
                    "NCF='" + textoSql(tablaConsulta3.Rows[0]["NCF"]) + "', " +
                    "Descuento=" + tablaConsulta3.Rows[0]["Descuento"] + ", " +
                    "VentGravada=" + tablaConsulta3.Rows[0]["VentGravada"] + ", " +
                    "VentExenta=" + tablaConsulta3.Rows[0]["VentExenta"] + ", " +
                    "VentBruta=" + tablaConsulta3.Rows[0]["VentBruta"] + ", " +
                    "ClienteNuevo='" + textoSql(tablaConsulta3.Rows[0]["ClienteNuevo"]) + "', " +
                    "NombreCliente='" + textoSql(tablaConsulta3.Rows[0]["NombreCliente"]) + "', " +
                    "CedulaCliente='" + textoSql(tablaConsulta3.Rows[0]["CedulaCliente"]) + "', " +
                    "TelefonoCliente='" + textoSql(tablaConsulta3.Rows[0]["TelefonoCliente"]) + "', " +
                    "DireccionCliente='" + textoSql(tablaConsulta3.Rows[0]["DireccionCliente"]) + "', " +
                    "nota='" + textoSql(tablaConsulta3.Rows[0]["nota"]) + "', " +
                    "efectivoRecibido=" + tablaConsulta3.Rows[0]["efectivoRecibido"] + ", " +
                    "vuelta=" + tablaConsulta3.Rows[0]["vuelta"] + ", " +
                    "vendedor=" + tablaConsulta3.Rows[0]["vendedor"] + ", " +
                    "id_factura_online=" + tablaConsulta3.Rows[0]["id_factura_online"] + ", " +
                    "tipoPago='" + textoSql(tablaConsulta3.Rows[0]["tipoPago"]) + "', " +
                    "pendientePago='" + textoSql(tablaConsulta3.Rows[0]["pendientePago"]) + "', " +
                    "FechaPendientePago='" + Convert.ToDateTime(tablaConsulta3.Rows[0]["FechaPendientePago"]).ToString("yyyy-MM-dd HH:mm:ss") + "' " +
                    "WHERE IDFactura=" + tablaConsulta3.Rows[0]["IDFactura"] + "; \n";

            }
            else
            {
                // The VALUES list follows the column list position by position, so adding or
                // moving a column means editing both lists in the same order. IDFactura is
                // included explicitly so the inserted row keeps the same key it had here.
                resultado +=
                    "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, " +
                    "FacturaEspeciales, FechaLimitePago, Estado, Adeudado, Pagado, Codigo, ITBIS, NCF, Descuento, " +
                    "VentGravada, VentExenta, VentBruta, ClienteNuevo, NombreCliente, CedulaCliente, TelefonoCliente, " +
                    "DireccionCliente, nota, efectivoRecibido, vuelta, vendedor, id_factura_online, tipoPago, " +
                    "pendientePago, FechaPendientePago) VALUES (" +
                    tablaConsulta3.Rows[0]["IDFactura"] + ", " +
                    "'" + Convert.ToDateTime(tablaConsulta3.Rows[0]["FechaFactura"]).ToString("yyyy-MM-dd HH:mm:ss") + "', " +
                    tablaConsulta3.Rows[0]["IDusuario"] + ", " +
                    tablaConsulta3.Rows[0]["IDEmpleado"] + ", " +
                    tablaConsulta3.Rows[0]["Total"] + ", " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["TipoFactura"]) + "', " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["FacturaEspeciales"]) + "', " +
                    "'" + Convert.ToDateTime(tablaConsulta3.Rows[0]["FechaLimitePago"]).ToString("yyyy-MM-dd") + "', " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["Estado"]) + "', " +
                    tablaConsulta3.Rows[0]["Adeudado"] + ", " +
                    tablaConsulta3.Rows[0]["Pagado"] + ", " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["Codigo"]) + "', " +
                    tablaConsulta3.Rows[0]["ITBIS"] + ", " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["NCF"]) + "', " +
                    tablaConsulta3.Rows[0]["Descuento"] + ", " +
                    tablaConsulta3.Rows[0]["VentGravada"] + ", " +
                    tablaConsulta3.Rows[0]["VentExenta"] + ", " +
                    tablaConsulta3.Rows[0]["VentBruta"] + ", " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["ClienteNuevo"]) + "', " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["NombreCliente"]) + "', " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["CedulaCliente"]) + "', " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["TelefonoCliente"]) + "', " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["DireccionCliente"]) + "', " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["nota"]) + "', " +
                    tablaConsulta3.Rows[0]["efectivoRecibido"] + ", " +
                    tablaConsulta3.Rows[0]["vuelta"] + ", " +
                    tablaConsulta3.Rows[0]["vendedor"] + ", " +
                    tablaConsulta3.Rows[0]["id_factura_online"] + ", " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["tipoPago"]) + "', " +
                    "'" + textoSql(tablaConsulta3.Rows[0]["pendientePago"]) + "', " +
                    "'" + Convert.ToDateTime(tablaConsulta3.Rows[0]["FechaPendientePago"]).ToString("yyyy-MM-dd HH:mm:ss") + "');\n";
            }



            // The text ends with a semicolon and a newline in both branches.
            return resultado;

        }
        /// <summary>
        /// Escapes a value for use inside a single-quoted MySQL string literal, converting it with
        /// Convert.ToString first; DBNull and null both become empty text.
        /// </summary>
        private static string textoSql(object valor)
        {
            // Backslashes are doubled and single quotes are doubled. Neither replacement creates
            // characters the other one acts on, so the order of the two calls does not change the
            // result. For example, O'Neil\A becomes O''Neil\\A.
            return Convert.ToString(valor).Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Returns the UPDATE or INSERT text for the articulo row with the given id, or an empty
        /// string for id "0". Unlike the invoice builder, any failure while building the text also
        /// yields an empty string.
        /// </summary>
        private string obtenerArticuloIndividual(string id, string accion)
        {
            // Id "0" is treated as "no article" and returns before any database access.
            if (id == "0") return "";
            string resultado = "";

            // Conexión a la base de datos MySQL
            MySqlConnection BConexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter comando;

            // Construir la consulta SQL para seleccionar el artículo con el ID proporcionado
            string CONSULTA2 = "SELECT *,  ifnull(Disponibles,0)as Disponibles2 , ifnull(PrecioVenta,0)as PrecioVenta , ifnull(Disponibles,0)as Disponibles, ifnull(Vendidos,0)as Vendidos  , ifnull(PrecioPormayor,0)as PrecioPormayor2,   ifnull(Unidades,0)as Unidades2 , ifnull( precioMInimo, 0 ) as 'precioMInimo2' ,ifnull( margenMinimo, 0) as  margenMinimo2 FROM articulo where id =@id; ";

            // Besides SELECT *, the query adds aliased IFNULL copies such as Disponibles2,
            // PrecioPormayor2, Unidades2, precioMInimo2 and margenMinimo2. The builders below read
            // those aliases, so a null stock, wholesale price, unit count or minimum price or
            // margin is written as 0 instead of an empty slot.
            comando = new MySqlDataAdapter(CONSULTA2, BConexion);
            comando.SelectCommand.Parameters.AddWithValue("@id", id);

            // Llenar un DataTable con los datos obtenidos de la base de datos
            DataTable tablaConsulta3 = new DataTable();
            // Fill runs outside the try block, so connection and query errors still propagate to
            // the caller. Only errors raised while building the text are swallowed.
            comando.Fill(tablaConsulta3);
            // Any exception in this block, such as IndexOutOfRangeException when no article
            // matches, is caught and discarded, leaving resultado as "".
            try
            {


                // Construir la sentencia SQL para actualizar o insertar un artículo
                if (accion == "U")
                {
                    // PrecioVenta and Vendidos are always written as 0 and IDArticuloPadre as 0,
                    // whatever the stored row holds. PrecioCompra, ExistMin, Margen and
                    // PrecioDetalle are read without IFNULL, so a null there is appended as empty
                    // text. FechaVencimiento is quoted and escaped like the other text columns.
                    resultado += "UPDATE  articulo SET Nombre='" + textoSql(tablaConsulta3.Rows[0]["Nombre"]) + "',Descripcion='" + textoSql(tablaConsulta3.Rows[0]["Descripcion"]) + "',PrecioVenta=0,PrecioCompra=" + tablaConsulta3.Rows[0]["PrecioCompra"].ToString() + ",Disponibles=" + tablaConsulta3.Rows[0]["Disponibles2"].ToString() + ",Vendidos=0,Codigo='" + textoSql(tablaConsulta3.Rows[0]["Codigo"]) + "',Categoria='" + textoSql(tablaConsulta3.Rows[0]["Categoria"]) + "',ExistMin=" + tablaConsulta3.Rows[0]["ExistMin"].ToString() + ",Margen=" + tablaConsulta3.Rows[0]["Margen"].ToString() + ",FormatoCompra='" + textoSql(tablaConsulta3.Rows[0]["FormatoCompra"]) + "',PrecioPormayor=" + tablaConsulta3.Rows[0]["PrecioPormayor2"].ToString() + ",Unidades=" + tablaConsulta3.Rows[0]["Unidades2"].ToString() + ",FormatoDetalle='" + textoSql(tablaConsulta3.Rows[0]["FormatoDetalle"]) + "',PrecioDetalle=" + tablaConsulta3.Rows[0]["PrecioDetalle"].ToString() + ",FechaVencimiento='" + textoSql(tablaConsulta3.Rows[0]["FechaVencimiento"]) + "',ModoDual='" + textoSql(tablaConsulta3.Rows[0]["ModoDual"]) + "',GravadoITBIS='" + textoSql(tablaConsulta3.Rows[0]["GravadoITBIS"]) + "',GrupoITBIS='" + textoSql(tablaConsulta3.Rows[0]["GrupoITBIS"]) + "',SubArticulo='" + textoSql(tablaConsulta3.Rows[0]["SubArticulo"]) + "',IDArticuloPadre=0,SubDividir='" + textoSql(tablaConsulta3.Rows[0]["SubDividir"]) + "',IMEI='" + textoSql(tablaConsulta3.Rows[0]["IMEI"]) + "',tipoArticulo= '" + textoSql(tablaConsulta3.Rows[0]["tipoArticulo"]) + "',precioMInimo =" + tablaConsulta3.Rows[0]["precioMInimo2"].ToString() + ", margenMinimo = " + tablaConsulta3.Rows[0]["margenMinimo2"].ToString() + "  WHERE id =" + tablaConsulta3.Rows[0]["ID"].ToString() + ";  \n";

                }
                else
                {
                    // Values follow the column list position by position. The literal 0.ToString()
                    // entries fill PrecioVenta, Vendidos and IDArticuloPadre, matching the fixed
                    // zeros of the UPDATE branch. The row's own ID is inserted so the key is kept.
                    resultado += "INSERT INTO articulo (ID,Nombre,Descripcion,PrecioVenta,PrecioCompra,Disponibles,Vendidos,Codigo,Categoria,ExistMin,Margen,FormatoCompra,PrecioPormayor,Unidades,FormatoDetalle,PrecioDetalle,ModoDual,GravadoITBIS,GrupoITBIS,SubArticulo,IDArticuloPadre,SubDividir,IMEI,tipoArticulo, precioMInimo , margenMinimo)" + @"VALUES(" + tablaConsulta3.Rows[0]["ID"].ToString() + ",'" + textoSql(tablaConsulta3.Rows[0]["Nombre"]) + "','" + textoSql(tablaConsulta3.Rows[0]["Descripcion"]) + @"' ," + 0.ToString() + " , " + tablaConsulta3.Rows[0]["PrecioCompra"].ToString() + " , " + tablaConsulta3.Rows[0]["Disponibles2"].ToString() + " ," + 0.ToString() + " ,'" + textoSql(tablaConsulta3.Rows[0]["Codigo"]) + @"' ,'" + textoSql(tablaConsulta3.Rows[0]["Categoria"]) + "'," + tablaConsulta3.Rows[0]["ExistMin"].ToString() + " ," + tablaConsulta3.Rows[0]["Margen"].ToString() + @" ,'" + textoSql(tablaConsulta3.Rows[0]["FormatoCompra"]) + @"' ," + tablaConsulta3.Rows[0]["PrecioPormayor2"].ToString() + " ," + tablaConsulta3.Rows[0]["Unidades2"].ToString() + @" ,'" + textoSql(tablaConsulta3.Rows[0]["FormatoDetalle"]) + "' ," + tablaConsulta3.Rows[0]["PrecioDetalle"].ToString() + "   ," +
                       "'" + textoSql(tablaConsulta3.Rows[0]["ModoDual"]) + "' ," +
                       "'" + textoSql(tablaConsulta3.Rows[0]["GravadoITBIS"]) + "' ," +
                       "'" + textoSql(tablaConsulta3.Rows[0]["GrupoITBIS"]) + "' , " +
                       "'" + textoSql(tablaConsulta3.Rows[0]["SubArticulo"]) + "' ," + 0.ToString() + " ,'" + textoSql(tablaConsulta3.Rows[0]["SubDividir"]) + "' ,'" + textoSql(tablaConsulta3.Rows[0]["IMEI"]) + @"' ,'" + textoSql(tablaConsulta3.Rows[0]["tipoArticulo"]) + "', " + tablaConsulta3.Rows[0]["precioMInimo2"].ToString() + ", " + tablaConsulta3.Rows[0]["margenMinimo2"].ToString() + " );   \n";
                }
            }
            catch (Exception)
            {
            }
            // This holds the statement text, or "" when id was "0" or building the text threw.
            return resultado;


        }



        /// <summary>
        /// Returns the UPDATE or INSERT text for the abonos row with the given idabonos, built from
        /// a parameterized MySqlCommand rather than from concatenated literals.
        /// </summary>
        private string obtenerAbonoIndividual(string id, string accion)
        {
            string resultado = "";

            // Unlike the DataTable builders, this connection is opened and closed explicitly
            // around the reader.
            MySqlConnection BConexion = new MySqlConnection(ConexionDB.obtenerConexion());

            // Construir la consulta SQL para seleccionar el abono con el ID proporcionado
            string CONSULTA = "SELECT * FROM abonos where  idabonos =@id";

            // SELECT * is read by ordinal below, so the positions 0 to 8 assume the table's
            // current column order. A column added or reordered in abonos shifts every value that
            // follows it.
            MySqlCommand comando = new MySqlCommand(CONSULTA, BConexion);
            comando.Parameters.AddWithValue("@id", id);
            // The connection must be open before ExecuteReader, and it stays open until Close
            // after the loop, because the command built in the loop is created on this same
            // connection.
            BConexion.Open();

            // Ejecutar la consulta y obtener el resultado en un lector
            MySqlDataReader reader = comando.ExecuteReader();

            MySqlCommand cmd = new MySqlCommand();
            // Each matching row replaces cmd, so when several rows match only the last one's
            // statement is returned. When none match, cmd stays the empty command created just
            // above.
            while (reader.Read())
            {
                // Obtener los valores de la consulta
                int IDAbonos = reader.GetInt32(0);
                // Every column except the id is read into a nullable local so a database NULL can
                // be bound back as DBNull.Value below rather than as a default such as 0 or
                // DateTime.MinValue.
                DateTime? Fecha = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1);
                int? IDUsuario = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                double? TotalBalanceAnt = reader.IsDBNull(3) ? (double?)null : reader.GetDouble(3);
                double? TotalAbonadoAhora = reader.IsDBNull(4) ? (double?)null : reader.GetDouble(4);
                double? TotalBalanceActual = reader.IsDBNull(5) ? (double?)null : reader.GetDouble(5);
                string Estado = reader.IsDBNull(6) ? (string)null : reader.GetString(6);
                int? vendedor = reader.IsDBNull(7) ? (int?)null : reader.GetInt32(7);
                int? idPagoOnline = reader.IsDBNull(8) ? (int?)null : reader.GetInt32(8);

                // As in the other builders, only an exact "U" selects the UPDATE and every other
                // value builds the INSERT.
                if (accion == "U")
                {
                    // Construir la sentencia SQL para actualizar el abono
                    string SQL5 = "UPDATE abonos SET fecha = @fecha, IDUsuraio = @idUsuario, TotalBalanceAnt = @TotalBalanceAnt, \r\n  TotalAbonadoAhora = @totalAbonadoAhora, TotalBalanceActual = @totalBalanceActual, Estado = @Estado, vendedor = @vendedor, \r\n  id_pago_online = @idPagoOnline\r\n  WHERE idabonos = @idAbono  ; ";
                    // The SQL text uses the column name IDUsuraio exactly as written. Parameter
                    // names must match the placeholders in this statement, which differ in letter
                    // case from the INSERT's placeholders.
                    cmd = new MySqlCommand(SQL5, BConexion);
                    // Each nullable is unwrapped to its value or replaced with DBNull.Value, so a
                    // missing date is sent as SQL NULL.
                    cmd.Parameters.AddWithValue("@fecha", Fecha.HasValue ? (object)Fecha.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@idUsuario", IDUsuario.HasValue ? (object)IDUsuario.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@TotalBalanceAnt", TotalBalanceAnt.HasValue ? (object)TotalBalanceAnt.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@totalAbonadoAhora", TotalAbonadoAhora.HasValue ? (object)TotalAbonadoAhora.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@totalBalanceActual", TotalBalanceActual.HasValue ? (object)TotalBalanceActual.Value : DBNull.Value);
                    // Estado is passed as the plain string, including when it is null, unlike the
                    // other columns, which are mapped to DBNull.Value explicitly.
                    cmd.Parameters.AddWithValue("@Estado", Estado);
                    cmd.Parameters.AddWithValue("@vendedor", vendedor.HasValue ? (object)vendedor.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@idPagoOnline", idPagoOnline.HasValue ? (object)idPagoOnline.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@idAbono", IDAbonos);

                }
                else
                {
                    // Construir la sentencia SQL para insertar un nuevo abono
                    string SQL5 = "INSERT INTO abonos (idabonos, fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, Estado, vendedor, id_pago_online)\r\n                     VALUES (@IDAbonos, @fecha, @IDUsuario, @TotalBalanceAnt, @TotalAbonadoAhora, @TotalBalanceActual, @Estado, @vendedor, @idPagoOnline); ";
                    cmd = new MySqlCommand(SQL5, BConexion);
                    // The INSERT binds the row's own idabonos so the key is preserved. The UPDATE
                    // instead uses it only in the WHERE clause through @idAbono.
                    cmd.Parameters.AddWithValue("@IDAbonos", IDAbonos);
                    cmd.Parameters.AddWithValue("@fecha", Fecha.HasValue ? (object)Fecha.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@IDUsuario", IDUsuario.HasValue ? (object)IDUsuario.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@TotalBalanceAnt", TotalBalanceAnt.HasValue ? (object)TotalBalanceAnt.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@TotalAbonadoAhora", TotalAbonadoAhora.HasValue ? (object)TotalAbonadoAhora.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@TotalBalanceActual", TotalBalanceActual.HasValue ? (object)TotalBalanceActual.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@Estado", Estado);
                    cmd.Parameters.AddWithValue("@vendedor", vendedor.HasValue ? (object)vendedor.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@idPagoOnline", idPagoOnline.HasValue ? (object)idPagoOnline.Value : DBNull.Value);

                }
            }

            // Cerrar la conexión a la base de datos
            BConexion.Close();
            // The command built for the last row read is turned into the returned text by
            // FuncionesPropias.GetQueryWithParameters. This happens after the connection is
            // closed, so that helper works only from the command's text and parameters.
            resultado = FuncionesPropias.GetQueryWithParameters(cmd);



            // Devolver el resultado de la consulta
            return resultado;
        }
        /// <summary>
        /// Returns the UPDATE or INSERT text for the empleados row with the given id, built the
        /// same way as the payment builder from a parameterized command.
        /// </summary>
        private string obtenerEmpleadoIdividual(string id, string accion)
        {
            string resultado = "";

            MySqlConnection BConexion = new MySqlConnection(ConexionDB.obtenerConexion());

            // Construir la consulta SQL para seleccionar el empleado con el ID proporcionado
            string CONSULTA = "SELECT * FROM empleados where  id =@id";
            MySqlCommand comando = new MySqlCommand(CONSULTA, BConexion);
            comando.Parameters.AddWithValue("@id", id);
            // As with the payment builder, the connection stays open while the reader is consumed
            // and is closed only after the loop.
            BConexion.Open();

            // Ejecutar la consulta y obtener el resultado en un lector
            MySqlDataReader reader = comando.ExecuteReader();

            MySqlCommand cmd = new MySqlCommand();
            // Columns 1 to 17 are read by ordinal and column 0 is skipped, because the key is
            // bound from the id argument rather than from the row. A change to the empleados
            // column order shifts these reads.
            while (reader.Read())
            {
                // Obtener los valores de la consulta
                string Nombre = reader.IsDBNull(1) ? (string)null : reader.GetString(1);
                // Null columns become null locals, and the parameter calls below turn them into
                // DBNull.Value with the ?? operator.
                string Apellido = reader.IsDBNull(2) ? (string)null : reader.GetString(2);
                string Cedula = reader.IsDBNull(3) ? (string)null : reader.GetString(3);
                string Direccion = reader.IsDBNull(4) ? (string)null : reader.GetString(4);
                string Telefono = reader.IsDBNull(5) ? (string)null : reader.GetString(5);
                string NombreContacto = reader.IsDBNull(6) ? (string)null : reader.GetString(6);
                string TelefonoContacto = reader.IsDBNull(7) ? (string)null : reader.GetString(7);
                string Pass = reader.IsDBNull(8) ? (string)null : reader.GetString(8);
                string NombreUsuario = reader.IsDBNull(9) ? (string)null : reader.GetString(9);
                DateTime? FechaIngreso = reader.IsDBNull(10) ? (DateTime?)null : reader.GetDateTime(10);
                double? Sueldo = reader.IsDBNull(11) ? (double?)null : reader.GetDouble(11);
                string Cargo = reader.IsDBNull(12) ? (string)null : reader.GetString(12);
                double? Descuento = reader.IsDBNull(13) ? (double?)null : reader.GetDouble(13);
                double? Deuda = reader.IsDBNull(14) ? (double?)null : reader.GetDouble(14);
                string TieneUsuario = reader.IsDBNull(15) ? (string)null : reader.GetString(15);
                string Estado = reader.IsDBNull(16) ? (string)null : reader.GetString(16);
                string App = reader.IsDBNull(17) ? (string)null : reader.GetString(17);

                // resultado temporarily holds the statement template; it is overwritten with the
                // final text after the loop.
                if (accion == "U")
                {
                    // Si la acción es actualizar, construir la consulta SQL para la actualización del empleado
                    resultado = "UPDATE empleados SET Nombre = @nombre, Apellido = @apellido, Cedula = @cedula, Direccion = @direccion, Telefono = @telefono, NombreContacto = @Contacto, TelContacto = @telami, pass = @pass, NombreUsuario = @Usuario, FechaIngreso = @fechaIngreso, Sueldo = @sueldo, Cargo = @cargo, Descuento = @descuento, Deuda = @deuda, TieneUsuario = @tiene, Estado = @estado, app = @app WHERE id = @id; ";
                }
                else
                {
                    // De lo contrario, construir la consulta SQL para la inserción del empleado
                    resultado = "INSERT INTO empleados (id, Nombre, Apellido, Cedula, Direccion, Telefono, NombreContacto, TelContacto, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado, app)\r\n        VALUES (@id, @nombre, @apellido, @cedula, @direccion, @telefono, @Contacto, @telami, @pass, @Usuario, @fechaIngreso, @sueldo, @cargo, @descuento, @deuda, @tiene, @estado, @app)";
                }

                // Agregar parámetros a la consulta SQL
                cmd = new MySqlCommand(resultado, BConexion);
                // Placeholder names such as @Contacto and @telami must match the template exactly,
                // and both templates use the same names, so one set of bindings serves either
                // branch.
                cmd.Parameters.AddWithValue("@nombre", Nombre ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@apellido", Apellido ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@cedula", Cedula ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@direccion", Direccion ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@telefono", Telefono ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Contacto", NombreContacto ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@telami", TelefonoContacto ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@pass", Pass ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Usuario", NombreUsuario ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@fechaIngreso", FechaIngreso.HasValue ? (object)FechaIngreso.Value : DBNull.Value);
                cmd.Parameters.AddWithValue("@sueldo", Sueldo.HasValue ? (object)Sueldo.Value : DBNull.Value);
                cmd.Parameters.AddWithValue("@cargo", Cargo ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@descuento", Descuento.HasValue ? (object)Descuento.Value : DBNull.Value);
                cmd.Parameters.AddWithValue("@deuda", Deuda.HasValue ? (object)Deuda.Value : DBNull.Value);
                cmd.Parameters.AddWithValue("@tiene", TieneUsuario ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@estado", Estado ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@app", App ?? (object)DBNull.Value);
                // @id is bound from the method's argument string in both branches. It serves as
                // the WHERE key for the UPDATE and as the inserted id for the INSERT.
                cmd.Parameters.AddWithValue("@id", id);


            }

            // Cerrar la conexión a la base de datos
            BConexion.Close();
            // When no employee matches, cmd is the empty command created before the loop, so the
            // text returned comes from GetQueryWithParameters applied to a command with no
            // statement.
            resultado = FuncionesPropias.GetQueryWithParameters(cmd);



            // Devolver el resultado de la consulta
            return resultado;
        }







    }




}
