/*
 * Converts a purchase order list entry between local SQLite ids and Nubbix ids in both directions.
 * Series, supplier and responsible person are resolved through SqliteService, and each detail line
 * is handed to AdapterPedidoCompraDetalleLista. Going to Nubbix the date is made universal. Coming
 * back it is made local, and up to three summary product and quantity fields are filled from the
 * first detail lines.
 */
using System.Linq;
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.Models.Lista;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqlite;

namespace Almacen.Adapter
{
    public class AdapterPedidoCompraLista : BaseAdapter<PedidoCompraLista>
    {
        public async override Task FillEntidadToNubbix(PedidoCompraLista source, PedidoCompraLista target)
        {
            // Base runs first, so the id and date fields assigned below replace whatever it
            // copied.
            await base.FillEntidadToNubbix(source, target);
            // Loads the local Serie by its local id and takes its IdNubbix, or 0 when no row is
            // found; supplier and responsible person follow the same rule.
            target.IdSerie = (await SqliteService.GetItemWithChildrenAsync<Serie>(source.IdSerie, false))?.IdNubbix ?? 0;
            target.IdCuenta = (await SqliteService.GetItemWithChildrenAsync<Proveedor>(source.IdCuenta, false))?.IdNubbix ?? 0;
            target.IdResponsable = (await SqliteService.GetItemWithChildrenAsync<Persona>(source.IdResponsable, false))?.IdNubbix ?? 0;
            target.Fecha = target.Fecha.ToUniversalTime();
            foreach (var linea in target.Detalles)
            {
                // Each line is both source and target, so the detail adapter rewrites it in place.
                await new AdapterPedidoCompraDetalleLista().FillEntidadToNubbix(linea, linea);
            }
        }

        public async override Task FillEntidadToBBDD(PedidoCompraLista source, PedidoCompraLista target)
        {
            await base.FillEntidadToBBDD(source, target);
            // Reverse lookup: takes the first local row whose IdNubbix equals the incoming id and
            // keeps its local Id, or 0 when none match.
            target.IdSerie = (await SqliteService.GetItemsAsync<Serie>(w => w.IdNubbix == source.IdSerie))?.FirstOrDefault()?.Id ?? 0;
            target.IdCuenta = (await SqliteService.GetItemsAsync<Proveedor>(w => w.IdNubbix == source.IdCuenta))?.FirstOrDefault()?.Id ?? 0;
            target.IdResponsable = (await SqliteService.GetItemsAsync<Persona>(w => w.IdNubbix == source.IdResponsable))?.FirstOrDefault()?.Id ?? 0;
            target.Fecha = target.Fecha.ToLocalTime();
            foreach (var linea in target.Detalles)
            {
                await new AdapterPedidoCompraDetalleLista().FillEntidadToBBDD(linea, linea);
            }
            // Slot 1 gets the local Articulo name for the first detail, or empty if not found, and
            // its Unidades as text, e.g. 5 becomes "5". With two details, slots 1 and 2 are set
            // and slot 3 keeps its earlier value.
            if (source.Detalles != null && source.Detalles.Count > 0)
            {
                var idProducto = source.Detalles[0].IdProducto;
                target.LineaDetalleProducto1 = (await SqliteService.GetItemsAsync<Articulo>(w => w.Id == idProducto))?.FirstOrDefault()?.Nombre ?? string.Empty;
                target.LineaDetalleCantidad1 = source.Detalles[0].Unidades.ToString() ?? string.Empty;
            }
            if (source.Detalles != null && source.Detalles.Count > 1)
            {
                var idProducto = source.Detalles[1].IdProducto;
                target.LineaDetalleProducto2 = (await SqliteService.GetItemsAsync<Articulo>(w => w.Id == idProducto))?.FirstOrDefault()?.Nombre ?? string.Empty;
                target.LineaDetalleCantidad2 = source.Detalles[1].Unidades.ToString() ?? string.Empty;
            }
            if (source.Detalles != null && source.Detalles.Count > 2)
            {
                var idProducto = source.Detalles[2].IdProducto;
                target.LineaDetalleProducto3 = (await SqliteService.GetItemsAsync<Articulo>(w => w.Id == idProducto))?.FirstOrDefault()?.Nombre ?? string.Empty;
                target.LineaDetalleCantidad3 = source.Detalles[2].Unidades.ToString() ?? string.Empty;
            }
        }
    }
}
