using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Almacen.configuracion;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// The online side against three databases of this machine: the till's (BaseDatosPrueba), the
    /// hosted copy (almacen_online.sql) and the vendor registry (registro_clientes.sql), which
    /// config.json sqlConnectionOnline / sqlConnectionOnlineClientes point at while a test runs.
    /// </summary>
    public class OnlineTests
    {
        const BindingFlags Privado = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The hosted copy and the registry, fresh from their scripts, for one test.</summary>
        sealed class Remotas : IDisposable
        {
            readonly string online = "prueba_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            readonly string registro = "prueba_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            readonly string antesOnline = ConexionDB.obtenerConexionOnline();
            readonly string antesRegistro = ConexionDB.sqlConnectionOnlineClietes;
            public string Online => BaseDatosPrueba.Servidor + ";Database=" + online;
            public string Registro => BaseDatosPrueba.Servidor + ";Database=" + registro;

            public Remotas()
            {
                foreach (var (nombre, script) in new[] { (online, "almacen_online.sql"), (registro, "registro_clientes.sql") })
                {
                    BaseDatosPrueba.Ejecutar(BaseDatosPrueba.Servidor, "CREATE DATABASE " + nombre);
                    BaseDatosPrueba.Ejecutar(BaseDatosPrueba.Servidor + ";Database=" + nombre, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, script)));
                }
                FuncionesPropias.ModificarConfiguracion("sqlConnectionOnline", Online);
                FuncionesPropias.ModificarConfiguracion("sqlConnectionOnlineClientes", Registro);
            }

            public static object Valor(string conexion, string sql)
            {
                using (var con = new MySqlConnector.MySqlConnection(conexion))
                {
                    con.Open();
                    return new MySqlConnector.MySqlCommand(sql, con).ExecuteScalar();
                }
            }

            public void Dispose()
            {
                FuncionesPropias.ModificarConfiguracion("sqlConnectionOnline", antesOnline);
                FuncionesPropias.ModificarConfiguracion("sqlConnectionOnlineClientes", antesRegistro);
                MySqlConnector.MySqlConnection.ClearAllPools();
                BaseDatosPrueba.Ejecutar(BaseDatosPrueba.Servidor, "DROP DATABASE IF EXISTS " + online + "; DROP DATABASE IF EXISTS " + registro);
            }
        }

        // A sale, a client, an employee, an article and a receipt, as the till keeps them.
        const string Datos = @"
            INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC) VALUES ('Colmado Central', 'Calle 1', '809-555-0101', '101000001');
            INSERT INTO usuarios (id, Nombre, Cedula, Telefono, Maximo_Acreditar, Estado) VALUES (2, 'Ferreteria Perez', '131000002', '809-555-0202', 1000, 'Activo');
            INSERT INTO empleados (id, Nombre, Apellido, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, TieneUsuario, Estado) VALUES (3, 'Luis', 'Mota', '4321', 'luis', '2026-01-05', 20000, 'Cajero', 'Y', 'Activo');
            INSERT INTO articulo (ID, Nombre, PrecioCompra, Disponibles, Codigo, Categoria, ExistMin, Margen, FormatoCompra, PrecioDetalle, ModoDual, GravadoITBIS, GrupoITBIS) VALUES (1, 'Arroz Selecto 5lb', 100, 50, '7501', 'Activo', 5, 50, 'Unidad', 150, 'N', 'Y', 'General');
            INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FechaLimitePago, Estado, Adeudado, Pagado, Codigo, NCF, vendedor, tipoPago) VALUES (1, NOW(), 2, 3, 300, 'Contado', CURDATE(), 'pago', 0, 300, 'VCO', 'B0200000001', 3, 'Efectivo');
            INSERT INTO abonos (idabonos, fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, vendedor) VALUES (1, NOW(), 2, 500, 200, 300, 3);";

        static object Llamar(object objeto, string metodo, params object[] argumentos) =>
            objeto.GetType().GetMethod(metodo, Privado).Invoke(objeto, argumentos);

        static T Campo<T>(object objeto, string nombre) =>
            (T)objeto.GetType().GetField(nombre, Privado).GetValue(objeto);

        // Lo que cada subida deja en la copia hospedada.
        static string EnLinea(Remotas remotas) => (string)Remotas.Valor(remotas.Online,
            "SELECT CONCAT_WS('|', (SELECT CONCAT(Codigo, NCF, ' ', Total) FROM factura WHERE IDFactura = 1), (SELECT Nombre FROM usuarios WHERE id = 2), " +
            "(SELECT CONCAT(NombreUsuario, ' ', pass) FROM empleados WHERE id = 3), (SELECT CONCAT(Nombre, ' ', Disponibles) FROM articulo WHERE ID = 1))");

        [Fact]
        public void SubirOnlineLlevaLaVentaElClienteElEmpleadoYElArticulo()
        {
            using (var db = new BaseDatosPrueba())
            using (var remotas = new Remotas())
            using (var principal = new Principal2())
            using (var mensajes = new Mensajes())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Datos);
                Llamar(principal, "btnSubirOnline_Click", null, EventArgs.Empty);
                Llamar(principal, "btnSubirEmpleado_Click", null, EventArgs.Empty);
                Llamar(principal, "btnSubirOnlineArticulo_Click", null, EventArgs.Empty);
                // Facturar / Subir Online sube en otro hilo y vuelve a la ventana por su boton,
                // que existe una vez abierta la ventana.
                Assert.NotEqual(IntPtr.Zero, Campo<Button>(principal, "SubirFacturaOnline").Handle);
                Llamar(principal, "btnSubirFactura_Click", null, EventArgs.Empty);
                for (int i = 0; i < 300 && !mensajes.Textos.Contains("Facturas sincronizadas correctamente."); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                Assert.Equal(new[] { "Usuarios Actualizados", "Empleado Actualizados", "Subiendo Online", "Productos Actualizados", "Sincronizadando Facturas", "Facturas sincronizadas correctamente." }, mensajes.Textos);
                Assert.Equal("VCOB0200000001 300|Ferreteria Perez|luis 4321|Arroz Selecto 5lb 50", EnLinea(remotas));
                // La subida completa ya cubre lo que los triggers dejaron pendiente de cada tipo
                // (el abono no tiene boton).
                Assert.Equal("abono", db.Valor("SELECT GROUP_CONCAT(DISTINCT tipo) FROM solicitudes_online"));

                // Las imagenes suben con su id: la siguiente subida las encuentra y no las repite.
                BaseDatosPrueba.Ejecutar(db.Conexion, "INSERT INTO img_articulo (idimgArticulo, idArticulo, img) VALUES (5, 1, 'a'), (6, 1, 'b');");
                Llamar(principal, "btnSubirOnlineArticulo_Click", null, EventArgs.Empty);
                Llamar(principal, "btnSubirOnlineArticulo_Click", null, EventArgs.Empty);
                Assert.Equal("5:a,6:b", Remotas.Valor(remotas.Online, "SELECT GROUP_CONCAT(CONCAT(idimgArticulo, ':', CAST(img AS CHAR)) ORDER BY idimgArticulo) FROM img_articulo"));
            }
        }

        [Fact]
        public void LaSincronizacionSubeLoPendienteYLoMarcaActualizado()
        {
            using (var db = new BaseDatosPrueba())
            using (var remotas = new Remotas())
            using (var principal = new Principal2())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Datos);
                Llamar(principal, "ActualizarSolicitudesOnline");
                Assert.Equal("VCOB0200000001 300|Ferreteria Perez|luis 4321|Arroz Selecto 5lb 50", EnLinea(remotas));
                Assert.Equal(200d, Convert.ToDouble(Remotas.Valor(remotas.Online, "SELECT TotalAbonadoAhora FROM abonos WHERE idabonos = 1")));

                // Un cambio despues de la primera subida llega como actualizacion ('U').
                BaseDatosPrueba.Ejecutar(db.Conexion, "UPDATE articulo SET Nombre = 'Arroz Premium 5lb', Disponibles = 45 WHERE ID = 1; UPDATE factura SET Estado = 'Cancelado' WHERE IDFactura = 1;" +
                    "UPDATE usuarios SET Nombre = 'Ferreteria Perez SRL' WHERE id = 2; UPDATE empleados SET pass = '9999' WHERE id = 3;");
                Llamar(principal, "ActualizarSolicitudesOnline");
                Assert.Equal("Arroz Premium 5lb 45|Cancelado|Ferreteria Perez SRL|9999", Remotas.Valor(remotas.Online,
                    "SELECT CONCAT_WS('|', (SELECT CONCAT(Nombre, ' ', Disponibles) FROM articulo WHERE ID = 1), (SELECT Estado FROM factura WHERE IDFactura = 1), (SELECT Nombre FROM usuarios WHERE id = 2), (SELECT pass FROM empleados WHERE id = 3))"));
                Assert.Equal(0L, Convert.ToInt64(db.Valor("SELECT COUNT(*) FROM solicitudes_online WHERE estado = 'pendiente'")));
            }
        }

        [Fact]
        public void LaVentaExternaRecibeSuNCFDeLaTiendaPrincipal()
        {
            using (var db = new BaseDatosPrueba())
            using (var remotas = new Remotas())
            using (var principal = new Principal2())
            using (var compras = new Compras())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Datos + "UPDATE ncf SET SecuenciaVariable = 41, Autorizados = 100 WHERE Descripcion = 'FACTURA CON VALOR FISCAL';");
                BaseDatosPrueba.Ejecutar(remotas.Online,
                    "INSERT INTO ncf (SecuenciaFija, SecuenciaVariable, Descripcion) VALUES ('B01', 0, 'FACTURA CON VALOR FISCAL');" +
                    "INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC) VALUES ('Colmado Central', 'Calle 1', '809-555-0101', '101000001');" +
                    // Un pedido de otra estacion que nadie atendio en 40 segundos.
                    "INSERT INTO solitudes_ncf (identificador, tipo_ncf, estado, fecha) VALUES ('VIEJO001', 'FACTURA CON VALOR FISCAL', 'solicitando', NOW() - INTERVAL 1 MINUTE);");
                Campo<CheckBox>(compras, "ckVentaExterne").Checked = true;
                Campo<ComboBox>(compras, "comboBoxFacturaEspeciales").Text = "FACTURA CON VALOR FISCAL";

                // La estacion externa pide su NCF con este codigo; la tienda principal atiende una ronda
                // a los milisegundos dados (ninguna si no se dan).
                string Pedir(string codigo, int atender = -1)
                {
                    compras.GetType().GetField("uniqueCode", Privado).SetValue(compras, codigo);
                    InicioSecc.almacenPrincipal = atender >= 0;
                    Thread tienda = atender < 0 ? null : new Thread(() => { Thread.Sleep(atender); Llamar(principal, "validarNCF"); });
                    try
                    {
                        tienda?.Start();
                        string ncf = (string)Llamar(compras, "CalcularNCF");
                        tienda?.Join();
                        return ncf;
                    }
                    finally
                    {
                        InicioSecc.almacenPrincipal = false;
                    }
                }

                Assert.Equal("B0100000042", Pedir("EXTERNA1", 1000));
                Assert.Equal("aceptado 42|cancelado", Remotas.Valor(remotas.Online,
                    "SELECT CONCAT_WS('|', (SELECT CONCAT(estado, ' ', ncf_anterior) FROM solitudes_ncf WHERE identificador = 'EXTERNA1'), (SELECT estado FROM solitudes_ncf WHERE identificador = 'VIEJO001'))"));
                Assert.Equal("42 99", db.Valor("SELECT CONCAT(SecuenciaVariable, ' ', Autorizados) FROM ncf WHERE Descripcion = 'FACTURA CON VALOR FISCAL'"));
                Assert.Equal("EXTERNA1 aumento", db.Valor("SELECT GROUP_CONCAT(CONCAT(identificador, ' ', estado)) FROM registros_ncf"));

                using (var mensajes = new Mensajes())
                {
                    // La estacion lee cinco veces, cada 5 segundos: un pedido aceptado antes de la quinta lectura vale.
                    Assert.Equal("B0100000043", Pedir("EXTERNA2", 17500));
                    Assert.Empty(mensajes.Textos);

                    // Sin respuesta en las cinco lecturas se cancela su pedido, no el de otra estacion.
                    BaseDatosPrueba.Ejecutar(remotas.Online, "INSERT INTO solitudes_ncf (identificador, tipo_ncf, estado, fecha) VALUES ('OTRA0001', 'FACTURA CON VALOR FISCAL', 'solicitando', NOW());");
                    Assert.Equal("error", Pedir("EXTERNA3"));
                    Assert.Equal(new[] { "Se produjo un error" }, mensajes.Textos);
                }
                Assert.Equal("cancelado|solicitando", Remotas.Valor(remotas.Online,
                    "SELECT CONCAT_WS('|', (SELECT estado FROM solitudes_ncf WHERE identificador = 'EXTERNA3'), (SELECT estado FROM solitudes_ncf WHERE identificador = 'OTRA0001'))"));
            }
        }

        /// <summary>
        /// The install registered (InicioSecc.clienteOnline) and the vendor console open on it,
        /// as Ctrl+Alt+Shift+Y at the login opens it, with its row chosen.
        /// </summary>
        static frmAdministradorSistema Consola(BaseDatosPrueba db, InicioSecc inicio)
        {
            BaseDatosPrueba.Ejecutar(db.Conexion, Datos);
            // El primer inicio solo crea el identificador de la instalacion; el siguiente la registra.
            Llamar(inicio, "clienteOnline");
            Llamar(inicio, "clienteOnline");
            var consola = new frmAdministradorSistema();
            consola.Show();
            DataGridView clientes = Campo<DataGridView>(consola, "dataGridView2");
            clientes.CurrentCell = clientes.Rows[0].Cells["nombre"];
            Llamar(consola, "dataGridView2_CellClick", clientes, new DataGridViewCellEventArgs(0, 0));
            return consola;
        }

        [Fact]
        public void LaConsolaEnviaSentenciasQueLaInstalacionEjecutaEnSuRonda()
        {
            using (var db = new BaseDatosPrueba())
            using (var remotas = new Remotas())
            using (var inicio = new InicioSecc())
            using (var principal = new Principal2())
            {
                using (frmAdministradorSistema consola = Consola(db, inicio))
                {
                    Assert.Equal("Colmado Central " + db.Valor("SELECT clienteOnline FROM configuracion"), Remotas.Valor(remotas.Registro, "SELECT CONCAT(nombre, ' ', identificador) FROM clientes"));
                    foreach (string sentencia in new[] { "UPDATE datosempresa SET Telefono = '809-555-9999'", "UPDATE datosempresa SET Telefono = '0' WHERE 1 = 0" })
                    {
                        Campo<TextBox>(consola, "textBox1").Text = sentencia;
                        Campo<Button>(consola, "btnConsultasSQL").PerformClick();
                    }
                }
                Assert.Equal("pendiente,pendiente", Remotas.Valor(remotas.Registro, "SELECT GROUP_CONCAT(estado ORDER BY idsentenciasSql) FROM sentenciasSql"));

                Llamar(principal, "consultasOnline");
                Assert.Equal("809-555-9999", db.Valor("SELECT Telefono FROM datosempresa"));
                Assert.Equal("realizado,no se afecto", Remotas.Valor(remotas.Registro, "SELECT GROUP_CONCAT(estado ORDER BY idsentenciasSql) FROM sentenciasSql"));
            }
        }

        [Fact]
        public void UnaInstalacionCanceladaEnLaConsolaQuedaBloqueadaAlVolverAEmpezar()
        {
            using (var db = new BaseDatosPrueba())
            using (var remotas = new Remotas())
            using (var inicio = new InicioSecc())
            using (var mensajes = new Mensajes())
            {
                using (frmAdministradorSistema consola = Consola(db, inicio))
                {
                    Assert.Equal("Cancelar", Campo<Button>(consola, "btnActivar").Text);
                    Campo<Button>(consola, "btnActivar").PerformClick();
                }
                Assert.Equal("cancelado", Remotas.Valor(remotas.Registro, "SELECT estado FROM clientes"));

                // Su ronda copia el estado; el siguiente inicio lo lee.
                Llamar(inicio, "clienteOnline");
                Assert.Equal("cancelado", db.Valor("SELECT Estado FROM configuracion"));
                BaseDatosPrueba.Ejecutar(remotas.Registro, "UPDATE clientes SET vesionSistema = NULL");
                using (var siguiente = new InicioSecc())
                {
                    Llamar(siguiente, "Form1_Load", siguiente, EventArgs.Empty);
                    Assert.Contains("Su usuario se encuentra cancelado pongase en contacto con la administración ", mensajes.Textos);
                    Assert.False(Campo<Button>(siguiente, "buttonIniciar").Enabled);
                    Assert.False(Campo<ComboBox>(siguiente, "comboBoxUsuario").Enabled);
                    // El inicio vuelve a registrar la instalacion en su propio hilo: se espera a que termine.
                    for (int i = 0; i < 100 && Remotas.Valor(remotas.Registro, "SELECT vesionSistema FROM clientes") is DBNull; i++)
                    {
                        Thread.Sleep(50);
                    }
                }
            }
        }
    }
}
