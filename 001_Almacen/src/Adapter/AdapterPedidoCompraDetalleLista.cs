using System.Linq;
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.Models.Lista;
using Rendara.XamarinAdapter;

namespace Almacen.Adapter
{
    /// <summary>
    /// Translates the ids of a pending order line between the server and the local database, in
    /// place when source and target are the same line. An id with no record on the other side
    /// becomes 0, or null where the id is optional.
    /// </summary>
    public class AdapterPedidoCompraDetalleLista : BaseAdapter<PedidoCompraDetalleLista>
    {
        /// <summary>
        /// Local ids become server ids. A required id whose local record is missing becomes 0; an
        /// optional id stays null when the source has none, and becomes null when its record is
        /// missing.
        /// </summary>
        public override async Task FillEntidadToNubbix(PedidoCompraDetalleLista source, PedidoCompraDetalleLista target)
        {
            await base.FillEntidadToNubbix(source, target);
            // Each line reads a field of source before writing the same field of target. This
            // keeps the in-place case right when both are one object. Reading a field after
            // writing it would give an already translated id.
            target.IdProducto = (await SqliteService.GetItemWithChildrenAsync<Articulo>(source.IdProducto, false))?.IdNubbix ?? 0;
            target.IdTipoImpuesto = (await SqliteService.GetItemWithChildrenAsync<TipoImpuesto>(source.IdTipoImpuesto, false))?.IdNubbix ?? 0;
            target.IdAlmacen = (await SqliteService.GetItemWithChildrenAsync<Models.Almacen>(source.IdAlmacen, false))?.IdNubbix ?? 0;
            target.IdUnidadMedida = source.IdUnidadMedida.HasValue ? (await SqliteService.GetItemWithChildrenAsync<UnidadesMedida>(source.IdUnidadMedida.Value, false))?.IdNubbix : null;
            target.IdProductoServicio2N = source.IdProductoServicio2N.HasValue ? (await SqliteService.GetItemWithChildrenAsync<ProductoServicio2N>(source.IdProductoServicio2N.Value, false))?.IdNubbix : null;
            target.IdUnidadMedidaConversion = source.IdUnidadMedidaConversion.HasValue ? (await SqliteService.GetItemWithChildrenAsync<UnidadMedidaConversion>(source.IdUnidadMedidaConversion.Value, false))?.IdNubbix : null;
        }

        public override async Task FillEntidadToBBDD(PedidoCompraDetalleLista source, PedidoCompraDetalleLista target)
        {
            await base.FillEntidadToBBDD(source, target);
            // Server ids become local ids by matching IdNubbix. If several local records share
            // that IdNubbix, FirstOrDefault takes whichever the query returns first.
            target.IdProducto = (await SqliteService.GetItemsAsync<Articulo>(w => w.IdNubbix == source.IdProducto)).FirstOrDefault()?.Id ?? 0;
            target.IdTipoImpuesto = (await SqliteService.GetItemsAsync<TipoImpuesto>(w => w.IdNubbix == source.IdTipoImpuesto)).FirstOrDefault()?.Id ?? 0;
            target.IdAlmacen = (await SqliteService.GetItemsAsync<Models.Almacen>(w => w.IdNubbix == source.IdAlmacen)).FirstOrDefault()?.Id ?? 0;
            target.IdUnidadMedida = source.IdUnidadMedida.HasValue ? (await SqliteService.GetItemsAsync<UnidadesMedida>(w => w.IdNubbix == source.IdUnidadMedida)).FirstOrDefault()?.Id : null;
            target.IdProductoServicio2N = source.IdProductoServicio2N.HasValue ? (await SqliteService.GetItemsAsync<ProductoServicio2N>(w => w.IdNubbix == source.IdProductoServicio2N)).FirstOrDefault()?.Id : null;
            target.IdUnidadMedidaConversion = source.IdUnidadMedidaConversion.HasValue ? (await SqliteService.GetItemsAsync<UnidadMedidaConversion>(w => w.IdNubbix == source.IdUnidadMedidaConversion)).FirstOrDefault()?.Id : null;
        }
    }
}
