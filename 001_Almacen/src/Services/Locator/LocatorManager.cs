/*
 * Registers the app's services and view models with the shared Rendara Locator so they can be
 * resolved by type later. ConfigLocator registers the services first and then the view models. It
 * must run before NavigatorManager.ConfigNavigator, which resolves IUtilsService and
 * INavigationService from the same Locator. It must also run before anything resolves ILogManager,
 * because LogApp resolves ISqliteService in its constructor. Services are registered against
 * interfaces, and view models by their concrete type.
 */
using Almacen.ViewModels.Albaranes;
using Almacen.ViewModels.Albaranes.Popup;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Inventario;
using Almacen.ViewModels.Login;
using Almacen.ViewModels.Main;
using Almacen.ViewModels.Producto;
using Almacen.ViewModels.Proveedor;
using Almacen.ViewModels.Documentos.Pedido;
using Rendara.UtilsBase;
using Rendara.Utils;
using Rendara.XamarinDialogService;
using Rendara.XamarinDialogServiceBase;
using Rendara.XamarinLog;
using Rendara.XamarinLogBase;
using Rendara.XamarinNavigationService;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinPermissionService;
using Rendara.XamarinPermissionServiceBase;
using Rendara.XamarinServiciosWeb;
using Rendara.XamarinServiciosWebExtensionBase;
using Rendara.XamarinSqlite;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using Almacen.Services.SqliteCreatorService;
using Almacen.Services.Log;
using Almacen.Services.Menu;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsExtendido;
using Almacen.ViewModels.Stock;
using Almacen.ViewModels.Documentos.NotaCompra;
using Almacen.ViewModels.Opciones;
using Almacen.Services.WebService;
using Almacen.Services.UnidadMedida;

namespace Almacen.Services.Locator
{
    using Locator = Rendara.XamarinViewModelsBase.Locator;

    /// <summary>
    /// Holds no state and sends every registration to Locator.Instance, so each call to
    /// ConfigLocator repeats all the registrations against the same Locator.
    /// </summary>
    public class LocatorManager
    {
        public LocatorManager()
        {

        }

        /// <summary>
        /// Configuración del localizador.
        /// </summary>
        public void ConfigLocator()
        {
            // SERVICIOS.
            RegisterServices();
            // VIEWMODELS
            RegisterViewModels();
        }

        //
        // VIEWMODELS
        //
        private void RegisterViewModels()
        {
            // This list is matched by NavigatorManager.ConfigMappings: every view model registered
            // here except MainMenuViewModel also has a view mapped there.
            Locator.Instance.Register<LoginViewModel>();
            Locator.Instance.Register<MainMenuViewModel>();
            Locator.Instance.Register<MainViewModel>();
            Locator.Instance.Register<InitialViewModel>();
            // OPCIONES.
            Locator.Instance.Register<OpcionesViewModel>();
            // INVENTARIO
            Locator.Instance.Register<InventarioViewModel>();
            Locator.Instance.Register<InventarioItemViewModel>();
            // BUSCADORES
            Locator.Instance.Register<BuscadorArticulosViewModel>();
            Locator.Instance.Register<BuscadorProveedorViewModel>();
            Locator.Instance.Register<BuscadorProductosViewModel>();
            // Add any new navigable view model to both this list and NavigatorManager's.
            Locator.Instance.Register<LectorCodigoBarrasViewModel>();
            Locator.Instance.Register<ModalEscanerViewModel>();
            Locator.Instance.Register<ProductosNoInventarioViewModel>();
            // PRODUCTOS
            Locator.Instance.Register<ProductoViewModel>();
            // ALBARANES
            Locator.Instance.Register<ListaAlbaranesViewModel>();
            Locator.Instance.Register<AlbaranDetalleViewModel>();
            Locator.Instance.Register<AlbaranProductoFormViewModel>();
            // CODIGO BARRAS
            Locator.Instance.Register<CodigoBarrasViewModel>();
            // BUSCADOR PROVEEDORES
            Locator.Instance.Register<ProveedorViewModel>();
            // MENUS POPUP
            Locator.Instance.Register<PedidoViewModel>();
            Locator.Instance.Register<ListaProductosSinInventariarViewModel>();
            Locator.Instance.Register<StockProductoViewModel>();

            // DOCUMENTOS -> PEDIDO
            Locator.Instance.Register<PedidoCompraListaViewModel>();
            Locator.Instance.Register<PedidoCompraViewModel>();
            Locator.Instance.Register<PedidoCompraDetalleViewModel>();

            // BUSCADORES
            Locator.Instance.Register<BuscadorCompraSerieViewModel>();
            Locator.Instance.Register<BuscadorUnidadMedidaViewModel>();
            Locator.Instance.Register<BuscadorUnidadMedidaConversionViewModel>();
            Locator.Instance.Register<BuscadorTipoImpuestoViewModel>();

            // BUSCADOR Y STOCK 2N
            Locator.Instance.Register<BuscadorProducto2NViewModel>();
            Locator.Instance.Register<StockProducto2NViewModel>();

            Locator.Instance.Register<NotaCompraViewModel>();
            Locator.Instance.Register<NotaCompraDetalleViewModel>();
            Locator.Instance.Register<NotaCompraListaViewModel>();

            Locator.Instance.Register<Producto2NViewModel>();
        }

        //
        // SERVICIOS.
        //
        private void RegisterServices()
        {
            // Only these three services use RegisterSingleton; the eight registrations below use
            // Register.
            Locator.Instance.RegisterSingleton<INavigationService, NavigationService>();
            Locator.Instance.RegisterSingleton<IDialogService, DialogService>();
            Locator.Instance.RegisterSingleton<ISqliteDatabaseCreatorService, SqliteDatabaseCreatorServiceApp>();
            Locator.Instance.Register<ISqliteService, SqliteService>();
            Locator.Instance.Register<IMenuService, MenuService>();
            // LogApp's constructor resolves ISqliteService, so the ISqliteService registration
            // just above has to exist before the first ILogManager is resolved.
            Locator.Instance.Register<ILogManager, LogApp>();
            // WebService.WebService names the class inside the Almacen.Services.WebService
            // namespace, because a bare WebService here resolves to that namespace. The same class
            // is registered under both IWebService and IBaseWebService.
            Locator.Instance.Register<IWebService, WebService.WebService>();
            Locator.Instance.Register<IBaseWebService, WebService.WebService>();

            // NavigatorManager.ConfigValues resolves this service to read the navigation bar
            // colour resources.
            Locator.Instance.Register<IUtilsService, UtilsService>();
            Locator.Instance.Register<IPermissionSqliteService, PermissionSqliteService>();
            Locator.Instance.Register<IUnidadMedidaConversionService, UnidadMedidaConversionService>();
        }
    }
}
