/*
 * Builds the main menu as a new ObservableCollection of CustomMenuItem on each call. Each item
 * pairs a localized AppResource title with the view model type it opens and an icon taken from the
 * application resources.
 */
using Almacen.Models;
using Almacen.ViewModels.Inventario;
using Rendara.XamarinResources.ImageResource;
using Almacen.Resources;
using Almacen.ViewModels.Buscadores;
using System.Collections.ObjectModel;
using Almacen.ViewModels.Documentos.NotaCompra;
using Almacen.ViewModels.Albaranes;
using Almacen.ViewModels.Documentos.Pedido;
using Almacen.ViewModels.Producto;
using Xamarin.Forms;

namespace Almacen.Services.Menu
{
    public class MenuService : IMenuService
    {
        public ObservableCollection<CustomMenuItem> LoadMenu()
        {

            // Items keep this order in the collection. Each icon key must hold a FileImageSource
            // in Application.Current.Resources, or the cast throws. AlbaranesIcon is used by two
            // entries. All five view model types are also registered in LocatorManager and mapped
            // in NavigatorManager.
            return new ObservableCollection<CustomMenuItem>
            {
                new CustomMenuItem(
                        AppResource.Inventario,
                        typeof(InventarioViewModel),
                        BaseImageResourceExtension.GetImage((FileImageSource)Application.Current.Resources["InventarioIcon"])),
                new CustomMenuItem(
                        AppResource.InventarioFecha,
                        typeof(ProductosNoInventarioViewModel),
                        BaseImageResourceExtension.GetImage((FileImageSource)Application.Current.Resources["InventarioFechas"])),
                new CustomMenuItem(
                        AppResource.AlbaranesCompras,
                        typeof(NotaCompraListaViewModel),
                        BaseImageResourceExtension.GetImage((FileImageSource)Application.Current.Resources["AlbaranesIcon"])),
                new CustomMenuItem(
                        AppResource.PedidosCompra,
                        typeof(PedidoCompraListaViewModel),
                        BaseImageResourceExtension.GetImage((FileImageSource)Application.Current.Resources["AlbaranesIcon"])),
                new CustomMenuItem(
                        AppResource.Productos,
                        typeof(BuscadorProductosViewModel),
                        BaseImageResourceExtension.GetImage((FileImageSource)Application.Current.Resources["ProductosIcon"]))
            };
        }
    }
}
