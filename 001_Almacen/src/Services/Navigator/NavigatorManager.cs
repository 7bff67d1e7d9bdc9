/*
 * Configures the Rendara navigation service in two steps. ConfigValues sets static fields in
 * Rendara.XamarinNavigationService.ConfigValues: the bar colours, the start view model and the
 * list of simple page views. ConfigMappings then pairs each view model type with the view type the
 * service uses for it. Both steps resolve services from Locator, so LocatorManager.ConfigLocator
 * must have run first. Each view model mapped here is also registered in LocatorManager.
 */
using Almacen.ViewModels.Login;
using Rendara.UtilsBase;
using Rendara.XamarinNavigationService;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsBase;
using System;
using Almacen.Views.Login;
using Almacen.ViewModels.Main;
using Almacen.Views.Main;
using Almacen.ViewModels.Opciones;
using Almacen.Views.Opciones;
using Almacen.ViewModels.Inventario;
using Almacen.Views.Inventario;
using Almacen.ViewModels.Buscadores;
using Almacen.Views.Buscadores;
using Almacen.ViewModels.Producto;
using Almacen.ViewModels.Albaranes;
using Almacen.ViewModels.Albaranes.Popup;
using Almacen.ViewModels.Proveedor;
using Almacen.Views.Producto;
using Almacen.Views.Albaranes;
using Almacen.Views.Albaranes.Popup;
using Almacen.ViewModels.Stock;
using Almacen.Views.Stock;
using Almacen.ViewModels.Documentos.Pedido;
using Almacen.Views.Documentos.Pedido;
using Almacen.ViewModels.Documentos.NotaCompra;
using Almacen.Views.Documentos.NotaCompra;

namespace Almacen.Services.Navigator
{
    using Locator = Rendara.XamarinViewModelsBase.Locator;

    /// <summary>
    /// Holds no state. The settings go to the static ConfigValues and to the INavigationService
    /// instance resolved from Locator.
    /// </summary>
    public class NavigatorManager
    {
        public NavigatorManager()
        {
        }

        /// <summary>
        /// Configuración del navegador.
        /// </summary>
        public void ConfigNavigator()
        {
            ConfigValues();
            ConfigMappings();
        }

        //
        // CONFIGURACIÓN DE VALORES.
        //
        private void ConfigValues()
        {
            // GetResourceValue returns object, and the next two lines unbox it to
            // Xamarin.Forms.Color. An Azul or Blanco resource of another type throws
            // InvalidCastException, and a null value throws NullReferenceException.
            IUtilsService utilsServices = Locator.Instance.Resolve<IUtilsService>();
            Rendara.XamarinNavigationService.ConfigValues.NavigationViewBarBackgroundColor = (Xamarin.Forms.Color)utilsServices.GetResourceValue("Azul");
            Rendara.XamarinNavigationService.ConfigValues.NavigationViewBarTextColor = (Xamarin.Forms.Color)utilsServices.GetResourceValue("Blanco");
            // LoginViewModel is the start view model. Its view, LoginView, is the only entry in
            // SimplePageViewTypes and the first pair in ConfigMappings.
            Rendara.XamarinNavigationService.ConfigValues.StartPageViewModelType = typeof(LoginViewModel);
            Rendara.XamarinNavigationService.ConfigValues.SimplePageViewTypes = new System.Collections.Generic.List<Type> {
                typeof(LoginView),
            };
        }

