using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almacen.Droid;
using Almacen.Models;
using Almacen.ViewModels.Inventario;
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
using Rg.Plugins.Popup.Services;
using SQLite;
using Xamarin.Forms;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// The app as it runs against the replacement server: the server started in-process on a free loopback port
    /// with a data file, the app started through MainActivity in a data folder of its own, and the person at the
    /// device (Usuario) answering its dialogs.
    /// </summary>
    public abstract class AppContraServidor : IDisposable
    {
        /// <summary>The person at the device: answers every confirmation with Respuesta and keeps each text shown.</summary>
        protected class Usuario : IUserDialogs
        {
            public bool Respuesta = true;
            public readonly List<string> Textos = new List<string>();

            public void ShowLoading(string title = null) { }
            public void HideLoading() { }
            public void Toast(ToastConfig config) { lock (Textos) Textos.Add(config.Message); }
            public Task<PromptResult> PromptAsync(PromptConfig config) => Task.FromResult(new PromptResult(false, string.Empty));
            public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
            {
                lock (Textos) Textos.Add(message);
                return Task.FromResult(Respuesta);
            }
        }

        protected readonly string _home = Environment.GetEnvironmentVariable("HOME");
        protected readonly string _config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        protected readonly string _carpeta = Path.Combine(Path.GetTempPath(), $"app_{Guid.NewGuid():N}");
        protected readonly string _archivoDatos = Path.GetTempFileName();
        protected readonly IUserDialogs _dialogos = UserDialogs.Instance;
        protected readonly Usuario _usuario = new Usuario();
        protected Datos _datos;
        protected WebApplication _servidor;
        protected string _ruta;
        protected MainActivity _actividad;

        private readonly string _datosIniciales;

        protected AppContraServidor(string datos)
        {
            _datosIniciales = datos;
            UserDialogs.Instance = _usuario;
        }

        public void Dispose()
        {
            _servidor?.StopAsync().Wait();
            GlobalValues.UrlServidor = null;
            UserDialogs.Instance = _dialogos;
            Environment.SetEnvironmentVariable("HOME", _home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _config);
            DependencyService.Register<ISqliteClientService, PlataformaPrueba.ClienteSqlite>();
            SQLiteAsyncConnection.ResetPool();
            Directory.Delete(_carpeta, true);
            File.Delete(_archivoDatos);
        }

        protected static int PuertoLibre()
        {
            var escucha = new TcpListener(IPAddress.Loopback, 0);
            escucha.Start();
            var puerto = ((IPEndPoint)escucha.LocalEndpoint).Port;
            escucha.Stop();
            return puerto;
        }

        /// <summary>The server on a free loopback port with the data file; the app's server setting points at it.</summary>
        protected async Task ArrancarServidor()
        {
            File.WriteAllText(_archivoDatos, _datosIniciales);
            var puerto = PuertoLibre();
            _datos = Datos.DesdeArchivo(_archivoDatos);
            _servidor = Servidor.Crear(_datos, puerto);
            await _servidor.StartAsync();
            GlobalValues.UrlServidor = $"http://127.0.0.1:{puerto}";
        }

        /// <summary>MainActivity created, started and resumed (again on the same data folder for a restart), up to its login page.</summary>
        protected async Task<LoginViewModel> IniciarApp()
        {
            // A new process: no popup and no view model of an app started before (another test's) still hears the app's messages.
            foreach (var popup in PopupNavigation.Instance.PopupStack.ToList())
            {
                PopupNavigation.Instance.RemovePageAsync(popup);
            }
            typeof(MessagingCenter).GetMethod("ClearSubscribers", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
            var archivos = Android.App.Application.PrepararCarpetaDatos(_carpeta);
            var sistema = new Instrumentation();
            _actividad = new MainActivity();
            sistema.CallActivityOnCreate(_actividad, null);
            sistema.CallActivityOnStart(_actividad);
            sistema.CallActivityOnResume(_actividad);
            _ruta = Path.Combine(archivos, "AlmacenDatabase.db");
            await Esperar(() => PaginaActual() is LoginView && File.Exists(_ruta));
            await Esperar(() => Consulta<int>("select count(*) from sqlite_master where type='table' and name='OpcionesUsuario'") == 1);
            return await PaginaLogin();
        }

        /// <summary>The login page once it has loaded the stored credentials, so they no longer replace what is typed.</summary>
        protected static async Task<LoginViewModel> PaginaLogin()
        {
            await Esperar(() => PaginaActual() is LoginView);
            var login = (LoginViewModel)PaginaActual().BindingContext;
            await Esperar(() => login.MensajeOcupado == Texto("Iniciando") && !login.Busy);
            return login;
        }

        /// <summary>The app's text of that name (its resources are internal to it).</summary>
        protected static string Texto(string nombre) =>
            (string)typeof(LoginViewModel).Assembly.GetType("Almacen.Resources.AppResource").GetProperty(nombre, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(null);

        protected static Page PaginaActual()
        {
            var pagina = Xamarin.Forms.Application.Current.MainPage;
            if (pagina is FlyoutPage menu) pagina = menu.Detail;
            return pagina is NavigationPage navegacion ? navegacion.CurrentPage : pagina;
        }

        /// <summary>A shop with two warehouses, two articles with barcodes (one a pack of 6), suppliers, series and a user luis/clave9.</summary>
        protected const string DATOS = @"{
  ""Suscripciones"": [ { ""Nombre"": ""TIENDA"", ""Entorno"": 4 } ],
  ""Usuarios"": [ { ""Suscripcion"": ""TIENDA"", ""Usuario"": ""luis"", ""Password"": ""clave9"", ""EsAdministrador"": true, ""Grupo"": 4, ""PersonaAsociada"": 11 } ],
  ""Persona"": [ { ""Id"": 11, ""Nombre"": ""Luis Gil"" }, { ""Id"": 12, ""Nombre"": ""Eva Sanz"" } ],
  ""Almacen"": [ { ""Id"": 3, ""Descripcion"": ""Nave"", ""Codigo"": ""NAV"", ""Principal"": true }, { ""Id"": 4, ""Descripcion"": ""Mostrador"", ""Codigo"": ""MOS"" } ],
  ""UnidadesMedida"": [ { ""Id"": 21, ""Nombre"": ""Unidad"", ""Abreviatura"": ""ud"", ""UsoEstocaje"": true }, { ""Id"": 22, ""Nombre"": ""Kilo"", ""Abreviatura"": ""kg"", ""UsoEstocaje"": true } ],
  ""UnidadMedidaConversion"": [ { ""Id"": 5, ""Nombre"": ""Saco"", ""IdUnidadMedidaOrigen"": 22, ""IdUnidadMedidaDestino"": 21, ""Factor"": 25 } ],
  ""VariableValorConversion"": [],
  ""Serie"": [ { ""Id"": 7, ""Nombre"": ""Compras"", ""Numero"": ""C"" }, { ""Id"": 8, ""Nombre"": ""Devoluciones"", ""Numero"": ""D"" } ],
  ""Proveedor"": [ { ""Id"": 9, ""Codigo"": ""P9"", ""Nombre"": ""Harinas Sur"", ""Nif"": ""B1"" }, { ""Id"": 10, ""Codigo"": ""P10"", ""Nombre"": ""Lacteos Norte"", ""Nif"": ""B2"" } ],
  ""EstadoDocumento"": [ { ""Id"": 1, ""Nombre"": ""Pendiente"" }, { ""Id"": 2, ""Nombre"": ""Recibido"" } ],
  ""TipoImpuesto"": [ { ""Id"": 1, ""Nombre"": ""General"", ""PorcentajeImpuesto"": 21 }, { ""Id"": 2, ""Nombre"": ""Reducido"", ""PorcentajeImpuesto"": 10 } ],
  ""FamiliaProducto"": [ { ""Id"": 1, ""Descripcion"": ""Panaderia"" } ],
  ""GrupoProducto"": [ { ""Id"": 1, ""Descripcion"": ""Harinas"", ""FamiliaId"": 1 } ],
  ""Articulo"": [
    { ""Id"": 31, ""Codigo"": ""H1"", ""Nombre"": ""Harina"", ""IdUnidadMedida"": 22, ""IdTipoImpuesto"": 2, ""IdGrupoProducto"": 1, ""Tarifa1"": 1.1 },
    { ""Id"": 32, ""Codigo"": ""L1"", ""Nombre"": ""Leche"", ""IdUnidadMedida"": 21, ""IdTipoImpuesto"": 2, ""IdGrupoProducto"": 1, ""Tarifa1"": 0.9 }
  ],
  ""CodigoBarras"": [ { ""Id"": 41, ""IdProductoServicio"": 31, ""Codigo"": ""8400000000031"", ""UnidadesEmbalaje"": 1 }, { ""Id"": 42, ""IdProductoServicio"": 32, ""Codigo"": ""8400000000032"", ""UnidadesEmbalaje"": 1 },
    { ""Id"": 43, ""IdProductoServicio"": 32, ""Codigo"": ""8400000000064"", ""UnidadesEmbalaje"": 6 } ],
  ""ProductoServicio2N"": [],
  ""AlmacenProducto"": [ { ""Id"": 51, ""IdAlmacen"": 3, ""IdProducto"": 31, ""Stock"": 12 }, { ""Id"": 52, ""IdAlmacen"": 3, ""IdProducto"": 32, ""Stock"": 30 } ],
  ""AlmacenProductoServicio2N"": [],
  ""InventarioSesion"": [],
  ""PedidoCompra"": [],
  ""CompraMaestro"": []
}";

        /// <summary>The main page with its menu, its first page (InitialViewModel) opened.</summary>
        protected static bool EnElMenu() => Xamarin.Forms.Application.Current.MainPage is FlyoutPage menu && menu.BindingContext is MainViewModel
            && PaginaActual().BindingContext is InitialViewModel;

        /// <summary>Types the user's data on the login page and takes Entrar.</summary>
        protected static void Entrar(LoginViewModel login, string password)
        {
            login.Credenciales.Suscripcion = "TIENDA";
            login.Credenciales.Usuario = "luis";
            login.Credenciales.Password = password;
            login.Entrar.Execute(null);
        }

        protected async Task<LoginViewModel> EntrarEnLinea()
        {
            await ArrancarServidor();
            var login = await IniciarApp();
            Entrar(login, "clave9");
            await Esperar(EnElMenu);
            return login;
        }

        protected static INavigationService Navegacion => Locator.Instance.Resolve<INavigationService>();

        /// <summary>Every element below that one, as the page holds them.</summary>
        protected static IEnumerable<Element> Elementos(Element elemento) =>
            ((IElementController)elemento).LogicalChildren.SelectMany(h => Elementos(h).Prepend(h));

        /// <summary>A tap on that row of the page's list.</summary>
        protected static void Tocar(object fila)
        {
            Elementos(PaginaActual()).OfType<ListView>().Single().SelectedItem = fila;
        }

        /// <summary>Text typed into the page's entry that shows the app's text of that name as placeholder.</summary>
        protected static void Escribir(string placeholder, string texto)
        {
            Elementos(PaginaActual()).OfType<Entry>().Single(e => e.Placeholder == Texto(placeholder)).Text = texto;
        }

        /// <summary>The page of that view model once it has loaded (and shows what lista asks for).</summary>
        protected static async Task<T> Pagina<T>(Func<T, bool> lista = null) where T : Rendara.XamarinViewModels.ViewModelBase
        {
            await Esperar(() => PaginaActual().BindingContext is T vm && !vm.Busy && (lista == null || lista(vm)));
            return (T)PaginaActual().BindingContext;
        }

        /// <summary>With the hardware reader on, the inventory page open on the Nave warehouse.</summary>
        protected async Task<InventarioViewModel> AbrirInventario()
        {
            await new SQLiteAsyncConnection(_ruta).ExecuteAsync("update OpcionesUsuario set UsarLector = 1");
            await Navegacion.NavigateToAsync<InventarioViewModel>();
            var inventario = await Pagina<InventarioViewModel>(i => i.UsarLector);
            inventario.Entity.IdAlmacen = Consulta<int>("select Id from Almacen where IdNubbix = 3");
            return inventario;
        }

        /// <summary>A code read by the hardware scanner (its entry's Completed).</summary>
        protected static async Task Leer(InventarioViewModel inventario, string codigo)
        {
            inventario.CodigoBarras = codigo;
            inventario.CompletadaLecturaCodigoBarras.Execute(null);
            await Esperar(() => !inventario.Busy);
        }

        protected static async Task Esperar(Func<bool> condicion)
        {
            for (var i = 0; i < 300 && !condicion(); i++)
            {
                await Task.Delay(50);
            }
            Assert.True(condicion());
        }

        private string _cuentaAnterior;

        /// <summary>Azurite (npm, in a temp folder) on a free port, the storage account pointing at it.</summary>
        protected async Task<Process> ArrancarAzurite()
        {
            var puerto = PuertoLibre();
            var carpeta = Path.Combine(_carpeta, "azurite");
            Directory.CreateDirectory(carpeta);
            var azurite = Process.Start(new ProcessStartInfo("azurite-blob", $"--silent --skipApiVersionCheck --blobHost 127.0.0.1 --blobPort {puerto} --location {carpeta}")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            var cuentas = Rendara.Utils.AzureStorage.AzureStorage.Cuentas;
            _cuentaAnterior = cuentas[Rendara.Utils.AzureStorage.AzureStorage.StorageAccount.ImagenesPRD];
            cuentas[Rendara.Utils.AzureStorage.AzureStorage.StorageAccount.ImagenesPRD] = "DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;"
                + $"BlobEndpoint=http://127.0.0.1:{puerto}/devstoreaccount1;";
            await Esperar(() =>
            {
                try { using (new TcpClient("127.0.0.1", puerto)) return true; }
                catch (SocketException) { return false; }
            });
            return azurite;
        }

        protected void PararAzurite(Process azurite)
        {
            Rendara.Utils.AzureStorage.AzureStorage.Cuentas[Rendara.Utils.AzureStorage.AzureStorage.StorageAccount.ImagenesPRD] = _cuentaAnterior;
            azurite.Kill(true);
            azurite.WaitForExit();
        }
        protected T Consulta<T>(string sql) => new SQLiteAsyncConnection(_ruta).ExecuteScalarAsync<T>(sql).Result;
    }
}
