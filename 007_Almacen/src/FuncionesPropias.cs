using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Funciones comunes de todas las ventanas: usuario y privilegios de la sesión, configuración,
    /// formato de montos, consultas MySQL sencillas, registro de actividades y cifrado.
    /// </summary>
    public class FuncionesPropias
    {
        #region Sesión y privilegios
        // Usuario que inició sesión; IDusuaruio es empleados.id como texto ("1" = administrador).
        public static string USUARIO = "";
        public static string IDusuaruio = "";

        // Pestañas de Principal2.
        public static bool VerCaja, VerConfiguracion, VerHistoriales, VerDesembolso, VerAnulacion, VerInform,
            VerInventario, VerProveedores, VerEmpleado, VerCliente, VerFactura, VerAlertas;

        // Botones y acciones.
        public static bool PrivilegiosPrivilegios, PrivilegiosFacturaOnline, PrivilegiosVentasVendedores, Privilegiospreventas,
            PrivilegiosbtnPagosOnline, PrivilegioConduce, PrivilegiosVenderCaja, Privilegioscuadrar, cotizacion,
            PrivilegiosverFactura, PrivilegiosfacturaCompra, PrivilegiosHacerReciboIngreso, PrivilegiosHacerReciboEgreso,
            PrivilegiosHistorialCuentaPorPagar, PrivilegiosFacturaFormales, PrivilegiosHistorialCuentasCobrar,
            PrivilegiosHistorialFacturaCompra, PrivilegiosHistorialIngresos, PrivilegiosHistorialEgreso,
            PrivilegiosAgregarUsuario, PrivilegiosBuscarModificarUsurio, PrivilegiosAgregarEmpleado, PrivilegiosVerEmpleado,
            PrivilegiosAgregarProvedor, PrivilegiosVerProvedores, PrivilegiosVerInventario, PrivilegiosAgregarInventario,
            PrivilegiosActuralizarInventario, PrivilegiosAjusteProducto, PrivilegiosInformeGeneral, PrivilegiosReportedePagos,
            PrivilegiosReporteFacturas, PrivilegiosReporteFacturaCompra, PrivilegiosReportePagosFacturaCompra,
            PrivilegiosHacerDesembolso, PrivilegiosReporteDesembolso, PrivilegiosVerReporteFactura, PrivilegiosNotaCredito,
            PrivilegiosDEBITODEBOLUCION, PrivilegiosNomina, PrivilegiosCalcularPrestaciones, PrivilegiosHistorialNotaCredito,
            PrivilegiosHistorialDebitoDevolucion, PrivilegiosHistDocumentCancelado, PrivilegiosCobrar,
            SubirFacturaOnline, SubirEmpleado, SubirOnlineArticulo, SubirOnlineCliente;

        // Cuadre.
        public static bool PrivilegiosVerMes, PrivilegiosVerAno, PrivilegiosVerReporte, PrivilegiosEditarFondoInicio;

        // Ventana de venta (Compras) y artículos.
        public static bool guardarCompra, Enviar, Cobrar, existenciaInventario, VenderPormayor, Descuento, VenderACredito;

        // Ancho del ticket (datosempresa.margen), recargo por tarjeta en por ciento y minutos de inactividad.
        public static int margen;
        public static decimal porcentajeTarjeta;
        public static int tiempoInactividad;

        // Resultado de la última consulta de MYSqlSetTabla.
        public static DataSet ds = new DataSet();

        // Archivo local del registro de contribuyentes (RNC): una línea por contribuyente, "RNC|Nombre|...".
        public static string outputPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DGII_RNC.TXT");
        #endregion

        #region Configuración (config.json)
        public static T LeerConfiguracion<T>(string clave)
        {
            if (typeof(T) == typeof(bool))
            {
                return (T)(object)ConfiguracionPortable.LeerConfiguracionBool(clave);
            }
            return (T)Convert.ChangeType(ConfiguracionPortable.LeerConfiguracion(clave), typeof(T), CultureInfo.InvariantCulture);
        }

        public static void ModificarConfiguracion<T>(string clave, T valor)
        {
            ConfiguracionPortable.EscribirConfiguracion(clave, valor);
        }
        #endregion

        #region Números y texto
        // Monto con separador de miles, dos decimales y "$": "1234.5" -> "$1,234.50". Lo que no es número vuelve igual.
        public static string PonerComa(string numero)
        {
            decimal valor;
            if (!decimal.TryParse((numero ?? "").Replace("$", ""), NumberStyles.Any, CultureInfo.CurrentCulture, out valor))
            {
                return numero;
            }
            return "$" + valor.ToString("#,##0.00", CultureInfo.InvariantCulture);
        }

        // Para cajas de texto mientras se escribe: agrupa la parte entera y deja los decimales como están ("1234." -> "1,234.").
        public static string PonerComaTextBox(string texto)
        {
            Match partes = Regex.Match((texto ?? "").Replace(",", ""), @"^(\$?-?)(\d+)(\.\d*)?$");
            if (!partes.Success)
            {
                return texto;
            }
            return partes.Groups[1].Value + decimal.Parse(partes.Groups[2].Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture) + partes.Groups[3].Value;
        }

        public static string QuitaCaracter(string texto, char caracter)
        {
            return (texto ?? "").Replace(caracter.ToString(), "");
        }

        // Solo dígitos y punto decimal: "VCO-15" -> "15", "$1,180.00" -> "1180.00".
        public static string ExtraerNumeros(string texto)
        {
            return new string((texto ?? "").Where(c => char.IsDigit(c) || c == '.').ToArray());
        }

        // Valor de un monto escrito con "$" y separadores; 0 si no se puede leer.
        public static decimal ExtraerValorMonetario(string texto)
        {
            decimal valor;
            decimal.TryParse((texto ?? "").Replace("$", "").Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out valor);
            return valor;
        }

        // En un KeyPress: deja pasar dígitos, teclas de control y un solo punto.
        public static void SoloNumeros(ref TextBox caja, ref KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.' && !caja.Text.Contains(".")))
            {
                return;
            }
            e.Handled = true;
        }

        // Alto que ocupa el texto en el ancho dado.
        public static float MeasureString(string texto, Font fuente, int ancho, StringFormat formato)
        {
            using (Bitmap lienzo = new Bitmap(1, 1))
            using (Graphics grafico = Graphics.FromImage(lienzo))
            {
                return grafico.MeasureString(texto, fuente, ancho, formato).Height;
            }
        }

        public static string escapeSQLString(string texto)
        {
            return MySqlHelper.EscapeString(texto ?? "");
        }

        // Texto SQL del comando con cada @parámetro cambiado por su valor literal, para ejecutarlo en otra conexión.
        public static string GetQueryWithParameters(MySqlCommand comando)
        {
            return Regex.Replace(comando.CommandText ?? "", @"@\w+", m =>
            {
                foreach (MySqlParameter parametro in comando.Parameters)
                {
                    if (string.Equals(parametro.ParameterName.TrimStart('@', '?'), m.Value.Substring(1), StringComparison.OrdinalIgnoreCase))
                    {
                        return ValorSQL(parametro.Value);
                    }
                }
                return m.Value;
            });
        }

        private static string ValorSQL(object valor)
        {
            if (valor == null || valor is DBNull)
            {
                return "NULL";
            }
            if (valor is byte[] bytes)
            {
                return "X'" + BitConverter.ToString(bytes).Replace("-", "") + "'";
            }
            switch (Type.GetTypeCode(valor.GetType()))
            {
                case TypeCode.Boolean:
                    return (bool)valor ? "1" : "0";
                case TypeCode.DateTime:
                    return "'" + ((DateTime)valor).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                case TypeCode.String:
                case TypeCode.Char:
                case TypeCode.Object:
                    return "'" + MySqlHelper.EscapeString(valor.ToString()) + "'";
                default:
                    return Convert.ToString(valor, CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region MySQL
        // Llena ds con el resultado de la consulta (ds.Tables[0]).
        public static void MYSqlSetTabla(string consulta)
        {
            ds = new DataSet();
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                new MySqlDataAdapter(consulta, conexion).Fill(ds);
            }
        }

        // Llena el combo con la primera columna de la consulta; primerElemento, si no está vacío, va arriba.
        public static void MYSqlSetCombobox(ref ComboBox combo, string consulta, string primerElemento)
        {
            combo.Items.Clear();
            if (primerElemento != "")
            {
                combo.Items.Add(primerElemento);
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                using (MySqlDataReader lector = new MySqlCommand(consulta, conexion).ExecuteReader())
                {
                    while (lector.Read())
                    {
                        combo.Items.Add(lector[0].ToString());
                    }
                }
            }
        }

        // Primer valor de la consulta como texto ("" si no hay filas).
        public static string MYSQLObtenerValor(string consulta)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                return new MySqlCommand(consulta, conexion).ExecuteScalar()?.ToString() ?? "";
            }
        }

        public static void MYSQLInsert(string consulta)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                new MySqlCommand(consulta, conexion).ExecuteNonQuery();
            }
        }

        // Fila de auditoría en registroActividades: quién (IDusuaruio), qué acción, sobre qué tabla y registro.
        public static void InsertarRegistro(int idTabla, string accion, string nombreTabla)
        {
            int idEmpleado;
            int.TryParse(IDusuaruio, out idEmpleado);
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("INSERT INTO registroActividades (IDEmpleado, Accion, FechaAccion, nombreTabla, IDtabla) VALUES (@IDEmpleado, @Accion, NOW(), @nombreTabla, @IDtabla)", conexion);
                comando.Parameters.AddWithValue("@IDEmpleado", idEmpleado);
                comando.Parameters.AddWithValue("@Accion", accion.Trim());
                comando.Parameters.AddWithValue("@nombreTabla", nombreTabla);
                comando.Parameters.AddWithValue("@IDtabla", idTabla);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
        }

        // Suma (o resta, con cantidad negativa) existencias del artículo con el procedimiento agregarArticulosDisponibles.
        public static void AgregarArticulosDisponibles(int idArticulo, decimal cantidad)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("CALL agregarArticulosDisponibles (@id, @cantidad)", conexion);
                comando.Parameters.AddWithValue("@id", idArticulo);
                comando.Parameters.AddWithValue("@cantidad", cantidad);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
        }

        // Marca como impreso el pedido en línea (factura_online de la base hospedada) ya pasado a preventa.
        public void ActualizarEstadoPreventa(int idFactura)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexionOnline()))
            {
                MySqlCommand comando = new MySqlCommand("UPDATE factura_online SET estado = 'impreso' WHERE IDFactura = @IDFactura", conexion);
                comando.Parameters.AddWithValue("@IDFactura", idFactura);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
        }
        #endregion

        #region Equipo y red
        // La impresora lógica (clave de configuración: "Matricial", "PtoVta", ...) sirve si es "Virtual" o está instalada.
        public static bool comprobarImpresora(string impresora)
        {
            string nombre = LeerConfiguracion<string>(impresora);
            if (nombre == "")
            {
                nombre = impresora;
            }
            if (nombre == "Virtual" || PrinterSettings.InstalledPrinters.Cast<string>().Contains(nombre))
            {
                return true;
            }
            MessageBox.Show("La impresora \"" + nombre + "\" no está instalada. Revise la configuración de impresoras.", "Impresora", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        // Hay conexión si se alcanza el servidor de la base hospedada (sqlConnectionOnline) en 3 segundos.
        public static bool CheckInternetConnection()
        {
            try
            {
                MySqlConnectionStringBuilder datos = new MySqlConnectionStringBuilder(ConexionDB.obtenerConexionOnline());
                if (string.IsNullOrEmpty(datos.Server))
                {
                    return false;
                }
                using (TcpClient cliente = new TcpClient())
                {
                    return cliente.ConnectAsync(datos.Server.Split(',')[0].Trim(), (int)datos.Port).Wait(3000) && cliente.Connected;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Registro de contribuyentes (RNC)
        public class Registro
        {
            public string ID { get; set; }
            public string Nombre { get; set; }
        }

        private static List<Registro> registrosRNC;
        private static string rutaRNC;
        private static DateTime fechaRNC;

        // Lee el archivo "RNC|Nombre|..." (Windows-1252); se guarda en memoria hasta que el archivo cambie.
        public static List<Registro> LeerArchivoRNC(string ruta)
        {
            DateTime fecha = File.GetLastWriteTime(ruta);
            if (registrosRNC == null || rutaRNC != ruta || fechaRNC != fecha)
            {
                List<Registro> registros = new List<Registro>();
                foreach (string linea in File.ReadLines(ruta, Encoding.GetEncoding(1252)))
                {
                    string[] campos = linea.Split('|');
                    if (campos.Length > 1)
                    {
                        registros.Add(new Registro { ID = campos[0].Trim(), Nombre = campos[1].Trim() });
                    }
                }
                registrosRNC = registros;
                rutaRNC = ruta;
                fechaRNC = fecha;
            }
            return registrosRNC;
        }

        public static Registro BuscarRegistroPorID(List<Registro> registros, string id)
        {
            return registros.FirstOrDefault(r => r.ID == (id ?? "").Trim());
        }
        #endregion

        #region Cifrado
        // AES con IV fijo: el mismo texto da siempre el mismo resultado (se compara guardado en la base).
        private static Aes CrearAes()
        {
            Aes aes = Aes.Create();
            aes.Key = Encoding.UTF8.GetBytes("Almacen.FuncionesPropias.Cifrado");
            aes.IV = new byte[16];
            return aes;
        }

        public static string Encriptar(string texto)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(texto);
            using (Aes aes = CrearAes())
            using (ICryptoTransform cifrador = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(cifrador.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        // Lee lo que escribió Encriptar; lo que no pueda leer (texto plano, otra clave) devuelve "".
        public static string Desencriptar(string textoCifrado)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(textoCifrado);
                using (Aes aes = CrearAes())
                using (ICryptoTransform descifrador = aes.CreateDecryptor())
                {
                    return new UTF8Encoding(false, true).GetString(descifrador.TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
            catch
            {
                return "";
            }
        }
        #endregion
    }
}
