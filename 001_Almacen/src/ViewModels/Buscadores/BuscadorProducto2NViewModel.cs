using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.XamarinViewModelsExtendido;
using Xamarin.Forms;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// Finder of the variants (2N) of the product whose key the page is opened with, each with its
    /// stock in all the warehouses. The variant picked goes back as a ProductoServicio2N, the type
    /// ControlProducto2N listens for.
    /// </summary>
    public class BuscadorProducto2NViewModel : BuscadorBaseViewModel<ProductoServicio2NStock, Producto2NViewModel>
    {
        private int _idProductoServicio;

        public override Task InitAsync(object navigationData)
        {
            // A missing or non-int argument gives 0. The finder then lists only variants whose
            // IdProductoServicio is 0.
            _idProductoServicio = navigationData as int? ?? 0;
            return base.InitAsync(navigationData);
        }

        protected override async Task<List<ProductoServicio2NStock>> GetItems()
        {
            var variantes = await SqliteService.GetItemsAsync<ProductoServicio2N>(w => w.IdProductoServicio == _idProductoServicio);
            var ids = variantes.Select(v => v.Id).ToList();
            // One query reads the stock rows of all the variants. Each variant's Stock is the sum
            // over every warehouse, with a null Stock counted as 0; a variant with no rows shows
            // 0.
            var stocks = await SqliteService.GetItemsAsync<AlmacenProductoServicio2N>(w => ids.Contains(w.IdProductoServicio2N));
            return variantes.Select(v => new ProductoServicio2NStock
            {
                Id = v.Id,
                IdNubbix = v.IdNubbix,
                Codigo1_2N = v.Codigo1_2N,
                Codigo2_2N = v.Codigo2_2N,
                Descripcion = v.Descripcion,
                Descatalogado = v.Descatalogado,
                ExistenciaActual = v.ExistenciaActual,
                IdProductoServicio = v.IdProductoServicio,
                Fecha2N = v.Fecha2N,
                CodigoBarras = v.CodigoBarras,
                Stock = stocks.Where(s => s.IdProductoServicio2N == v.Id).Sum(s => s.Stock ?? 0)
            }).ToList();
        }

        protected override async void SeleccionarItem(ProductoServicio2NStock item)
        {
            // Without Mensaje nothing is sent, but the page still closes.
            if (Mensaje != null)
            {
                // A subscriber receives this only if it uses exactly these type arguments. The
                // stock item is sent as a ProductoServicio2N, the type the message declares.
                MessagingCenter.Send<BuscadorBaseViewModel<ProductoServicio2NStock, Producto2NViewModel>, ProductoServicio2N>(this, Mensaje, item);
            }
            await _navigationService.NavigateBackAsync();
        }
    }
}
