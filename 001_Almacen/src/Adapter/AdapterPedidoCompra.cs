/*
 * Translates a purchase order's local foreign keys into their IdNubbix values, converts its two
 * dates to UTC, and then runs the detail adapter over each of its lines in place.
 */
using Almacen.Models;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqliteBase;
using System.Threading.Tasks;

namespace Almacen.Adapter
{
    public class AdapterPedidoCompra : BaseAdapter<PedidoCompra>
    {
        public override async Task FillEntidadToNubbix(PedidoCompra source, PedidoCompra target)
        {
            await base.FillEntidadToNubbix(source, target);

            // Each reference is looked up in the local SQLite store by its local id. A missing
            // record gives 0 rather than null.
            target.IdCompraSerie = (await SqliteService.GetItemWithChildrenAsync<Serie>(source.IdCompraSerie, false))?.IdNubbix ?? 0;
            target.IdCuenta = (await SqliteService.GetItemWithChildrenAsync<Proveedor>(source.IdCuenta, false))?.IdNubbix ?? 0;
            target.IdPersona = (await SqliteService.GetItemWithChildrenAsync<Persona>(source.IdPersona, false))?.IdNubbix ?? 0;
            target.IdEstadoPedidoCompra = (await SqliteService.GetItemWithChildrenAsync<EstadoDocumento>(source.IdEstadoPedidoCompra, false))?.IdNubbix ?? 0;

            target.Fecha = target.Fecha.ToUniversalTime();
            target.FechaPrevistaRecepcion = target.FechaPrevistaRecepcion.ToUniversalTime();

            // Each line is both source and target and gets its own new adapter, so it is rewritten
            // in place.
            foreach (PedidoCompraDetalle linea in target.PedidosCompraDetalle)
            {
                AdapterPedidoCompraDetalle adapter = new AdapterPedidoCompraDetalle();
                await adapter.FillEntidadToNubbix(linea, linea);
            }
        }
    }
}
