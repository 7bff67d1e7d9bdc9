/*
 * Converts an inventory session and its detail lines in both directions between local SQLite ids
 * and IdNubbix values. Going out, IdNubbix becomes Id, the warehouse is translated to its IdNubbix
 * and FechaInicio goes to UTC. Coming in, the warehouse is found by IdNubbix and FechaInicio goes
 * back to local time. The detail collection is shared with the source, and each detail is
 * converted in place.
 */
using System;
using System.Linq;
using Almacen.Models;
using Rendara.XamarinAdapter;

namespace Almacen.Adapter
{
	public class AdapterInventarioSesion : BaseAdapter<InventarioSesion>
    {
        public override async System.Threading.Tasks.Task FillEntidadToNubbix(InventarioSesion source, InventarioSesion target)
        {
            // A null IdNubbix becomes 0.
            target.Id = source.IdNubbix.GetValueOrDefault();
            // Finds the warehouse by local id; if there is no match the value is 0.
            target.IdAlmacen = (await SqliteService.GetItemsAsync<Models.Almacen>(w => w.Id == source.IdAlmacen)).FirstOrDefault()?.IdNubbix ?? 0;
            target.FechaInicio = source.FechaInicio.ToUniversalTime();
            // FechaFin is copied without any time-zone conversion in either direction.
            target.FechaFin = source.FechaFin;
            target.Notas = source.Notas;
            target.IdPersona = source.IdPersona;
            target.IdInventario = source.IdInventario;
            target.IdSegmento = source.IdSegmento;
            target.InventariosSesionDetalle = source.InventariosSesionDetalle;
            foreach (InventarioSesionDetalle item in target.InventariosSesionDetalle)
            {
                await new AdapterInventarioSesionDetalle().FillEntidadToNubbix(item, item);
            }
        }

        public override async System.Threading.Tasks.Task FillEntidadToBBDD(InventarioSesion source, InventarioSesion target)
        {
            target.IdNubbix = source.Id;
            target.FechaInicio = source.FechaInicio.ToLocalTime();
            // Reverse lookup: matches the incoming id against IdNubbix to recover the local Id, or
            // 0 if none is found.
            target.IdAlmacen = (await SqliteService.GetItemsAsync<Models.Almacen>(w => w.IdNubbix == source.IdAlmacen)).FirstOrDefault()?.Id ?? 0;
            target.FechaFin = source.FechaFin;
            target.Notas = source.Notas;
            target.IdPersona = source.IdPersona;
            target.IdInventario = source.IdInventario;
            target.IdSegmento = source.IdSegmento;
            target.InventariosSesionDetalle = source.InventariosSesionDetalle;
            foreach (InventarioSesionDetalle item in target.InventariosSesionDetalle)
            {
                await new AdapterInventarioSesionDetalle().FillEntidadToBBDD(item, item);
            }
        }
    }
}
