using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almacen.Droid;
using Almacen.Models;
using Almacen.ViewModels.Login;
using Almacen.ViewModels.Main;
using Almacen.ViewModels.Opciones;
using Almacen.Views.Login;
using AlmacenServidor;
using Android.App;
using Microsoft.AspNetCore.Builder;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using SQLite;
using Xamarin.Forms;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// Login, logout, synchronisation and options as the running app does them: the app started
    /// through MainActivity in a data folder of its own, against the replacement server
    /// (stubs/AlmacenServidor) started in-process on a free loopback port with a data file
    /// written here. The dialogs are answered and recorded by a device user stand-in.
    /// </summary>
    public class SesionTests : AppContraServidor
    {
        public SesionTests() : base(DATOS) { }


        /// <summary>The 12 master tables the synchronisation fills, with the column that names each row.</summary>
        static readonly (string Tabla, string Nombre)[] MAESTROS =
        {
            ("Almacen", "Descripcion"), ("UnidadesMedida", "Nombre"), ("UnidadMedidaConversion", "Nombre"), ("Serie", "Nombre"),
            ("Proveedor", "Nombre"), ("EstadoDocumento", "Nombre"), ("TipoImpuesto", "Nombre"), ("GrupoProducto", "Descripcion"),
            ("FamiliaProducto", "Descripcion"), ("Articulo", "Nombre"), ("CodigoBarras", "Codigo"), ("Persona", "Nombre")
        };

        /// <summary>Options opened from the menu, once it has shown the stored choices (admin rights are its last step).</summary>
        private static async Task<OpcionesViewModel> AbrirOpciones()
        {
            await Locator.Instance.Resolve<INavigationService>().NavigateToAsync<OpcionesViewModel>();
            await Esperar(() => PaginaActual().BindingContext is OpcionesViewModel o && o.EsAdministrador);
            return (OpcionesViewModel)PaginaActual().BindingContext;
        }

        /// <summary>Every master table on the device holds exactly the server's rows (server id and name).</summary>
        private async Task IgualQueElServidor()
        {
            var conexion = new SQLiteAsyncConnection(_ruta);
            foreach (var (tabla, nombre) in MAESTROS)
            {
                var servidor = _datos.Tabla(tabla).Select(f => $"{Datos.Int(f, "Id")}:{Datos.Str(f, nombre)}").OrderBy(s => s);
                var local = (await conexion.QueryScalarsAsync<string>($"select IdNubbix || ':' || {nombre} from {tabla}")).OrderBy(s => s);
                Assert.Equal(string.Join(",", servidor), string.Join(",", local) + "");
            }
        }

        /// <summary>
        /// A wrong password is refused with the app's message; the right one gives the token, the
        /// user's person and admin rights, registers the device, stores the credentials, fills the
        /// local tables with the server's rows by the first full synchronisation and opens the menu.
        /// </summary>
        [Fact]
        public async Task EntrarEnLinea_ConLaClaveMalaAvisaYConLaBuenaSincronizaTodo()
        {
            await ArrancarServidor();
            var login = await IniciarApp();

            Entrar(login, "otra");
            await Esperar(() => _usuario.Textos.Contains(Texto("CredencialesIncorrectas")));
            Assert.IsType<LoginView>(PaginaActual());

            Entrar(login, "clave9");
            await Esperar(EnElMenu);

            Assert.NotNull(_datos.UsuarioDeToken(GlobalValues.Token));
            Assert.Equal(11, GlobalValues.Tokenusuario.Erp.PersonaAsociada);
            Assert.True(GlobalValues.EsAdministrador);
            var dispositivo = Assert.Single(_datos.Tabla("Dispositivos"));
            Assert.Equal(GlobalValues.DEVICE_ID, Datos.Str(dispositivo, "Identificador"));
            Assert.Equal(Datos.Int(dispositivo, "Id"), GlobalValues.NUMERODISPOSITIVOLOCAL);
            Assert.Equal(GlobalValues.Token, Consulta<string>("select Token from Credenciales"));
            Assert.Equal(GlobalValues.NUMERODISPOSITIVOLOCAL, Consulta<int>("select NumeroDispositivoLocal from Credenciales"));
            await IgualQueElServidor();
            Assert.NotNull(Consulta<string>("select FechaUltimaSincronizacion from OpcionesUsuario"));
            Assert.DoesNotContain(Texto("SincroElementosError"), _usuario.Textos);
        }

        /// <summary>
        /// A row changed and a row removed on the server, then Sincronizar in Options with the stock
        /// option on: each master table follows the server, the product changes are confirmed back,
        /// and the warehouses' stock comes down.
        /// </summary>
        [Fact]
        public async Task SincronizarDesdeOpciones_SigueLosCambiosDelServidor()
        {
            await EntrarEnLinea();
            foreach (var (tabla, nombre) in MAESTROS)
            {
                var filas = _datos.Tabla(tabla);
                var cambiada = (JsonObject)filas[0].DeepClone();
                cambiada[nombre] = Datos.Str(cambiada, nombre) + " nuevo";
                _datos.Guardar(tabla, cambiada);
                if (filas.Count > 1)
                {
                    _datos.Borrar(tabla, Datos.Int(filas[1], "Id"));
                }
            }
            // The removed product's stock goes with it.
            _datos.Borrar("AlmacenProducto", 52);
            var opciones = await AbrirOpciones();
            opciones.ConsultarStock = true;
            _actividad.OnBackPressed();
            await Esperar(() => Consulta<int>("select count(*) from OpcionesUsuario where ConsultarStock = 1") == 1);

            opciones = await AbrirOpciones();
            opciones.Sincronizar.Execute(null);
            await Esperar(() => !GlobalValues.SINCRONIZANDO);

            await IgualQueElServidor();
            Assert.Empty(_datos.CambiosProductos(GlobalValues.NUMERODISPOSITIVOLOCAL));
            Assert.Equal(new[] { 12m }, await new SQLiteAsyncConnection(_ruta).QueryScalarsAsync<decimal>("select Stock from AlmacenProducto"));
            Assert.DoesNotContain(Texto("SincroElementosError"), _usuario.Textos);
        }

        /// <summary>
        /// The hourly sync: once the app has been 60 minutes in the foreground, the next tick of its
        /// one-minute timer synchronises: a supplier renamed on the server arrives.
        /// </summary>
        [Fact]
        public async Task UnaHoraEnPrimerPlano_SincronizaSola()
        {
            await EntrarEnLinea();
            var proveedor = (JsonObject)_datos.Tabla("Proveedor")[0].DeepClone();
            proveedor["Nombre"] = "Harinas del Sur";
            _datos.Guardar("Proveedor", proveedor);
            var reloj = (Stopwatch)typeof(App).GetField("StopWatch", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            // The timers of the apps earlier tests started in this process tick too and, their data
            // folders gone, fail and restart the hour: the hour is set again until this app's timer,
            // which ticks once a minute, has had its turn.
            for (var i = 0; i < 400 && Consulta<int>("select count(*) from Proveedor where Nombre = 'Harinas del Sur'") == 0; i++)
            {
                if (reloj.Elapsed.TotalMinutes < 60 && !GlobalValues.SINCRONIZANDO)
                {
                    typeof(Stopwatch).GetField("_elapsed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(reloj, 60 * 60 * Stopwatch.Frequency);
                }
                await Task.Delay(200);
            }

            Assert.Equal(1, Consulta<int>("select count(*) from Proveedor where Nombre = 'Harinas del Sur'"));
        }

        /// <summary>
        /// Logout ends the token on the server and returns to the login page; a password the server
        /// refuses is not let in offline; with the server gone the app says so, and entering offline
        /// takes only the stored credentials.
        /// </summary>
        [Fact]
        public async Task CerrarSesionYEntrarSinConexion()
        {
            await EntrarEnLinea();
            var token = GlobalValues.Token;
            var menu = (MainMenuViewModel)((FlyoutPage)Xamarin.Forms.Application.Current.MainPage).Flyout.BindingContext;

            menu.Logout.Execute(null);
            var login = await PaginaLogin();
            Assert.Contains(Texto("AskLogout"), _usuario.Textos);
            Assert.Null(_datos.UsuarioDeToken(token));

            // A password the reachable server now refuses gives no offline way in.
            _datos.Tabla("Usuarios")[0]["Password"] = "nueva";
            Entrar(login, "clave9");
            await Esperar(() => _usuario.Textos.Contains(Texto("CredencialesIncorrectas")) && !login.IsOcupado);
            Assert.DoesNotContain(Texto("OfflineLoginMsg"), _usuario.Textos);
            Assert.IsType<LoginView>(PaginaActual());
            _datos.Tabla("Usuarios")[0]["Password"] = "clave9";

            await _servidor.StopAsync();
            _servidor = null;
            Entrar(login, "mala");
            await Esperar(() => _usuario.Textos.Contains(Texto("OfflineCredencialesERR")));
            Assert.Contains(Texto("OfflineLoginMsg"), _usuario.Textos);
            Assert.IsType<LoginView>(PaginaActual());

            GlobalValues.Token = null;
            Entrar(login, "clave9");
            await Esperar(EnElMenu);
            Assert.Equal(token, GlobalValues.Token);
            Assert.Equal("luis", GlobalValues.Usuario);
        }

        /// <summary>Options' warehouse, series, document state and switches saved on leaving by the back button, and shown again after a restart.</summary>
        [Fact]
        public async Task Opciones_SeGuardanYSiguenTrasReiniciar()
        {
            await EntrarEnLinea();
            var opciones = await AbrirOpciones();
            opciones.AlmacenSeleccionado = opciones.Almacenes.Single(a => a.Descripcion == "Mostrador");
            opciones.SerieSeleccionada = opciones.Series.Single(s => s.Nombre == "Devoluciones");
            opciones.EstadoDocumentoSeleccionado = opciones.EstadosDocumento.Single(e => e.Nombre == "Recibido");
            opciones.UsarLector = true;
            opciones.SolicitarUnidades = true;
            opciones.CrearAlbaranSobrePedido = true;
            _actividad.OnBackPressed();
            await Esperar(EnElMenu);
            await Esperar(() => Consulta<int>("select count(*) from OpcionesUsuario where UsarLector = 1") == 1);

            SQLiteAsyncConnection.ResetPool();
            await IniciarApp();
            opciones = await AbrirOpciones();

            Assert.Equal("Mostrador", opciones.AlmacenSeleccionado.Descripcion);
            Assert.Equal("Devoluciones", opciones.SerieSeleccionada.Nombre);
            Assert.Equal("Recibido", opciones.EstadoDocumentoSeleccionado.Nombre);
            Assert.True(opciones.UsarLector && opciones.SolicitarUnidades && opciones.CrearAlbaranSobrePedido);
            Assert.False(opciones.ConsultarStock);
        }

        /// <summary>
        /// Diagnostics from Options: the app's database file, with the rows still in its write-ahead
        /// log, uploaded to the storage account, here Azurite (npm, started on a free port in a temp
        /// folder), under the subscription's container and the device's number, and the app says it went well.
        /// </summary>
        [Fact]
        public async Task Diagnostico_SubeLaBaseDeDatosAlAlmacenamiento()
        {
            await EntrarEnLinea();
            var azurite = await ArrancarAzurite();
            try
            {
                var opciones = await AbrirOpciones();

                await opciones.Diagnosticar.ExecuteAsync();

                Assert.Contains(Texto("DiagnosticoOK"), _usuario.Textos);
                var contenedor = CloudStorageAccount.Parse(Rendara.Utils.AzureStorage.AzureStorage.Cuentas[Rendara.Utils.AzureStorage.AzureStorage.StorageAccount.ImagenesPRD]).CreateCloudBlobClient().GetContainerReference("tienda");
                var blobs = await contenedor.ListBlobsSegmentedAsync($"AppQuateraStock/{GlobalValues.NUMERODISPOSITIVOFRONTAL}/diagnostico/", true, BlobListingDetails.None, null, null, null, null);
                var blob = Assert.IsType<CloudBlockBlob>(Assert.Single(blobs.Results));
                Assert.EndsWith("_AlmacenDatabase.db", blob.Name);
                var copia = Path.Combine(_carpeta, "copia.db");
                await blob.DownloadToFileAsync(copia, FileMode.CreateNew);
                // The copy alone (without the -wal file) holds the app's rows.
                using (var bd = new SQLiteConnection(copia))
                    Assert.Equal((2, 1), (bd.ExecuteScalar<int>("select count(*) from Articulo"), bd.ExecuteScalar<int>("select count(*) from Credenciales")));
            }
            finally
            {
                PararAzurite(azurite);
            }
        }
    }
}
