using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// Inicio de sesión (InicioSecc.IniciarSeccion) contra la base: usuario y contraseña de empleados,
    /// privilegios del empleado en las banderas de FuncionesPropias y Principal2 abierta con ellas.
    /// </summary>
    public class LoginTests
    {
        // El administrador como lo deja el primer inicio (id 1, fila de privilegios con los valores por
        // defecto) y un cajero dado de baja.
        private static void SembrarEmpleados(BaseDatosPrueba db)
        {
            BaseDatosPrueba.Ejecutar(db.Conexion,
                "INSERT INTO empleados (id, Nombre, Apellido, pass, NombreUsuario, FechaIngreso, Sueldo, Cargo, Descuento, Deuda, TieneUsuario, Estado) VALUES " +
                "(1, 'Ana', 'Perez', 'secreto', 'admin', NOW(), 0, 'Administrador', 0, 0, 'Y', 'Activo')," +
                "(2, 'Luis', 'Diaz', 'clave', 'cajero', NOW(), 0, 'Cajero', 0, 0, 'Y', 'Cancelado');" +
                "INSERT INTO privilegios (idEmpleado) VALUES (1), (2);");
        }

        private static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        // Deja la sesión como antes de iniciarla, para las demás pruebas.
        private static void CerrarSesion(InicioSecc inicio)
        {
            Campo<Principal2>(inicio, "myPrincipal").Dispose();
            inicio.Dispose();
            typeof(InicioSecc).GetMethod("cargarPrivilegios", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new DataTable() });
            FuncionesPropias.USUARIO = "";
            FuncionesPropias.IDusuaruio = "";
            InicioSecc.estado = false;
            InicioSecc.almacenPrincipal = false;
        }

        [Fact]
        public void ConSuContrasenaElAdministradorEntraYSeAbrePrincipal2()
        {
            using (var db = new BaseDatosPrueba())
            using (new Mensajes())
            {
                SembrarEmpleados(db);
                var inicio = new InicioSecc();
                try
                {
                    Campo<CheckBox>(inicio, "checkBox2").Checked = true;
                    inicio.IniciarSeccion("admin", "secreto");

                    Assert.Equal("admin", FuncionesPropias.USUARIO);
                    Assert.Equal("1", FuncionesPropias.IDusuaruio);
                    Assert.True(InicioSecc.estado);
                    Principal2 principal = Campo<Principal2>(inicio, "myPrincipal");
                    Assert.True(principal.Visible);
                    // Sus privilegios están en 'N': solo ve lo que Principal2 abre al administrador.
                    Assert.True(Campo<Button>(principal, "btnConduce").Visible);
                    Assert.False(Campo<Button>(principal, "barButtonVender").Visible);
                    // Y sus botones abren su ventana dentro de la principal.
                    Campo<Button>(principal, "btnConduce").PerformClick();
                    Assert.Contains(Campo<Panel>(principal, "panelFondo").Controls.OfType<frmConduce>(), f => f.Visible);
                    // Tambien las alertas de Inventario; cada una oculta las demas.
                    foreach (string clic in new[] { "barButtonItemProdVencidos_Click", "barButtonItenExisMinin_Click" })
                    {
                        typeof(Principal2).GetMethod(clic, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(principal, new object[] { null, EventArgs.Empty });
                    }
                    Assert.Contains(Campo<Panel>(principal, "panelFondo").Controls.OfType<ExistenciMinima>(), f => f.Visible);
                    Assert.Contains(Campo<Panel>(principal, "panelFondo").Controls.OfType<productosVencidos>(), f => !f.Visible);
                }
                finally
                {
                    CerrarSesion(inicio);
                }
            }
        }

        /// <summary>
        /// Los dialogos que Principal2 abre en cada clic (buscar cliente; nota de credito y debito desde
        /// una factura anterior) quedan desechados al cerrarse: Mono termina el programa cuando finaliza
        /// uno mostrado y no desechado.
        /// </summary>
        [Fact]
        public void LosDialogosDeCadaClicSeDesechanAlCerrarse()
        {
            using (var db = new BaseDatosPrueba())
            {
                SembrarEmpleados(db);
                var inicio = new InicioSecc();
                try
                {
                    using (new Mensajes()) inicio.IniciarSeccion("admin", "secreto");
                    Principal2 principal = Campo<Principal2>(inicio, "myPrincipal");
                    var dialogos = new List<Form>();
                    foreach (string clic in new[] { "barButtonBuscar_Click", "barButtonItemNotaCredito_Click", "barButtonItem2_Click" })
                    {
                        AnularTests.ConDialogo<Form>(d => { dialogos.Add(d); d.Close(); },
                            () => typeof(Principal2).GetMethod(clic, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(principal, new object[] { null, EventArgs.Empty }));
                    }
                    Assert.Equal(new[] { "ObtenerCliente", "DesdeFacturaAnterior", "DesdeFacturaAnterior" }, dialogos.Select(d => d.GetType().Name));
                    Assert.All(dialogos, d => Assert.True(d.IsDisposed));
                }
                finally
                {
                    CerrarSesion(inicio);
                }
            }
        }

        [Fact]
        public void UnaContrasenaMalaUnUsuarioDesconocidoOCanceladoNoEntran()
        {
            using (var db = new BaseDatosPrueba())
            using (var mensajes = new Mensajes())
            {
                SembrarEmpleados(db);
                var inicio = new InicioSecc();
                try
                {
                    Principal2 antes = Campo<Principal2>(inicio, "myPrincipal");
                    inicio.IniciarSeccion("admin", "secret");
                    inicio.IniciarSeccion("nadie", "secreto");
                    inicio.IniciarSeccion("cajero", "clave");

                    Assert.Equal(Enumerable.Repeat("Usuario o contraseña incorrectos", 3), mensajes.Textos);
                    Assert.Equal("", FuncionesPropias.IDusuaruio);
                    Assert.Same(antes, Campo<Principal2>(inicio, "myPrincipal"));
                    Assert.False(antes.Visible);
                }
                finally
                {
                    CerrarSesion(inicio);
                }
            }
        }

        [Fact]
        public void LasBanderasSonLasDeLaFilaDePrivilegiosDelEmpleado()
        {
            using (var db = new BaseDatosPrueba())
            using (new Mensajes())
            {
                SembrarEmpleados(db);
                BaseDatosPrueba.Ejecutar(db.Conexion, "UPDATE empleados SET Estado = 'Activo' WHERE id = 2");
                // Todo en 'Y' salvo tres columnas: una pestaña, un botón y una columna que añade el migrador.
                var columnas = new DataTable();
                new MySqlDataAdapter("SHOW COLUMNS FROM privilegios", db.Conexion).Fill(columnas);
                string todas = string.Join(", ", columnas.Rows.Cast<DataRow>()
                    .Where(c => c["Type"].ToString().StartsWith("varchar"))
                    .Select(c => "`" + c["Field"] + "` = 'Y'"));
                BaseDatosPrueba.Ejecutar(db.Conexion, "UPDATE privilegios SET " + todas + " WHERE idEmpleado = 2;" +
                    "UPDATE privilegios SET VerConfiguracion = 'N', NotaCredito = 'N', conduce = 'N' WHERE idEmpleado = 2;");
                // De una sesión anterior.
                FuncionesPropias.VerConfiguracion = true;

                var inicio = new InicioSecc();
                try
                {
                    inicio.IniciarSeccion("cajero", "clave");

                    string[] apagadas = typeof(FuncionesPropias).GetFields(BindingFlags.Static | BindingFlags.Public)
                        .Where(f => f.FieldType == typeof(bool) && !(bool)f.GetValue(null))
                        .Select(f => f.Name).OrderBy(n => n).ToArray();
                    Assert.Equal(new[] { "PrivilegioConduce", "PrivilegiosNotaCredito", "VerConfiguracion" }, apagadas);

                    Principal2 principal = Campo<Principal2>(inicio, "myPrincipal");
                    Assert.True(Campo<Button>(principal, "barButtonVender").Visible);
                    Assert.False(Campo<Button>(principal, "btnConduce").Visible);
                }
                finally
                {
                    CerrarSesion(inicio);
                }
            }
        }
    }
}
