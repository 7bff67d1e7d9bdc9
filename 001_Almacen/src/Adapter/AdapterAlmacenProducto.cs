/*
 * Translates the warehouse-link foreign keys of AlmacenProducto and AlmacenProductoServicio2N
 * records between local SQLite ids and IdNubbix values. Each FillEntidadToNubbix loads the local
 * row for each referenced id and copies that row's IdNubbix. Each FillEntidadToBBDD searches the
 * local table for the row whose IdNubbix matches and copies its Id. Both run the base adapter
 * first and then overwrite the two key fields, and any reference that cannot be resolved becomes
 * 0.
 */
using Rendara.XamarinAdapter;
using System.Linq;
using Almacen.Models;
using System.Threading.Tasks;

namespace Almacen.Adapter
{
    public class AdapterAlmacenProducto : BaseAdapter<AlmacenProducto>
    {
        public override async Task FillEntidadToNubbix(AlmacenProducto source, AlmacenProducto target)
        {
            await base.FillEntidadToNubbix(source, target);
            // Example: a local IdProducto of 5 whose Articulo row has IdNubbix 830 gives
            // target.IdProducto 830. With no row for 5, the result is 0.
            target.IdProducto = (await SqliteService.GetItemWithChildrenAsync<Articulo>(source.IdProducto))?.IdNubbix ?? 0;
            target.IdAlmacen = (await SqliteService.GetItemWithChildrenAsync<Models.Almacen>(source.IdAlmacen))?.IdNubbix ?? 0;
        }
        public override async Task FillEntidadToBBDD(AlmacenProducto source, AlmacenProducto target)
        {
            await base.FillEntidadToBBDD(source, target);
            // If several local rows share one IdNubbix, only the first match is used.
            target.IdProducto = (await SqliteService.GetItemsAsync<Articulo>(w=>w.IdNubbix == source.IdProducto)).FirstOrDefault()?.Id ?? 0;
            target.IdAlmacen = (await SqliteService.GetItemsAsync<Models.Almacen>(w => w.IdNubbix == source.IdAlmacen)).FirstOrDefault()?.Id ?? 0;
        }
    }
    public class AdapterAlmacenProductoServicio2N : BaseAdapter<AlmacenProductoServicio2N>
    {
        public override async Task FillEntidadToNubbix(AlmacenProductoServicio2N source, AlmacenProductoServicio2N target)
        {
            await base.FillEntidadToNubbix(source, target);
            target.IdProductoServicio2N = (await SqliteService.GetItemWithChildrenAsync<ProductoServicio2N>(source.IdProductoServicio2N))?.IdNubbix ?? 0;
            target.IdAlmacen = (await SqliteService.GetItemWithChildrenAsync<Models.Almacen>(source.IdAlmacen))?.IdNubbix ?? 0;
        }
        public override async Task FillEntidadToBBDD(AlmacenProductoServicio2N source, AlmacenProductoServicio2N target)
        {
            await base.FillEntidadToBBDD(source, target);
            target.IdProductoServicio2N = (await SqliteService.GetItemsAsync<ProductoServicio2N>(w => w.IdNubbix == source.IdProductoServicio2N)).FirstOrDefault()?.Id ?? 0;
            target.IdAlmacen = (await SqliteService.GetItemsAsync<Models.Almacen>(w => w.IdNubbix == source.IdAlmacen)).FirstOrDefault()?.Id ?? 0;
        }
    }
} 
