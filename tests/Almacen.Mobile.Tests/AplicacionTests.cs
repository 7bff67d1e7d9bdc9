using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almacen.Extensions;
using Almacen.Models;
using Almacen.Services.Locator;
using Almacen.Services.Navigator;
using Almacen.ViewModels.Documentos.Pedido;
using Almacen.Views.Documentos.Pedido;
using Rendara.StandardEntitiesBase;
using Rendara.StandardLoginServiceBase;
using Rendara.XamarinLogBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// The app (001) as it starts: its own registrations, resources, pages and tables.
    /// </summary>
    public class AplicacionTests : IDisposable
    {
        /// <summary>The dialogs, answered at once; the texts shown are kept.</summary>
        private class Dialogos : IUserDialogs
        {
            public readonly List<string> Textos = new List<string>();

            public void ShowLoading(string title = null) { }
            public void HideLoading() { }
            public void Toast(ToastConfig config) => Textos.Add(config.Message);
            public Task<PromptResult> PromptAsync(PromptConfig config) => Task.FromResult(new PromptResult(false, string.Empty));

            public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
            {
                Textos.Add(message);
                return Task.FromResult(true);
            }
        }

        private readonly IUserDialogs _dialogosAnteriores = UserDialogs.Instance;
        private readonly Dialogos _dialogos = new Dialogos();
        private bool _conBaseDatos;

        public AplicacionTests()
        {
            UserDialogs.Instance = _dialogos;
        }

        public void Dispose()
        {
            UserDialogs.Instance = _dialogosAnteriores;
            if (_conBaseDatos)
            {
                PlataformaPrueba.Borrar();
            }
        }

        private static string Traducir(string clave) => (string)((IMarkupExtension)new TranslateExtension { Text = clave }).ProvideValue(null);

        /// <summary>Waits for a command that runs in the background (the page shows it busy).</summary>
        private static async Task EsperarOcupado(Rendara.XamarinViewModels.ViewModelBase viewModel)
        {
            for (var i = 0; i < 200 && viewModel.IsOcupado; i++)
            {
                await Task.Delay(50);
            }
            Assert.False(viewModel.IsOcupado);
        }

        [Fact]
        public async Task PedidoCompra_GuardarRechazaElPedidoSinProveedor_YGuardaElCompleto()
        {
            // The app's start: registrations, its tables, the log, its pages.
            await PlataformaPrueba.NuevaBaseDatos();
            _conBaseDatos = true;
            new LocatorManager().ConfigLocator();
            await Locator.Instance.Resolve<ISqliteDatabaseCreatorService>().CreateDatabaseAsync();
            GlobalValues.LOG = Locator.Instance.Resolve<ILogManager>();
            var aplicacion = new App();
            new NavigatorManager().ConfigNavigator();

            var bd = Locator.Instance.Resolve<ISqliteService>();
            var serie = new Models.Serie { Nombre = "Compras" };
            var proveedor = new Proveedor { Nombre = "Frutas Norte" };
            var persona = new Persona { IdNubbix = 40 };
            await bd.SaveItemAsync(serie);
            await bd.SaveItemAsync(proveedor);
            await bd.SaveItemAsync(persona);
            await bd.SaveItemAsync(new OpcionesUsuario { IdSerie = serie.Id });
            GlobalValues.Tokenusuario = new TokenUsuario { Erp = new UsuarioErp { PersonaAsociada = 40 } };

            var navegacion = Locator.Instance.Resolve<INavigationService>();
            await navegacion.NavigateToAsync<PedidoCompraListaViewModel>();
            await navegacion.NavigateToAsync<PedidoCompraViewModel>(null, null, "pedido-guardado");
            var pila = aplicacion.MainPage.Navigation.NavigationStack;
            var pedido = (PedidoCompraViewModel)Assert.IsType<PedidoCompraView>(pila.Last()).BindingContext;
            var enviados = new List<IEntidadDominioBaseConId>();
            MessagingCenter.Subscribe<IViewModelBase, IEntidadDominioBaseConId>(this, "pedido-guardado", (emisor, item) => enviados.Add(item));
            try
            {
                // The options' series is taken; with no supplier the order is refused.
                Assert.Equal(serie.Id, pedido.CompraSerie?.Id);
                pedido.SaveCommand.Execute(null);
                await EsperarOcupado(pedido);
                Assert.Equal(new[] { Traducir("DocumentoBaseErrorProveedor") }, _dialogos.Textos);
                Assert.Empty(await bd.GetItemsAsync<PedidoCompra>());
                Assert.Empty(enviados);
                Assert.Equal(2, pila.Count);

                pedido.Cuenta = proveedor;
                pedido.DocumentosDetalle.Add(new PedidoCompraDetalle { Unidades = 3 });
                pedido.SaveCommand.Execute(null);
                await EsperarOcupado(pedido);

                var guardado = Assert.Single(await bd.GetItemsWithChildrenAsync<PedidoCompra>());
                Assert.Equal((proveedor.Id, serie.Id, persona.Id), (guardado.IdCuenta, guardado.IdCompraSerie, guardado.IdPersona));
                Assert.Equal(3m, Assert.Single(guardado.PedidosCompraDetalle).Unidades);
                Assert.Equal(guardado.Id, Assert.Single(enviados).Id);
                Assert.Single(pila);
            }
            finally
            {
                MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, "pedido-guardado");
            }
        }

        [Fact]
        public async Task DateTimeUtils_LaFechaDelAlbaranVuelveIgualDeLaBaseDeDatos()
        {
            // Kept in UTC and shown in local time: a zone away from UTC tells the two apart.
            var zonaAnterior = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Madrid");
            TimeZoneInfo.ClearCachedData();
            try
            {
                await PlataformaPrueba.NuevaBaseDatos(typeof(CompraMaestro));
                _conBaseDatos = true;
                var bd = new Rendara.XamarinSqlite.SqliteService();
                var fecha = new DateTime(2024, 7, 3, 10, 15, 0, DateTimeKind.Local);
                var albaran = new CompraMaestro { Fecha = fecha };
                await bd.SaveItemAsync(albaran);

                var leido = (await bd.GetItemsAsync<CompraMaestro>()).Single();
                Assert.Equal(fecha, leido.Fecha);
                Assert.Equal(DateTimeKind.Local, leido.Fecha.Kind);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zonaAnterior);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void TranslateExtension_DaElTextoDeLaClave_TambienDeLasQueSoloNombraLaXaml()
        {
            Assert.Equal("Cerrar sesión", Traducir("CerrarSesion"));
            Assert.Equal("Stock en el almacén", Traducir("LiteralStockNubbix"));
        }
    }
}
