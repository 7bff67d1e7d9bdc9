using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Almacen.Desktop.Tests
{
    public class BaseDatosTests
    {
        /// <summary>
        /// The helpers below reach private fields and handlers by name, so renaming one in a form
        /// still compiles but fails here with a null reference at run time.
        /// </summary>
        private const BindingFlags Privado = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Campo<T>(object objeto, string nombre) => (T)objeto.GetType().GetField(nombre, Privado).GetValue(objeto);

        private static void Llamar(object objeto, string metodo, params object[] argumentos) =>
            objeto.GetType().GetMethod(metodo, Privado | BindingFlags.Public).Invoke(objeto, argumentos);

        /// <summary>
        /// Calls the handler directly with a null sender, so it runs even when the button is hidden
        /// or disabled.
        /// </summary>
        private static void Clic(object formulario, string manejador) => Llamar(formulario, manejador, null, EventArgs.Empty);

        [Fact]
        public void ElMigradorLlevaLaBaseNuevaALaVersion109()
        {
            using (var db = new BaseDatosPrueba())
            {
                // Keep this 109 and the one in the first-start test in step whenever a migration
                // is added.
                Assert.Equal(109, System.Convert.ToInt32(db.Valor("SELECT MAX(versiondb) FROM configuracion")));
            }
        }

        // Una base hecha antes de que el detalle del reporte de vendedores guardara su factura la recibe al arrancar.
        [Fact]
        public void ElMigradorAgregaLaFacturaAlDetalleDelReporteDeVendedores()
        {
            using (var db = new BaseDatosPrueba())
            {
                // Dropping the column makes the base look older; the migrator has to add it back.
                BaseDatosPrueba.Ejecutar(db.Conexion, "ALTER TABLE detalle_reporte_vendedores DROP COLUMN IDFactura");
                using (var inicio = new InicioSecc())
                {
                    Llamar(inicio, "VerificarBaseDatosNueva");
                }
                // The query would fail if the column were missing; COUNT skips nulls and MySQL
                // returns it as a long, hence 0L.
                Assert.Equal(0L, db.Valor("SELECT COUNT(IDFactura) FROM detalle_reporte_vendedores"));
            }
        }

        [Fact]
        public void PrimerInicioCreaLaBaseVaciaGuardaLaConexionYDespuesNoDetieneElInicio()
        {
            // A fresh name on each run so no database left from another run is reused; the finally
            // drops it.
            string nombre = "prueba_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string[] claves = { "conexionServidor", "sqlConnectionOnline", "sqlConnectionOnlineClientes" };
            // These settings live in the shared portable configuration, so their values are kept
            // here and written back in finally.
            string[] antes = claves.Select(ConfiguracionPortable.LeerConfiguracion).ToArray();
            try
            {
                // Instalacion nueva: sin copia hospedada ni registro de clientes configurados.
                ConfiguracionPortable.EscribirConfiguracion("sqlConnectionOnline", "");
                ConfiguracionPortable.EscribirConfiguracion("sqlConnectionOnlineClientes", "");
                using (var mensajes = new Mensajes())
                {
                    var dialogo = new PrimerInicio();
                    Campo<TextBox>(dialogo, "txtBaseDatos").Text = nombre;
                    // A rejected password must leave the dialog open, show exactly one message and
                    // keep the saved connection unchanged.
                    Campo<TextBox>(dialogo, "txtContrasena").Text = "incorrecta";
                    Clic(dialogo, "buttonAceptar_Click");
                    Assert.NotEqual(DialogResult.OK, dialogo.DialogResult);
                    Assert.StartsWith("No se pudo preparar la base de datos", Assert.Single(mensajes.Textos));
                    Assert.Equal(antes[0], ConexionDB.obtenerConexion());

                    Campo<TextBox>(dialogo, "txtContrasena").Text = "almacen";
                    Clic(dialogo, "buttonAceptar_Click");
                    Assert.Equal(DialogResult.OK, dialogo.DialogResult);
                    Assert.Contains("Database=" + nombre, ConexionDB.obtenerConexion());
                    Assert.Contains("Database=almacen_online", ConexionDB.obtenerConexionOnline());
                    Assert.Contains("Database=registro_clientes", ConexionDB.sqlConnectionOnlineClietes);
                    using (var con = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion()))
                    {
                        con.Open();
                        // Cargada desde almacen.sql: sus dos procedimientos estan.
                        Assert.Equal(2L, new MySqlConnector.MySqlCommand("SELECT COUNT(*) FROM information_schema.routines WHERE routine_schema = DATABASE()", con).ExecuteScalar());
                    }

                    // Siguiente inicio: la conexion guardada funciona y el dialogo se cierra solo con OK
                    // (Mensajes cerrandolo daria Cancel).
                    Assert.Equal(DialogResult.OK, new PrimerInicio().ShowDialog());
                }
            }
            finally
            {
                for (int i = 0; i < claves.Length; i++) ConfiguracionPortable.EscribirConfiguracion(claves[i], antes[i]);
                BaseDatosPrueba.Ejecutar(BaseDatosPrueba.Servidor, "DROP DATABASE IF EXISTS " + nombre);
            }
        }

        [Fact]
        public void ElPrimerArranqueCreaAdministradorEmpresaYNcfYElMigradorSigueHasta109()
        {
            // The base is not migrated when made; the migrator is called by hand near the end,
            // after the first-start forms wrote their rows, to show it keeps them.
            using (var db = new BaseDatosPrueba(migrar: false))
            using (var mensajes = new Mensajes())
            {
                try
                {
                    var administrador = new CrearAdministrador();
                    Campo<TextBox>(administrador, "textBoxNombre").Text = "Ana";
                    Campo<TextBox>(administrador, "textBoxUsuario").Text = "admin";
                    Campo<TextBox>(administrador, "textBoxPassword").Text = "clave";
                    Campo<TextBox>(administrador, "textBoxConfirmar").Text = "clave";
                    Clic(administrador, "buttonAceptar_Click");
                    Assert.Equal(DialogResult.OK, administrador.DialogResult);

                    var empresa = new ConfiguracionEmpresa();
                    Campo<TextBox>(empresa, "textBoxNombre").Text = "Colmado";
                    // esperarVuelta is static, so the finally puts it back to true for the other
                    // tests.
                    Campo<CheckBox>(empresa, "ckEsperarVuelta").Checked = false;
                    Clic(empresa, "buttonGuardar_Click");
                    Assert.False(ConfiguracionEmpresa.esperarVuelta);

                    using (var inicio = new InicioSecc())
                    {
                        inicio.VerificarYCrearNCF();
                    }
                    // Row 0 of the bound table is the NCF row with ID 1 that is checked below.
                    var ncf = new CofigurarNCF();
                    ncf.cargar();
                    ((DataTable)Campo<DataGridView>(ncf, "dataGridView1").DataSource).Rows[0]["Autorizados"] = 100;
                    Clic(ncf, "buttonGuardar_Click");
                    // Exactly these three messages in this order; the administrator form shows
                    // none.
                    Assert.Equal(new[] { "Datos guardados", "Configurar NCF", "Datos guardados" }, mensajes.Textos);

                    using (var inicio = new InicioSecc())
                    {
                        Llamar(inicio, "VerificarBaseDatosNueva");
                    }
                    Assert.Equal(109, Convert.ToInt32(db.Valor("SELECT MAX(versiondb) FROM configuracion")));
                    Assert.Equal("admin Administrador", db.Valor("SELECT CONCAT(NombreUsuario, ' ', Cargo) FROM empleados WHERE id = 1"));
                    // Each of the three privileges is 'Y' for the first administrator.
                    Assert.Equal("YYY", db.Valor("SELECT CONCAT(VerConfiguracion, PrivilegiosVerAno, descuentoCredito) FROM privilegios WHERE idEmpleado = 1"));
                    Assert.Equal("Colmado False", db.Valor("SELECT CONCAT(Nombre, ' ', esperarVuelta) FROM datosempresa"));
                    Assert.Equal(100, Convert.ToInt32(db.Valor("SELECT Autorizados FROM ncf WHERE ID = 1")));

                    // Abierta despues (Configuracion/General) la ventana muestra la fila guardada.
                    ConfiguracionEmpresa.esperarVuelta = true;
                    // esperarVuelta was set to true just before, so only a load that reads the
                    // saved False can turn it back.
                    var otra = new ConfiguracionEmpresa();
                    Llamar(otra, "ConfiguracionEmpresa_Load", null, EventArgs.Empty);
                    Assert.Equal("Colmado", Campo<TextBox>(otra, "textBoxNombre").Text);
                    Assert.False(ConfiguracionEmpresa.esperarVuelta);
                }
                finally
                {
                    ConfiguracionEmpresa.esperarVuelta = true;
                }
            }
        }

        [Fact]
        public void AgregarArticulosDisponiblesSumaLaCantidadALasExistencias()
        {
            using (var db = new BaseDatosPrueba(migrar: false))
            {
                // Row 2 has NULL stock and adding 4 must give 4, so NULL counts as 0. Row 1: 10 -
                // 3.5 = 6.5.
                BaseDatosPrueba.Ejecutar(db.Conexion, "INSERT INTO articulo (ID, Disponibles) VALUES (1, 10), (2, NULL)");
                FuncionesPropias.AgregarArticulosDisponibles(1, -3.5m);
                FuncionesPropias.AgregarArticulosDisponibles(2, 4m);
                Assert.Equal(6.5, Convert.ToDouble(db.Valor("SELECT Disponibles FROM articulo WHERE ID = 1")));
                Assert.Equal(4.0, Convert.ToDouble(db.Valor("SELECT Disponibles FROM articulo WHERE ID = 2")));
            }
        }

        [Fact]
        public void AgregarArticulosDisponiblesDetalladoRestaLasUnidadesSueltasEnBultos()
        {
            using (var db = new BaseDatosPrueba(migrar: false))
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, "INSERT INTO articulo (ID, Disponibles, Unidades) VALUES (1, 10, 12)");
                // Como la venta al detalle de Compras: 6 unidades de una caja de 12.
                BaseDatosPrueba.Ejecutar(db.Conexion, "CALL agregarArticulosDisponiblesDetallado (1, 6)");
                // 6 loose units of a 12-unit box are 0.5 box: 10 - 0.5 = 9.5.
                Assert.Equal(9.5, Convert.ToDouble(db.Valor("SELECT Disponibles FROM articulo WHERE ID = 1")));
            }
        }

        [Fact]
        public void UnaBaseNuevaEstaEnPruebaDe30DiasYLaLicenciaNoAceptaClaves()
        {
            string online = "prueba_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var db = new BaseDatosPrueba())
            using (var inicio = new InicioSecc())
            using (var mensajes = new Mensajes())
            {
                try
                {
                    // Set by reflection because validadCliente reads the days from this field.
                    typeof(InicioSecc).GetField("diasLicencia", Privado).SetValue(inicio, ConfiguracionLicencia.CargarDiasLicencia());
                    Llamar(inicio, "validadCliente");
                    // A new base starts with all 30 trial days.
                    Assert.Contains("30 : dias restantes", Campo<Label>(inicio, "lbEstadoLicencia").Text);
                    Assert.True(Campo<Button>(inicio, "buttonIniciar").Enabled);

                    // La copia hospedada recien creada: ClavesActivacion vacia.
                    BaseDatosPrueba.Ejecutar(BaseDatosPrueba.Servidor, "CREATE DATABASE " + online);
                    BaseDatosPrueba.Ejecutar(BaseDatosPrueba.Servidor + ";Database=" + online, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "almacen_online.sql")));
                    // Points the key lookup at the empty hosted copy, so no key can match.
                    typeof(InicioSecc).GetField("connectionString", Privado).SetValue(inicio, BaseDatosPrueba.Servidor + ";Database=" + online);
                    // Kept to prove that a rejected key leaves Estado as it was.
                    object estado = db.Valor("SELECT Estado FROM configuracion");
                    Campo<TextBox>(inicio, "textBoxPass").Text = "ABCD1234";
                    Clic(inicio, "btnLicencia_Click");
                    Assert.Equal(new[] { "La clave de activación es inválida." }, mensajes.Textos);
                    Assert.Equal(estado, db.Valor("SELECT Estado FROM configuracion"));

                    // Moving the activation date back 30 days ends the trial, and the start button
                    // must turn off.
                    BaseDatosPrueba.Ejecutar(db.Conexion, "UPDATE configuracion SET FechaAct = NOW() - INTERVAL 30 DAY");
                    Llamar(inicio, "validadCliente");
                    Assert.False(Campo<Button>(inicio, "buttonIniciar").Enabled);
                }
                finally
                {
                    BaseDatosPrueba.Ejecutar(BaseDatosPrueba.Servidor, "DROP DATABASE IF EXISTS " + online);
                }
            }
        }
    }
}