        //
        // Config mapeo.
        //
        private void ConfigMappings()
        {
            // The mappings go to the INavigationService resolved here, which LocatorManager
            // registers with RegisterSingleton.
            INavigationService navigationService = Locator.Instance.Resolve<INavigationService>();
            navigationService.AddPageViewModelMapping(typeof(LoginViewModel), typeof(LoginView));
            navigationService.AddPageViewModelMapping(typeof(MainViewModel), typeof(MainView));
            navigationService.AddPageViewModelMapping(typeof(InitialViewModel), typeof(InitialView));
            navigationService.AddPageViewModelMapping(typeof(OpcionesViewModel), typeof(OpcionesView));
            navigationService.AddPageViewModelMapping(typeof(InventarioViewModel), typeof(InventarioView));
            navigationService.AddPageViewModelMapping(typeof(InventarioItemViewModel), typeof(InventarioItemView));
            navigationService.AddPageViewModelMapping(typeof(BuscadorArticulosViewModel), typeof(BuscadorArticulosView));
            navigationService.AddPageViewModelMapping(typeof(BuscadorProveedorViewModel), typeof(BuscadorProveedorView));
            navigationService.AddPageViewModelMapping(typeof(LectorCodigoBarrasViewModel), typeof(LectorCodigoBarrasView));
            navigationService.AddPageViewModelMapping(typeof(ProductoViewModel), typeof(ProductoView));
            navigationService.AddPageViewModelMapping(typeof(ListaAlbaranesViewModel), typeof(ListaAlbaranesView));
            navigationService.AddPageViewModelMapping(typeof(AlbaranDetalleViewModel), typeof(AlbaranDetalleView));
            navigationService.AddPageViewModelMapping(typeof(AlbaranProductoFormViewModel), typeof(AlbaranProductoFormView));
            navigationService.AddPageViewModelMapping(typeof(ModalEscanerViewModel), typeof(ModalEscanerView));
            navigationService.AddPageViewModelMapping(typeof(BuscadorProductosViewModel), typeof(BuscadorProductosView));
            navigationService.AddPageViewModelMapping(typeof(CodigoBarrasViewModel), typeof(CodigoBarrasView));
            navigationService.AddPageViewModelMapping(typeof(StockProductoViewModel), typeof(StockProductoView));
            navigationService.AddPageViewModelMapping(typeof(ProductosNoInventarioViewModel), typeof(ProductosNoInventarioView));
            // The view's name differs from the view model's: ListaProductosSinInventariarViewModel
            // maps to ListaProductoSinInventarioView.
            navigationService.AddPageViewModelMapping(typeof(ListaProductosSinInventariarViewModel), typeof(ListaProductoSinInventarioView));
            // POPUP
            navigationService.AddPageViewModelMapping(typeof(PedidoViewModel), typeof(PedidoView));

            // Proveedor
            navigationService.AddPageViewModelMapping(typeof(ProveedorViewModel), typeof(ProveedorView));

            // Pedidos de Compra
            navigationService.AddPageViewModelMapping(typeof(PedidoCompraListaViewModel), typeof(PedidoCompraListaView));
            navigationService.AddPageViewModelMapping(typeof(PedidoCompraViewModel), typeof(PedidoCompraView));
            navigationService.AddPageViewModelMapping(typeof(PedidoCompraDetalleViewModel), typeof(PedidoCompraDetalleView));

            // Series
            navigationService.AddPageViewModelMapping(typeof(BuscadorCompraSerieViewModel), typeof(BuscadorCompraSerieView));
            navigationService.AddPageViewModelMapping(typeof(BuscadorUnidadMedidaViewModel), typeof(BuscadorUnidadMedidaView));
            navigationService.AddPageViewModelMapping(typeof(BuscadorUnidadMedidaConversionViewModel), typeof(BuscadorUnidadMedidaConversionView));
            navigationService.AddPageViewModelMapping(typeof(BuscadorTipoImpuestoViewModel), typeof(BuscadorTipoImpuestoView));


            // The 2N searcher and stock screens have their own views, separate from
            // BuscadorProductosView and StockProductoView mapped above.
            navigationService.AddPageViewModelMapping(typeof(BuscadorProducto2NViewModel), typeof(BuscadorProducto2NView));
            navigationService.AddPageViewModelMapping(typeof(StockProducto2NViewModel), typeof(StockProducto2NView));

            // NOTAS DE COMPRA
            navigationService.AddPageViewModelMapping(typeof(NotaCompraListaViewModel), typeof(NotaCompraListaView));
            navigationService.AddPageViewModelMapping(typeof(NotaCompraViewModel), typeof(NotaCompraView));
            navigationService.AddPageViewModelMapping(typeof(NotaCompraDetalleViewModel), typeof(NotaCompraDetalleView));

            // This is the last mapping. Of the view models registered in LocatorManager, only
            // MainMenuViewModel has no pair in this list.
            navigationService.AddPageViewModelMapping(typeof(Producto2NViewModel), typeof(Producto2NView));
        }
    }
}
