/*
 * Keeps the database schema current, imports articles from a CSV or XML file into the `articulo`
 * table, and moves program files between this machine's install folder and a shared network
 * folder. Each database helper builds its own connection from `ConexionDB.obtenerConexion()` and
 * opens it only around its own command. Schema checks either query `information_schema` or `SHOW
 * COLUMNS` directly, or run a probe SELECT and fall back to an ALTER or update when it throws.
 * `ActualizarPrivilegios` and `ActualizarVersionDB` both refresh the shared `idVersionDb` field
 * from `configuracion.versiondb`. For updates, `crearCopia` copies the install folder to the share
 * and records this machine's name, which `actualizarSistemaRed` later reads to find the share,
 * copy files back under a `temp_` prefix, start `rename.exe` and end the process.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using System.Xml;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using Microsoft.VisualBasic;
using System.Net.Mail;

namespace Almacen
{
    public partial class InicioSecc : Form
    {

        /// <summary>
        /// Runs `verificar` as a probe query and, only if filling the DataSet throws, runs
        /// `actualizar` as a non-query on the same connection. For example, a probe `select
        /// nuevaColumna from tabla` fails while the column is missing, and the ALTER passed as
        /// `actualizar` then creates it. Any exception from the probe, whatever its cause, leads to
        /// the update. An exception thrown by the update itself is not caught here and reaches the
        /// caller.
        /// </summary>
        private void verificarActualizar(string verificar, string actualizar)
        {
            ///Verificar si la cosa exista antes de hacer modificaciones a la base de datos
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            try
            { 
                // Intenta hacer una operacion
                MySqlDataAdapter dapter = new MySqlDataAdapter(verificar, connection);
                DataSet ds = new DataSet();
                // The adapter opens the closed connection for the fill and closes it again, so the
                // catch branch must open it explicitly before executing the update.
                dapter.Fill(ds);

            }
            catch (Exception ex)
            {
                // si la operacion anterior falla entonces ejecutamos la actualizacion
                MySqlCommand command = new MySqlCommand();

                // The update text is executed exactly as given, so the caller builds the complete
                // statement, including any quoting it needs.
                command.CommandText = actualizar;
                command.CommandType = CommandType.Text;
                command.Connection = connection;
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();

            }
        }

        /// <summary>
        /// Returns true when `SHOW COLUMNS ... LIKE` yields at least one row. ExecuteScalar returns
        /// the first field of the first row, which is the column name, or null when nothing
        /// matches. LIKE treats `_` and `%` in `columna` as wildcards, so a name such as
        /// `precio_min` also matches `precioXmin`.
        /// </summary>
        private bool ColumnaExiste(string tabla,string columna)
        {
            using (MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                connection.Open();

                // A table name cannot be sent as a parameter, so it is wrapped in backticks, and
                // every backtick inside it is doubled so it cannot end the identifier early: the
                // table name a`b becomes `a``b`.
                string query = $"SHOW COLUMNS FROM `{tabla.Replace("`", "``")}` LIKE @columna";
                MySqlCommand command = new MySqlCommand(query, connection);
                command.Parameters.AddWithValue("@columna", columna);
                object result = command.ExecuteScalar();

                if (result != null)
                    return true;
                else
                    return false;
            }
        }


        /// <summary>
        /// Counts rows in `information_schema.statistics` for the current schema (`DATABASE()`),
        /// the given table and the index name. That view has one row per indexed column, so a
        /// two-column index gives a count of 2, and any count above zero means the index exists.
        /// </summary>
        private bool IndiceExiste(string nombreIndice, string tablename)
        {
            using (MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                connection.Open();

                // Consulta SQL para verificar si el índice existe
                string query = "SELECT COUNT(*) FROM information_schema.statistics WHERE table_schema = DATABASE() AND table_name = @NombreTabla AND index_name = @NombreIndice";

                // Crear un comando con la consulta SQL
                MySqlCommand command = new MySqlCommand(query, connection);
                // The parameter order in the argument list is index first, then table, which is
                // the reverse of the parameter order in the query text; the values are bound by
                // name.
                command.Parameters.AddWithValue("@NombreTabla", tablename);
                command.Parameters.AddWithValue("@NombreIndice", nombreIndice);

                // Ejecutar la consulta y obtener el resultado
                int count = Convert.ToInt32(command.ExecuteScalar());

                // Cerrar la conexión
                connection.Close();

                // Si el resultado es mayor que cero, el índice existe
                return count > 0;
            }
        }
        /// <summary>
        /// Static check for a trigger by name on a given table. It restricts the search to the
        /// schema the connection is using, so a trigger with the same name in another database on
        /// the same server is not counted.
        /// </summary>
        private static bool TriggerExiste(string triggerName,string tabla)
        {
            using (MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                connection.Open();

                // Read after Open, so this is the database chosen by the connection string.
                string dbName = connection.Database;
 
                string query = @" SELECT COUNT(*) 
FROM information_schema.triggers 
WHERE trigger_name = @TriggerName 
  AND event_object_table = @tabla  
  AND event_object_schema = @database; ";

                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@TriggerName", triggerName);
                cmd.Parameters.AddWithValue("@tabla", tabla);
                cmd.Parameters.AddWithValue("@database", dbName);

                // COUNT(*) always returns one row, so ExecuteScalar never yields null here, and a
                // count of zero means the trigger is missing.
                int count = Convert.ToInt32(cmd.ExecuteScalar());
                connection.Close();

                return count > 0;
            }
        }

        /// <summary>
        /// Executes any non-query statement text as given. There is no catch, so failures to open
        /// the connection or run the statement propagate to the caller.
        /// </summary>
        private void ConsultasGenerales(string consulta)
        {
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand command = new MySqlCommand();

            command.CommandText = consulta;
            command.CommandType = CommandType.Text;
            command.Connection = connection;
            connection.Open();
            command.ExecuteNonQuery();

            connection.Close();
        }

        /// <summary>
        /// Ensures the `privilegios` table has a column named `privilegios`. It probes with a
        /// SELECT of that column and, only when the probe throws, adds the column and reloads the
        /// database version into `idVersionDb`. For example, passing `verReportes` on a database
        /// without it adds `verReportes VARCHAR(1) DEFAULT 'N'`.
        /// </summary>
        private void ActualizarPrivilegios(string privilegios)
        {
            ///Verificar si la cosa exista antes de hacer modificaciones a la base de datos
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            try
            {
                // Intenta hacer una operacion
                MySqlDataAdapter dapter = new MySqlDataAdapter("select `" + privilegios.Replace("`", "``") + "` from privilegios", connection);
                DataSet ds = new DataSet();
                dapter.Fill(ds);
            
            }
            catch (Exception ex)
            {
                // si la operacion anterior falla entonces creamos la columna y consultamos la version de la bd
                MySqlCommand command = new MySqlCommand();

                // Because the column has a default, MySQL fills every existing row with 'N' when
                // it is added, so no existing record starts with the new privilege granted.
                command.CommandText = " ALTER TABLE privilegios ADD COLUMN `"+privilegios.Replace("`", "``")+"` VARCHAR(1) NULL DEFAULT 'N'  ; ";
                command.CommandType = CommandType.Text;
                command.Connection = connection;
                connection.Open();
                command.ExecuteNonQuery();

                connection.Close();


                MySqlCommand command2 = new MySqlCommand();

                command2.CommandType = CommandType.Text;
                // ExecuteScalar takes `versiondb` from the first row returned. An empty
                // `configuracion` table gives null, which Convert.ToInt32 turns into 0, while a
                // NULL value in the row makes the conversion throw.
                command2.CommandText = "SELECT versiondb FROM configuracion ";
                command2.Connection = connection;

                DataSet ds = new DataSet();

                connection.Open();
                this.idVersionDb = Convert.ToInt32(command2.ExecuteScalar());
                connection.Close();

            }
        }

        /// <summary>
        /// Stores `versionDB + 1` as the version in every `configuracion` row, since the update has
        /// no WHERE clause, then reads the stored value back into `idVersionDb`. For example, a
        /// call with 14 writes 15, and `idVersionDb` becomes 15.
        /// </summary>
        private void ActualizarVersionDB(int versionDB) {

                versionDB = versionDB + 1;
                MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());

                MySqlCommand command = new MySqlCommand();

                // The value is an int, so the concatenated text is always digits and an optional
                // minus sign, and it needs no quoting.
                command.CommandText = " update configuracion set versiondb = "+ versionDB.ToString();
                command.CommandType = CommandType.Text;
                command.Connection = connection;
                connection.Open();
                command.ExecuteNonQuery();

                connection.Close();

                //*Se consulta la nuva version de la db

                MySqlCommand command2 = new MySqlCommand();

                command2.CommandType = CommandType.Text;
                command2.CommandText = "SELECT versiondb FROM configuracion ";
                command2.Connection = connection;

                DataSet ds = new DataSet();

                connection.Open();
                // The value read back comes from the first row, so `idVersionDb` matches the
                // number written whenever the update touched that row.
                this.idVersionDb = Convert.ToInt32(command2.ExecuteScalar());
                connection.Close();
        
        }



        /// <summary>
        /// Parses `inventario3.csv` from the current working directory, one semicolon-separated
        /// line per article. The fields are read as 0 name, 1 code, 2 category, 3 purchase price
        /// and 5 retail price. A line with fewer than six fields, or a price that is not numeric,
        /// throws. The single catch then ends the whole read at that line and reports its 1-based
        /// number and text.
        /// </summary>
        private void cargarCSV()
        {
            string filePath = "inventario3.csv";
            string dataActual = "";
            int Conteador = 0;

            try
            {
                // The file is read once just to count its lines. If it cannot be opened, the count
                // is 0, and the StreamReader below throws into the catch.
                int lineCount = ObtenerNumeroDeFilas(filePath);
                string[,] filas = new string[lineCount, 5];

                using (StreamReader sr = new StreamReader(filePath))
                {
                    string line;
                    int currentLine = 0;

                    while ((line = sr.ReadLine()) != null)
                    {
                        Conteador++;
                        dataActual = line;
                        string[] fields = line.Split(';');

 
                        string codigo = "";

                        // A blank code is replaced with `sn-` plus ten random characters, giving a
                        // 13-character code such as `sn-` followed by ten letters or digits.
                        if (fields[1] == "" || fields[1] == null)
                        {
                            codigo = "sn-"+GenerarCodigoAleatorio();
                        }
                        else
                        {
                            codigo = fields[1];
                        }

                        string nombre = fields[0];
                        double? precioCompra = Convert.ToDouble(fields[3]);
                        string formatoCompra = "Unidad";
                        double? precioDetalle = Convert.ToDouble(fields[5]);
                        string categoria = fields[2];

                    }
 
                }
 

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al leer el archivo: " + dataActual + " "+ ex.Message);
                // `Conteador` has already been increased for the failing line, so the number shown
                // is that line's 1-based position.
                MessageBox.Show("Error al leer el archivo: " + Conteador.ToString()+ " " +dataActual + " " + ex.Message);
            }

            // The completion message appears whether or not an error was reported.
            MessageBox.Show( "termino");
        }

        /// <summary>
        /// A lenient CSV import that inserts one article per line. It reads fields 0 name, 1 code,
        /// 2 purchase price and 3 stock. Lines with fewer than four fields are skipped with a
        /// console warning instead of stopping the import. A price or stock value that does not
        /// parse is stored as NULL or 0 rather than raising an error.
        /// </summary>
        private void cargarCSVImcompleto()
        {
            string filePath = "inventario3.csv";
            string dataActual = "";
            int Conteador = 0;

            try
            {
                int lineCount = ObtenerNumeroDeFilas(filePath);
                string[,] filas = new string[lineCount, 5];

                using (StreamReader sr = new StreamReader(filePath))
                {
                    string line;
                    int currentLine = 0;

                    while ((line = sr.ReadLine()) != null)
                    {
                        Conteador++;
                        dataActual = line;
                        string[] fields = line.Split(';');

                        // Verificar que el arreglo tenga al menos 4 elementos
                        if (fields.Length < 4)
                        {
                            // `Conteador` is 1-based here, so the warning names the file line as a
                            // user would count it.
                            Console.WriteLine($"Advertencia: La fila {Conteador} no tiene suficientes columnas.");
                            continue;
                        }

                        // Trimming removes surrounding spaces, so a field made only of spaces
                        // counts as empty in the name check below.
                        string nombre = fields[0].Trim();
                        string codigo = fields[1].Trim();

                        double? precioCompra = null;
                        if (!string.IsNullOrEmpty(fields[2]))
                        {
                            if (double.TryParse(fields[2], out double parsedPrecio))
                            {
                                precioCompra = parsedPrecio;
                            }
                        }

                        // Stock defaults to 0, so a row with a missing or non-integer stock value,
                        // such as `3.5`, is still inserted.
                        int disponibles = 0;
                        if (!string.IsNullOrEmpty(fields[3]))
                        {
                            if (int.TryParse(fields[3], out int parsedStock))
                            {
                                disponibles = parsedStock;
                            }
                        }


                        // Si no hay código, generar uno aleatorio
                        if (string.IsNullOrEmpty(nombre))
                        {
                            // An empty name gets a generated value instead, for example `sn-` plus
                            // ten random characters, so no row is inserted with a blank name.
                            nombre = "sn-" + GenerarCodigoAleatorio();
                        }

                        string formatoCompra = "Unidad"; // Valor por defecto
                        // The retail price copies the purchase price, so both are null together
                        // whenever the price field was unusable.
                        double? precioDetalle = precioCompra;
                        string categoria = "General"; // Asignamos una categoría por defecto

                        // Insertar en la base de datos
                        InsertArticuloCSV(nombre, codigo, precioCompra, formatoCompra, precioDetalle, categoria, disponibles);

                    }
                }


            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al leer el archivo: " + dataActual + " " + ex.Message);
                // Errors from reading the file land here and stop the import. Insert errors do
                // not, because `InsertArticuloCSV` catches them itself and the loop moves on to
                // the next line.
                MessageBox.Show("Error al leer el archivo: " + Conteador.ToString() + " " + dataActual + " " + ex.Message);
            }

            MessageBox.Show("termino");
        }

        /// <summary>
        /// Builds a string of `longitud` characters, each picked independently from 36 uppercase
        /// letters and digits, so the default length of 10 gives 36^10 possible codes. A length of
        /// 0 returns an empty string, and a negative length fails when the array is created.
        /// Nothing here checks whether a generated code is already in use.
        /// </summary>
        public static string GenerarCodigoAleatorio(int longitud = 10)
        {
            Random random = new Random();
            const string caracteres = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            char[] codigo = new char[longitud];

            for (int i = 0; i < longitud; i++)
            {
                codigo[i] = caracteres[random.Next(caracteres.Length)];
            }

            return new string(codigo);
        }

        /// <summary>
        /// Inserts one row into `articulo` with seven parameterized columns. Null strings and null
        /// prices are sent as DBNull so they are stored as SQL NULL, while `disponibles` is always
        /// sent as a number. An open or execute failure is shown in a message box and swallowed, so
        /// a caller looping over rows continues with the next one.
        /// </summary>
        public void InsertArticuloCSV(string codigo, string nombre, double? precioCompra, string formatoCompra, double? precioDetalle, string categoria, int disponibles)
        {
            using (MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                string query = @"INSERT INTO articulo (Codigo, Nombre, PrecioCompra, FormatoCompra, PrecioDetalle, categoria, Disponibles)
                        VALUES (@Codigo, @Nombre, @PrecioCompra, @FormatoCompra, @PrecioDetalle, @categoria, @Disponibles)";
                MySqlCommand command = new MySqlCommand(query, connection);

                command.Parameters.AddWithValue("@Codigo", codigo ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Nombre", nombre ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@PrecioCompra", precioCompra ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@FormatoCompra", formatoCompra ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@PrecioDetalle", precioDetalle ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@categoria", categoria ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Disponibles", disponibles);

                try
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                    Console.WriteLine("Datos insertados correctamente." + nombre);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error al insertar datos: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Counts lines until the end of the stream. If the file is missing or cannot be read, the
        /// error is written to the console and the count reached so far is returned, which is 0
        /// when the file never opened.
        /// </summary>
        private static int ObtenerNumeroDeFilas(string filePath)
        {
            int lineCount = 0;

            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    while (!sr.EndOfStream)
                    {
                        sr.ReadLine();
                        lineCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al obtener el número de filas: " + ex.Message);
            }

            return lineCount;
        }
        /// <summary>
        /// Static XML import: it loads the file and inserts one article for each `G_ARTICULO`
        /// element directly under a root `G_ALMACEN`. Each element must have all nine child
        /// elements read below. A missing child causes a NullReferenceException, and a non-numeric
        /// price, cost or stock causes a FormatException. Either one reaches the outer catch and
        /// ends the import at that element, keeping the articles already inserted.
        /// </summary>
        private static void LeerArchivoXML(string rutaArchivo)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(rutaArchivo);

                XmlNodeList articulos = xml.SelectNodes("/G_ALMACEN/G_ARTICULO");

                foreach (XmlNode articulo in articulos)
                {
                    string precio1 = articulo.SelectSingleNode("PRECIO1").InnerText;
                    string costo1 = articulo.SelectSingleNode("COSTO1").InnerText;
                    string tasaBeneficio = articulo.SelectSingleNode("TASA_BENEFICIO").InnerText;
                    string marca = articulo.SelectSingleNode("MARCA").InnerText;
                    string empaque = articulo.SelectSingleNode("EMPAQUE").InnerText;
                    string codigoBarra = articulo.SelectSingleNode("CODIGO_BARRA").InnerText;
                    string descripcion1 = articulo.SelectSingleNode("DESCRIPCION1").InnerText;
                    string articuloNombre = articulo.SelectSingleNode("ARTICULO").InnerText;
                    string sumExiExistencia = articulo.SelectSingleNode("SUM_EXI_EXISTENCIA").InnerText;
 
                    Console.WriteLine("PRECIO1: " + precio1);
                    Console.WriteLine("COSTO1: " + costo1);
                    Console.WriteLine("TASA_BENEFICIO: " + tasaBeneficio);
                    Console.WriteLine("MARCA: " + marca);
                    Console.WriteLine("EMPAQUE: " + empaque);
                    Console.WriteLine("CODIGO_BARRA: " + codigoBarra);
                    Console.WriteLine("DESCRIPCION1: " + descripcion1);
                    Console.WriteLine("ARTICULO: " + articuloNombre);
                    Console.WriteLine("SUM_EXI_EXISTENCIA: " + sumExiExistencia);
                    Console.WriteLine();




                    // Every occurrence of `vvv` in the description is replaced with `ñ` before the
                    // text is used as the article name.
                    string Nombre = descripcion1.Replace("vvv","ñ");
                    string Descripcion = "";
                     double? PrecioVenta;
                    PrecioVenta = null;
                     // The purchase price is the cost multiplied by 1.18, so a COSTO1 of 100 is
                     // stored as 118.
                     double? PrecioCompra = double.Parse(costo1) * 1.18;
                     double? Disponibles = double.Parse(sumExiExistencia);
                     int? Vendidos;
                    Vendidos = null;
                     string Codigo = codigoBarra;
                     string Categoria = "Activo";
                     double? ExistMin = (double?)5.0;
                     // The margin is the price as a percentage of the cost: a PRECIO1 of 150 and a
                     // COSTO1 of 100 give 150. Because this is double division, a cost of 0 gives
                     // Infinity, or NaN when the price is also 0, rather than an exception.
                     double? Margen = double.Parse(precio1) / double.Parse(costo1) * 100;
                     string FormatoCompra = empaque;
                     // PRECIO1 is used as the wholesale, retail and minimum price, and the minimum
                     // margin repeats the margin formula.
                     double? PrecioPormayor = double.Parse(precio1);
                     double? Unidades = (double?)1.0;
                     string FormatoDetalle = empaque;
                     double? PrecioDetalle = double.Parse(precio1);
                     DateTime? FechaVencimiento = null;
                     string ModoDual = "N";
                     string GravadoITBIS = "Y";
                     string GrupoITBIS = "General";
                     string SubArticulo = null;
                     int? IDArticuloPadre = null;
                     string SubDividir = null;
                     string IMEI = null;
                     string tipoArticulo = "normal";
                     string tramo = null;
                     string descuento = null;
                     double? precioMinimo = double.Parse(precio1);
                     double? margenMinimo = double.Parse(precio1) / double.Parse(costo1) * 100;
 
                    // The method is static and has no `this`, so it creates a form instance for
                    // every article only to call the instance method `InsertArticulo`.
                    InicioSecc  inicioSecc = new InicioSecc();


                    inicioSecc.InsertArticulo(Nombre, Descripcion, PrecioVenta, PrecioCompra, Disponibles, Vendidos, Codigo, Categoria, ExistMin, Margen, FormatoCompra, PrecioPormayor, Unidades, FormatoDetalle, PrecioDetalle, FechaVencimiento, ModoDual, GravadoITBIS, GrupoITBIS, SubArticulo, IDArticuloPadre, SubDividir, IMEI, tipoArticulo, tramo, descuento, precioMinimo, margenMinimo);

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al leer el archivo XML: " + ex.Message);
                MessageBox.Show("Error al leer el archivo XML: " + ex.Message);
            }

            // Shown after the loop or after an error, so the user sees it in both cases.
            MessageBox.Show("termino");
        }

        /// <summary>
        /// Inserts one article row with 28 parameterized columns, in the same order as the
        /// parameter list. Every nullable argument that is null is sent as DBNull. Open or execute
        /// errors are shown in a message box and not rethrown, so `LeerArchivoXML` continues with
        /// the next element.
        /// </summary>
        public void InsertArticulo(
    string nombre, string descripcion, double? precioVenta, double? precioCompra, double? disponibles, int? vendidos,
    string codigo, string categoria, double? existMin, double? margen, string formatoCompra, double? precioPorMayor,
    double? unidades, string formatoDetalle, double? precioDetalle, DateTime? fechaVencimiento, string modoDual,
    string gravadoITBIS, string grupoITBIS, string subArticulo, int? idArticuloPadre, string subDividir, string imei,
    string tipoArticulo, string tramo, string descuento, double? precioMinimo, double? margenMinimo
)
        {
            using (MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                string query = @"INSERT INTO articulo (Nombre, Descripcion, PrecioVenta, PrecioCompra, Disponibles, Vendidos, Codigo, Categoria,
                            ExistMin, Margen, FormatoCompra, PrecioPormayor, Unidades, FormatoDetalle, PrecioDetalle, FechaVencimiento,
                            ModoDual, GravadoITBIS, GrupoITBIS, SubArticulo, IDArticuloPadre, SubDividir, IMEI, tipoArticulo, tramo,
                            descuento, precioMinimo, margenMinimo)
                            VALUES (@Nombre, @Descripcion, @PrecioVenta, @PrecioCompra, @Disponibles, @Vendidos, @Codigo, @Categoria,
                            @ExistMin, @Margen, @FormatoCompra, @PrecioPormayor, @Unidades, @FormatoDetalle, @PrecioDetalle, @FechaVencimiento,
                            @ModoDual, @GravadoITBIS, @GrupoITBIS, @SubArticulo, @IDArticuloPadre, @SubDividir, @IMEI, @tipoArticulo,
                            @tramo, @descuento, @precioMinimo, @margenMinimo)";
                MySqlCommand command = new MySqlCommand(query, connection);

                command.Parameters.AddWithValue("@Nombre", nombre ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Descripcion", descripcion ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@PrecioVenta", precioVenta ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@PrecioCompra", precioCompra ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Disponibles", disponibles ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Vendidos", vendidos ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Codigo", codigo ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Categoria", categoria ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@ExistMin", existMin ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Margen", margen ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@FormatoCompra", formatoCompra ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@PrecioPormayor", precioPorMayor ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Unidades", unidades ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@FormatoDetalle", formatoDetalle ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@PrecioDetalle", precioDetalle ?? (object)DBNull.Value);
                // A null expiry date becomes SQL NULL; a value is passed as a DateTime for the
                // driver to convert.
                command.Parameters.AddWithValue("@FechaVencimiento", fechaVencimiento ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@ModoDual", modoDual ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@GravadoITBIS", gravadoITBIS ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@GrupoITBIS", grupoITBIS ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@SubArticulo", subArticulo ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@IDArticuloPadre", idArticuloPadre ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@SubDividir", subDividir ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@IMEI", imei ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@tipoArticulo", tipoArticulo ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@tramo", tramo ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@descuento", descuento ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@precioMinimo", precioMinimo ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@margenMinimo", margenMinimo ?? (object)DBNull.Value);

                try
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                    Console.WriteLine("Datos insertados correctamente." + nombre);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error al insertar datos: " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Publishes the local install folder to the shared location that `actualizarSistemaRed`
        /// later copies from. It hands off to `CopiarArchivosConNombre`, which also records this
        /// machine's name and system version in `configuracion`.
        /// </summary>
        private void crearCopia() {

            string CarpetaOrigen = AppDomain.CurrentDomain.BaseDirectory;
            // La carpeta compartida de la red (config.json carpetaRed); sin ella, los Documentos
            // publicos del equipo. Mono no tiene esa carpeta: sin ninguna de las dos no se copia
            // nada (la copia caeria sobre los propios archivos del programa).
            string CarpetaDestino = FuncionesPropias.LeerConfiguracion<string>("carpetaRed");
            if (CarpetaDestino == "")
            {
                CarpetaDestino = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            }
            if (CarpetaDestino == "")
            {
                return;
            }

            // An empty search name makes the file pattern `**`, which matches every file at the
            // top level of the install folder; subfolders are not copied.
            CopiarArchivosConNombre(CarpetaOrigen, CarpetaDestino, "");

        }

        /// <summary>
        /// Pulls the program files from the shared copy into this install folder. The default
        /// source is the Public Documents share of the machine named in the first `configuracion`
        /// row, which `CopiarArchivosConNombre` stores. For example, a stored name of `CAJA1` gives
        /// `\\CAJA1\Users\Public\Documents`.
        /// </summary>
        private void actualizarSistemaRed()
        {
            // Ruta para el sistema en red donde se encuentra la copia principal
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter adapter = new MySqlDataAdapter("SELECT nombreEquipo FROM configuracion", connection);
            DataTable tabla= new DataTable();
            // This runs outside any try, so a query failure, or an empty table when `Rows[0]` is
            // read, propagates to the caller.
            adapter.Fill(tabla);

            string ruta = "\\\\"+ tabla.Rows[0]["nombreEquipo"].ToString() + "\\Users\\Public\\Documents";
            // La misma carpeta compartida en la que crearCopia deja la copia (config.json carpetaRed).
            if (FuncionesPropias.LeerConfiguracion<string>("carpetaRed") != "")
            {
                ruta = FuncionesPropias.LeerConfiguracion<string>("carpetaRed");
            }

            // Ruta para el sistema local ***NO MODIFICAR***
            string CarpetaOrigen = AppDomain.CurrentDomain.BaseDirectory;

            // Buscar carpeta en red donde se encuentra la copia principal del sistema
            CopiarArchivosConNombreRed(ruta, CarpetaOrigen, "");

        }

        /// <summary>
        /// Starts a separate thread for the wait dialog, then copies every file from the source
        /// folder, except the configuration files listed below, into the destination under a
        /// `temp_` name. After the copy it calls `Command`, which starts `rename.exe` and ends this
        /// process. When the source has no file with `Almacen` in its name, nothing is copied and
        /// the method returns.
        /// </summary>
        private void CopiarArchivosConNombreRed(string carpetaOrigen, string carpetaDestino, string nombreBuscar)
        {
            try
            {
                // Crea un nuevo hilo para mostrar el MessageBox
                Thread messageBoxThread = new Thread(MostrarDialogoEspera);
                messageBoxThread.Start();


                // Obtenemos la lista de archivos que coinciden con el nombre de la aplicación - Esto lo trae solo si encuentra el archivo Almacen

                string[] files = Directory.GetFiles(carpetaOrigen, "*" + nombreBuscar + "*");
                // This test is separate from the search above, so it checks for `Almacen` no
                // matter what `nombreBuscar` is.
                if (Directory.GetFiles(carpetaOrigen, "*Almacen*").Length == 0)
                {
                    //Salimos del método por que no se encontro ningun archivo que coincida
                    return;
                }
                // Recorremos la lista de archivos y copiamos cada uno a la nueva ubicación
                foreach (string file in files)
                {
                    string fileName = Path.GetFileName(file);

                    // The checks use Contains, so any file whose name includes one of these
                    // strings, such as `old_config.json`, is excluded as well. Local settings,
                    // connection and printer files are therefore never replaced by the shared
                    // copy.
                    if (fileName.Contains("Config.xml") == false &&
                        fileName.Contains("Configuracion.xml") == false &&
                        fileName.Contains("SQLC.txt") == false &&
                        fileName.Contains("impresoras.xml") == false
                        && fileName.Contains("Almacen.dll.config") == false && fileName.Contains("config.json") == false)
                    {

                        // The `temp_` prefix writes each file under a new name instead of over the
                        // running program's own files, and overwrite is allowed so a leftover temp
                        // file from an earlier run is replaced.
                        string tempFile = Path.Combine(carpetaDestino, "temp_" + fileName);
                        File.Copy(file, tempFile, true);
                    }
                }
                Console.WriteLine("Archivos copiados correctamente.");

                // `Command` starts the external program and then terminates the process with exit
                // code 0.
                Command();




                Environment.Exit(0); // Cerrar el programa Almacen para que tome las actualizaciones
                this.Close();
            }
            catch (Exception ex)
            {

                esperaForm.Close(); // eliminamos el cuadro de dialogo que se hizo para que tarde el inicio del programa
                Console.WriteLine("Error al copiar archivos: " + ex.Message);
                MessageBox.Show("Error al copiar archivos: " + ex.Message);
            }
        }

        /// <summary>
        /// Starts `rename.exe` with no arguments and a visible console window, without the shell,
        /// then immediately exits this process with code 0. The started process keeps running on
        /// its own after this program ends.
        /// </summary>
        static void Command()
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.Arguments = "";
            processStartInfo.CreateNoWindow = false;
            processStartInfo.FileName = "rename.exe";
            processStartInfo.UseShellExecute = false;

            Process process = Process.Start(processStartInfo);
            Environment.Exit(0);
            process.WaitForExit();
            process.Close();

        }

        /// <summary>
        /// Copies every matching file from the source to the destination, overwriting files with
        /// the same name and skipping the same configuration files as `CopiarArchivosConNombreRed`.
        /// It then writes this program's `versionSistema` and the local machine name into
        /// `configuracion`, where `actualizarSistemaRed` reads the name. Any failure, including one
        /// partway through the copy, is only written to the console. A failure also skips the
        /// database update.
        /// </summary>
        private void CopiarArchivosConNombre(string carpetaOrigen, string carpetaDestino, string nombreBuscar)
        {
            try
            {
                // Obtenemos la lista de archivos que coinciden con el nombre de la aplicación
                string[] files = Directory.GetFiles(carpetaOrigen, "*" + nombreBuscar + "*");

                // Recorremos la lista de archivos y copiamos cada uno a la nueva ubicación
                foreach (string file in files)
                {
                    string fileName = Path.GetFileName(file);

                    if ( fileName.Contains("Config.xml") ==false && fileName.Contains("Configuracion.xml") == false && fileName.Contains("SQLC.txt") == false && fileName.Contains("impresoras.xml") == false
                        && fileName.Contains("Almacen.dll.config") == false && fileName.Contains("config.json") == false) { 

                    string destFile = Path.Combine(carpetaDestino, fileName);
                    File.Copy(file, destFile, true);
                    }
                }

                // Establecemos las configuraciones del sistema local
                string equipo = Environment.MachineName;

                MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());

                MySqlCommand command = new MySqlCommand();

                // The migrator's configuracion starts at AUTO_INCREMENT 2, so its one row is not id 1.
                command.CommandText = "UPDATE `configuracion` SET `versionSistema` = @versionSistema, nombreEquipo = @nombreEquipo WHERE (`idconfiguracion` > 0);";
                // Both values are sent as parameters, so the version text and machine name need no
                // quoting in the statement.
                command.Parameters.AddWithValue("@versionSistema", versionSistema.ToString());
                command.Parameters.AddWithValue("@nombreEquipo", equipo);
                command.CommandType = CommandType.Text;
                command.Connection = connection;
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();

                Console.WriteLine("Archivos copiados correctamente.");

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al copiar archivos:" + ex.Message);
            }
        }
    }
}
