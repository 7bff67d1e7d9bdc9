/*
 * Brings the server's warehouse-product records into the local SQLite store as a SincronizadorBase
 * subclass. ProcessItemsResponse walks the response, looks for an existing local row matching each
 * record, updates it through UpdateItem or builds a new one through CreateItem, and then saves all
 * results in one call. CreateItem and UpdateItem both fill entities through the same adapter.
 */
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinSqliteBase.Model;
using MoreLinq;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorAlmacenProducto : SincronizadorBase<AlmacenProducto, AlmacenProducto>
    {
        protected override string GetItemsGetterUri()
        {
            // Returns the service address for the GetAlmacenesProductos type, which the base class
            // uses to fetch the items.
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetAlmacenesProductos);
        }

        protected override async Task UpdateItem(AlmacenProducto itemGuardado, AlmacenProducto itemResponse)
        {
            // Copies the response data into the stored entity through a new adapter instance.
            // CreateItem uses the same path to fill fresh entities.
            await (new Adapter.AdapterAlmacenProducto()).FillEntidadToBBDD(itemResponse, itemGuardado);
        }

        /// <summary>
        /// Returns true whether or not anything was saved, and a null or empty response skips all
        /// work. Items are grouped by 250, but nothing is written until every group is handled: 600
        /// items form groups of 250, 250 and 100, and one save then writes all 600.
        /// </summary>
        protected override async Task<bool> ProcessItemsResponse(List<AlmacenProducto> itemsResponse, bool cargaInicial = false)
        {
            List<AlmacenProducto> itemsGuardados = new List<AlmacenProducto>();
            if (itemsResponse != null && itemsResponse.Any())
            {
                foreach (var batch in itemsResponse.Batch(250))
                {
                    List<AlmacenProducto> listaTemporal = new List<AlmacenProducto>();

                    foreach (var itemResponse in batch)
                    {
                        // On an initial load, every item is created directly, with no lookup
                        // against the local tables.
                        if (cargaInicial || listaTemporal == null)
                            listaTemporal.Add(await CreateItem(itemResponse));
                        else
                        {
                            // The server sends its own ids. The local product id is found through
                            // IdQuatera, and 0 is used when no local product matches.
                            List<Articulo> listaArticulo = await SqliteService.GetItemsAsync<Articulo>((w) => w.IdQuatera == itemResponse.IdProducto);
                            int idProducto = ((SqliteBaseItem)listaArticulo.FirstOrDefault())?.Id ?? 0;

                            List<Models.Almacen> listaAlmacen = await SqliteService.GetItemsAsync<Models.Almacen>((w) => w.IdQuatera == itemResponse.IdAlmacen);
                            int idAlmacen = ((SqliteBaseItem)listaAlmacen.FirstOrDefault())?.Id ?? 0;

                            // Outside an initial load, three queries run one after another for
                            // each item. The existing row is matched by local product and
                            // warehouse ids, not by server ids.
                            var items = await SqliteService.GetItemsAsync<AlmacenProducto>((w) => w.IdProducto == idProducto && w.IdAlmacen == idAlmacen);
                            AlmacenProducto itemGuardado = items?.FirstOrDefault();

                            if (itemGuardado != null)
                            {
                                await UpdateItem(itemGuardado, itemResponse);
                                listaTemporal.Add(itemGuardado);
                            }
                            else
                                listaTemporal.Add(await CreateItem(itemResponse));
                        }
                    }
                    itemsGuardados.AddRange(listaTemporal);
                }
                // Saves every created or updated item, with its child objects, after all batches
                // are done.
                await SqliteService.SaveItemsWithChildrenAsync(itemsGuardados, recursive: true);
            }
            return true;
        }

        protected override async Task<AlmacenProducto> CreateItem(AlmacenProducto itemResponse)
        {
            // The new entity is filled from the response but is not saved here. It is written
            // later with the rest of the list.
            AlmacenProducto itemGuardado = new AlmacenProducto() { };
            await UpdateItem(itemGuardado, itemResponse);
            return itemGuardado;
        }
    }
}
