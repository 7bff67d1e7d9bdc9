/*
 * Converts inventory session detail lines between local SQLite ids and IdNubbix values. Outbound,
 * the product and optional variant are translated to their IdNubbix and Fecha is converted to UTC.
 * Inbound, both are found by IdNubbix to recover local ids, NombreProducto is rebuilt from the
 * product name and variant code, and Fecha goes back to local time.
 */
using System.Linq;
using Almacen.Models;
using Rendara.XamarinAdapter;

namespace Almacen.Adapter
{
	public class AdapterInventarioSesionDetalle : BaseAdapter<InventarioSesionDetalle>
    {
        public override async System.Threading.Tasks.Task FillEntidadToNubbix(InventarioSesionDetalle source, InventarioSesionDetalle target)
        {
            // A null IdNubbix becomes 0.
            target.Id = source.IdNubbix.GetValueOrDefault();
            target.Cantidad = source.Cantidad;
            target.Peso = source.Peso;
            target.Notas = source.Notas;
            target.TipoCoste = source.TipoCoste;
            target.TipoInventario = source.TipoInventario;
            target.CosteManual = source.CosteManual;
            target.Conflicto = source.Conflicto;
            target.NombreProducto = source.NombreProducto;
            target.IdInventarioSesion = source.IdInventarioSesion;
            // If the product is not found the value is 0, unlike the variant below, which stays
            // null.
            target.IdProductoServicio = (await SqliteService.GetItemWithChildrenAsync<Articulo>(source.IdProductoServicio, false))?.IdNubbix ?? 0;
            // Only a non-null, nonzero variant id is translated; a missing variant row leaves the
            // target null.
            if (source.IdProductoServicio2N != null && source.IdProductoServicio2N != 0)
            {
                target.IdProductoServicio2N = (await SqliteService
                    .GetItemWithChildrenAsync<ProductoServicio2N>(source.IdProductoServicio2N.Value, false))?.IdNubbix;
            }
            else
            {
                // A 0 variant id is cleared to null on source; when source and target are the same
                // object, as the session adapter passes them, the target changes too.
                source.IdProductoServicio2N = null;
            }
            target.Fecha = source.Fecha.ToUniversalTime();
            
        }

        public override async System.Threading.Tasks.Task FillEntidadToBBDD(InventarioSesionDetalle source, InventarioSesionDetalle target)
        {
            target.IdNubbix = source.Id;
            target.Cantidad = source.Cantidad;
            target.Peso = source.Peso;
            target.Notas = source.Notas;
            target.TipoCoste = source.TipoCoste;
            target.TipoInventario = source.TipoInventario;
            target.CosteManual = source.CosteManual;
            target.Conflicto = source.Conflicto;
            target.NombreProducto = source.NombreProducto;
            target.IdInventarioSesion = source.IdInventarioSesion;
            // Takes the first product whose IdNubbix matches; none gives a local id of 0.
            Articulo productoServicio = (await SqliteService.GetItemsAsync<Articulo>(w => w.IdNubbix == source.IdProductoServicio)).FirstOrDefault();
            target.IdProductoServicio = productoServicio?.Id ?? 0;
            ProductoServicio2N productoServicio2N = (await SqliteService.GetItemsAsync<ProductoServicio2N>(w => w.IdNubbix == source.IdProductoServicio2N)).FirstOrDefault();
            // No matching variant leaves the local variant id null.
            target.IdProductoServicio2N = productoServicio2N?.Id;
            // Overwrites the name copied above: product "Bolt" with Codigo1_2N "M4" gives "Bolt -
            // M4"; an empty or missing code gives just "Bolt".
            target.NombreProducto = !string.IsNullOrEmpty(productoServicio2N?.Codigo1_2N) ? $"{productoServicio?.Nombre} - {productoServicio2N.Codigo1_2N}" : productoServicio?.Nombre;
            target.Fecha = source.Fecha.ToLocalTime();
        }
    }
}
