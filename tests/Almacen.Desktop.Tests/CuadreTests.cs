using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// Cuadre de caja: los totales del dia, los PDF de cuadres/ y los tres correos, sobre ventas escritas
    /// como las escribe la venta (Compras.GuardarVenta.cs terminarVenta). El Cuadre siempre envia sus correos, asi que
    /// cada prueba tiene su servidor de correo local.
    /// </summary>
    public class CuadreTests : IDisposable
    {
        // El modo mixto de la sesion es de todo el programa: cada prueba lo deja como estaba.
        private readonly bool estado = InicioSecc.estado;

        public void Dispose() => InicioSecc.estado = estado;

        // Dos cajeros: luis (id 2) es el primero de la lista del Cuadre (ORDER BY ID DESC).
        private static void SembrarCajeros(BaseDatosPrueba db)
        {
            BaseDatosPrueba.Ejecutar(db.Conexion,
                "INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC) VALUES ('Ferreteria', 'Calle 1', '809-000-0000', '101');" +
                "INSERT INTO empleados (id, Nombre, Apellido, pass, NombreUsuario, TieneUsuario, Estado) VALUES (1, 'Ana', 'Perez', 'a', 'ana', 'Y', 'Activo'), (2, 'Luis', 'Gomez', 'l', 'luis', 'Y', 'Activo');" +
                "INSERT INTO usuarios (id, Nombre) VALUES (1, 'Contado'); UPDATE usuarios SET id = 0 WHERE id = 1;" +
                "INSERT INTO usuarios (id, Nombre, Telefono) VALUES (1, 'Juan Martinez', '809-555-0202');" +
                "INSERT INTO articulo (ID, Nombre, Codigo, PrecioDetalle, tipoArticulo) VALUES (1, 'Martillo', 'M01', 250, 'normal'), (2, 'Cemento', 'C01', 450, 'normal'), (3, 'Bombillo LED', 'L01', 150, 'led');");
        }

        // Hoy, por luis: F-1 contado 950 sin NCF, VCO-2 contado 750 con NCF (450 de cemento y 300 de LED),
        // FR-3 credito 1,150 sin NCF con 200 de adelanto; 100 desembolsados por luis y 80 por ana.
        private static void SembrarVentas(BaseDatosPrueba db)
        {
            BaseDatosPrueba.Ejecutar(db.Conexion,
                "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado, pagado, codigo, NCF, ClienteNuevo, tipoPago) VALUES " +
                "(1, NOW(), 0, 2, 950, 'Contado', 'FACTURA', NULL, 'pago', 0, 950, 'F', '', 'N', 'efectivo')," +
                "(2, NOW(), 0, 2, 750, 'Contado', 'CONSUMIDOR FINAL', NULL, 'pago', 0, 750, 'VCO', 'B0200000001', 'N', 'efectivo')," +
                "(3, NOW(), 1, 2, 1150, 'Credito', 'FACTURA', CURDATE() + INTERVAL 30 DAY, 'adeudado', 950, 200, 'FR', '', 'N', 'efectivo');" +
                "INSERT INTO detatalleventa (IDFactura, IDArticulo, P_D, Cantidad, total, FechaFactura, Formato, ArticuloNombre, ArticuloPrecioVendido) VALUES " +
                "(1, 1, 'Detalle', 2, 500, NOW(), 'Unidad', 'Martillo', 250), (1, 2, 'Detalle', 1, 450, NOW(), 'Funda', 'Cemento', 450)," +
                "(2, 2, 'Detalle', 1, 450, NOW(), 'Funda', 'Cemento', 450), (2, 3, 'Detalle', 2, 300, NOW(), 'Unidad', 'Bombillo LED', 150)," +
                "(3, 2, 'Detalle', 2, 900, NOW(), 'Funda', 'Cemento', 450), (3, 1, 'Detalle', 1, 250, NOW(), 'Unidad', 'Martillo', 250);" +
                "INSERT INTO desembolso (Concepto, EntregadoA, Fecha, TipoGasto, Total, estado, idempleado) VALUES ('Agua', 'Colmado', NOW(), 'Gasto', 100, 'normal', 2), ('Taxi', 'Chofer', NOW(), 'Gasto', 80, 'normal', 1);");
        }

        // El Cuadre como lo abre Principal2 (Facturar / Cuadrar) con luis en sesion y el modo mixto.
        private static Cuadre AbrirCuadre()
        {
            FuncionesPropias.USUARIO = "luis";
            FuncionesPropias.IDusuaruio = "2";
            InicioSecc.estado = true;
            var cuadre = new Cuadre();
            cuadre.Cargar();
            cuadre.comboBoxtTipoFactura.Text = "Todas";
            cuadre.Show();
            return cuadre;
        }

        private static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        private static string Texto(Cuadre cuadre, string caja) => Campo<TextBox>(cuadre, caja).Text;

        // Texto de la primera pagina tal como esta en el PDF (Helvetica sin incrustar: las cadenas quedan legibles).
        private static string TextoPdf(string archivo)
        {
            var lector = new PdfReader(archivo);
            return Encoding.ASCII.GetString(lector.GetPageContent(1));
        }

        [Fact]
        public void ElCuadreDeHoySumaElContadoElCreditoYLaCajaDelCajero()
        {
            using (var db = new BaseDatosPrueba())
            using (var correo = new ServidorCorreo())
            using (var mensajes = new Mensajes())
            {
                SembrarCajeros(db);
                using (Cuadre cuadre = AbrirCuadre())
                {
                    // Un dia sin ventas da ceros, no un error.
                    Campo<Button>(cuadre, "button1").PerformClick();
                    correo.Esperar(3);
                    Assert.Empty(mensajes.Textos);
                    Assert.Equal("$0.00", Texto(cuadre, "textBoxVetanContado"));
                    Assert.Equal("$0.00", Texto(cuadre, "textBoxTotalCaja"));

                    SembrarVentas(db);
                    Campo<Button>(cuadre, "button1").PerformClick();
                    correo.Esperar(6);
                    Assert.Equal("$1,700.00", Texto(cuadre, "textBoxVetanContado"));
                    Assert.Equal("$1,150.00", Texto(cuadre, "textBoxVentaCredito"));
                    Assert.Equal("$200.00", Texto(cuadre, "textBoxTotalCobrado"));
                    // Solo el desembolso del cajero escogido, aunque sea el primero de la lista.
                    Assert.Equal("$100.00", Texto(cuadre, "textBoxDesembolsado"));
                    Assert.Equal("$1,800.00", Texto(cuadre, "textBoxTotalCaja"));
                    Assert.Equal("$3,050.00", Texto(cuadre, "textBoxTotalFlujo"));

                    // Una factura de 200 cobrada hoy al quitarle el pendiente suma aunque iguale lo cobrado a credito.
                    BaseDatosPrueba.Ejecutar(db.Conexion, "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, estado, Adeudado, pagado, codigo, NCF, ClienteNuevo, tipoPago, pendientePago, FechaPendientePago) " +
                        "VALUES (4, NOW(), 0, 2, 200, 'Contado', 'FACTURA', 'pago', 0, 200, 'F', '', 'N', 'efectivo', '0', NOW());");
                    Campo<Button>(cuadre, "button1").PerformClick();
                    correo.Esperar(9);
                    Assert.Equal("$400.00", Texto(cuadre, "textBoxTotalCobrado"));

                    // Con NCF: la venta con tarjeta sin NCF no se resta de la caja, y con Efectivo
                    // lo cobrado a credito con tarjeta no cuenta.
                    BaseDatosPrueba.Ejecutar(db.Conexion, "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, estado, Adeudado, pagado, codigo, NCF, ClienteNuevo, tipoPago) VALUES " +
                        "(5, NOW(), 0, 2, 400, 'Contado', 'FACTURA', 'pago', 0, 400, 'F', '', 'N', 'Tarjeta'), (6, NOW(), 1, 2, 500, 'Credito', 'FACTURA', 'adeudado', 300, 200, 'VCR', 'B0100000001', 'N', 'Tarjeta');");
                    Campo<RadioButton>(cuadre, "radioButtonF").Checked = true;
                    Campo<Button>(cuadre, "button1").PerformClick();
                    correo.Esperar(12);
                    Assert.Equal("$850.00", Texto(cuadre, "txtTotalCajaNuevo"));
                    Campo<ComboBox>(cuadre, "cbTipoPago").Text = "Efectivo";
                    Campo<Button>(cuadre, "button1").PerformClick();
                    correo.Esperar(15);
                    Assert.Equal("$0.00", Texto(cuadre, "textBoxTotalCobrado"));
                }
            }
        }

        [Fact]
        public void ElCuadreEscribeLosTresPdfYLosEnviaAlAdministrador()
        {
            using (var db = new BaseDatosPrueba())
            using (var correo = new ServidorCorreo())
            using (new Mensajes())
            {
                SembrarCajeros(db);
                SembrarVentas(db);
                // Un recibo anulado de la factura a credito sale bajo ella en el reporte.
                BaseDatosPrueba.Ejecutar(db.Conexion, "INSERT INTO historialabonos (ID, Fecha, Importe, IDUsuraio, IDFactura, Codigo, Estado) VALUES (5, NOW(), 100, 1, 3, 'RI', 'Cancelado');");
                // Una instalacion nueva no tiene la carpeta cuadres.
                if (Directory.Exists("cuadres"))
                {
                    Directory.Delete("cuadres", true);
                }
                using (Cuadre cuadre = AbrirCuadre())
                {
                    Campo<Button>(cuadre, "button1").PerformClick();
                    string[] correos = correo.Esperar(3);

                    // cuadre.pdf: facturas sin NCF; cuadreF.pdf: con NCF; cuadreled.pdf: solo articulos led.
                    string sinNcf = TextoPdf("cuadres/cuadre.pdf");
                    Assert.Contains("(F-1)", sinNcf);
                    Assert.Contains("(FR-3)", sinNcf);
                    Assert.Contains("(TOTAL en caja $2,100.00)", sinNcf);
                    // Todo empieza dentro de la pagina A4 (595 puntos de ancho), y el recibo cabe en ella.
                    Assert.All(Regex.Matches(sinNcf, @"([\d.]+) [\d.]+ Tm").Cast<Match>(), m => Assert.True(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) < 595, m.Value));
                    Match recibo = Regex.Match(sinNcf, @"([\d.]+) [\d.]+ Tm\s*\(RI-5---> Cancelado\)");
                    Assert.True(recibo.Success && float.Parse(recibo.Groups[1].Value, CultureInfo.InvariantCulture) + 6 * 18 < 595, recibo.Value);
                    Assert.Contains("(TOTAL en caja $450.00)", TextoPdf("cuadres/cuadreF.pdf"));
                    Assert.Contains("(TOTAL en caja $300.00)", TextoPdf("cuadres/cuadreled.pdf"));

                    Assert.All(correos, c => Assert.Contains("To: admin@tienda.local", c));
                    Assert.Equal(new[] { "Cuadre A", "Cuadre F", "Cuadre Led" },
                        correos.Select(c => c.Split('\n').First(l => l.StartsWith("Subject: ")).Substring(9).Trim()).OrderBy(s => s));
                    string resumen = correos.Single(c => c.Contains("Subject: Cuadre A"));
                    Assert.Contains("Total Venta Contado -------------------------->$1,700.00", resumen);
                    Assert.Contains("filename=cuadre.pdf", resumen);
                    // El adjunto es el PDF escrito: en base64 empieza por "%PDF".
                    Assert.Contains("JVBERi0", resumen);
                    Assert.Contains("filename=cuadreF.pdf", correos.Single(c => c.Contains("Subject: Cuadre F")));
                    Assert.Contains("filename=cuadreled.pdf", correos.Single(c => c.Contains("Subject: Cuadre Led")));
                }
            }
        }

        /// <summary>
        /// Servidor de correo de esta maquina: aiosmtpd de Debian (python3-aiosmtpd) con su manejador
        /// Mailbox, que guarda cada correo recibido, adjuntos incluidos, como un archivo en Carpeta/new.
        /// config.json apunta el Cuadre a el (servidorCorreo, puertoCorreo, sslCorreo) y a CorreoAdministrador.
        /// </summary>
        private sealed class ServidorCorreo : IDisposable
        {
            private readonly string carpeta = Path.Combine(Path.GetTempPath(), "correo_" + Guid.NewGuid().ToString("N"));
            private readonly Process proceso;

            public ServidorCorreo()
            {
                var libre = new TcpListener(IPAddress.Loopback, 0);
                libre.Start();
                int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
                libre.Stop();
                proceso = Process.Start(new ProcessStartInfo("/usr/bin/aiosmtpd", "-n -l 127.0.0.1:" + puerto + " -c aiosmtpd.handlers.Mailbox " + carpeta) { UseShellExecute = false });
                FuncionesPropias.ModificarConfiguracion("servidorCorreo", "127.0.0.1");
                FuncionesPropias.ModificarConfiguracion("puertoCorreo", puerto.ToString());
                FuncionesPropias.ModificarConfiguracion("sslCorreo", false);
                FuncionesPropias.ModificarConfiguracion("CorreoAdministrador", "admin@tienda.local");
                for (int i = 0; !Escucha(puerto); i++)
                {
                    if (i == 300)
                    {
                        Dispose();
                        throw new TimeoutException("aiosmtpd no escucha en el puerto " + puerto);
                    }
                    Thread.Sleep(100);
                }
            }

            private static bool Escucha(int puerto)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", puerto))
                    {
                        return true;
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            }

            // Los correos recibidos, cuando ya son n, atendiendo la ventana mientras espera (60 s a lo mas).
            // El hilo del ultimo correo suelta su adjunto justo despues de enviarlo: se le da un momento.
            public string[] Esperar(int n)
            {
                string nuevos = Path.Combine(carpeta, "new");
                for (int i = 0; i < 600 && (!Directory.Exists(nuevos) || Directory.GetFiles(nuevos).Length < n); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Thread.Sleep(500);
                string[] archivos = Directory.Exists(nuevos) ? Directory.GetFiles(nuevos) : new string[0];
                Assert.Equal(n, archivos.Length);
                return archivos.Select(File.ReadAllText).ToArray();
            }

            public void Dispose()
            {
                proceso.Kill();
                proceso.WaitForExit();
                if (Directory.Exists(carpeta))
                {
                    Directory.Delete(carpeta, true);
                }
            }
        }
    }
}
