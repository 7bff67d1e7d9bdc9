/*
 * Translates one purchase order line's local foreign keys into IdNubbix values, then does the same
 * for its variable-value conversions. Required references fall back to 0, and the two optional
 * ones stay nullable.
 */
using Almacen.Models;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqliteBase;
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;

namespace Almacen.Adapter
{
    public class AdapterPedidoCompraDetalle : BaseAdapter<PedidoCompraDetalle>
    {
        public override async Task FillEntidadToNubbix(PedidoCompraDetalle source, PedidoCompraDetalle target)
        {
            // The base method gets a JSON round-trip copy of source. When the caller passes one
            // object as both source and target, the base therefore reads from a separate snapshot.
            await base.FillEntidadToNubbix(JsonConvert.DeserializeObject<PedidoCompraDetalle>(JsonConvert.SerializeObject(source)), target);

            target.IdAlmacen = (await SqliteService.GetItemWithChildrenAsync<Models.Almacen>(source.IdAlmacen, false))?.IdNubbix ?? 0;
            target.IdProductoServicio = (await SqliteService.GetItemWithChildrenAsync<Articulo>(source.IdProductoServicio, false))?.IdNubbix ?? 0;
            target.IdTipoImpuesto = (await SqliteService.GetItemWithChildrenAsync<TipoImpuesto>(source.IdTipoImpuesto, false))?.IdNubbix ?? 0;
            target.IdUnidadMedida = (await SqliteService.GetItemWithChildrenAsync<UnidadesMedida>(source.IdUnidadMedida, false))?.IdNubbix ?? 0;
            target.IdPersona = (await SqliteService.GetItemWithChildrenAsync<Persona>(source.IdPersona, false))?.IdNubbix ?? 0;

            // An absent or zero id gives null, so source 0 becomes target null. A nonzero id with
            // no local record also gives null, not 0.
            target.IdProductoServicio2N = (source.IdProductoServicio2N.GetValueOrDefault() != 0)
                ? (await SqliteService.GetItemWithChildrenAsync<ProductoServicio2N>((int)source.IdProductoServicio2N, false))?.IdNubbix
                : null;

            // With no source value, the target's current value is left as it is.
            if (source.IdUnidadMedidaConversion.HasValue)
            {
                target.IdUnidadMedidaConversion = (await SqliteService.GetItemWithChildrenAsync<UnidadMedidaConversion>((int)source.IdUnidadMedidaConversion, false))?.IdNubbix;
            }

            if (source.PedidoCompraDetallesVariableValorConversiones != null && source.PedidoCompraDetallesVariableValorConversiones.Any())
            {
                // The target takes the same list instance, and each entry is then rewritten in
                // place. A null or empty list leaves the target's collection unchanged.
                target.PedidoCompraDetallesVariableValorConversiones = source.PedidoCompraDetallesVariableValorConversiones;

                foreach (PedidoCompraDetalleVariableValorConversion detalle in target.PedidoCompraDetallesVariableValorConversiones)
                {
                    AdapterPedidoCompraDetalleVariableValorConversion adapter = new AdapterPedidoCompraDetalleVariableValorConversion();
                    await adapter.FillEntidadToNubbix(detalle, detalle);
                }
            }
        }
    }
}
