/*
 * Synchronizes warehouse records for ProductoServicio2N items from the server into local SQLite.
 * ProcessItemsResponse resolves each record's server ids to local ids, updates the matching local
 * row or creates a new one, and stores all results in a single save after every batch has been
 * handled. Updated rows keep their Id and IdQuatera across the fill, and new items have Id reset
 * to 0. UpdateItem is the single place where response data enters an entity.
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
    public class SincronizadorAlmacenProducto2N : SincronizadorBase<AlmacenProductoServicio2N, AlmacenProductoServicio2N>
    {
        protected override string GetItemsGetterUri()
        {
            // Returns the service address for the GetAlmacenesProductos2N type, which the base
            // class uses to fetch the items.
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetAlmacenesProductos2N);
        }

        protected override async Task UpdateItem(AlmacenProductoServicio2N itemGuardado, AlmacenProductoServicio2N itemResponse)
        {
            // Fills the stored entity from the response through a new adapter. The update path in
            // ProcessItemsResponse restores Id and IdQuatera after this call.
            await (new Adapter.AdapterAlmacenProductoServicio2N()).FillEntidadToBBDD(itemResponse, itemGuardado);
        }

        /// <summary>
        /// Returns true in every case, and null or empty input saves nothing. Batching by 250 only
        /// groups the loop, since a single save runs at the end: 251 items give batches of 250 and
        /// 1, followed by one save of 251.
        /// </summary>
        protected override async Task<bool> ProcessItemsResponse(List<AlmacenProductoServicio2N> itemsResponse, bool cargaInicial = false)
        {
            List<AlmacenProductoServicio2N> itemsGuardados = new List<AlmacenProductoServicio2N>();
            if (itemsResponse != null && itemsResponse.Any())
            {
                foreach (var batch in itemsResponse.Batch(250))
                {
                    List<AlmacenProductoServicio2N> listaTemporal = new List<AlmacenProductoServicio2N>();

                    foreach (var itemResponse in batch)
                    {
                        // With cargaInicial set, each item is created without checking for an
                        // existing local row.
                        if (cargaInicial || listaTemporal == null)
                            listaTemporal.Add(await CreateItem(itemResponse));
                        else
                        {
                            // The server id is resolved to the local ProductoServicio2N id through
                            // IdQuatera. It falls back to 0 when the local table has no match.
                            List<ProductoServicio2N> lista2N = await SqliteService.GetItemsAsync<ProductoServicio2N>((w) => w.IdQuatera == itemResponse.IdProductoServicio2N);
                            int idProductoServicio2N = ((SqliteBaseItem)lista2N.FirstOrDefault())?.Id ?? 0;

                            List<Models.Almacen> listaAlmacen = await SqliteService.GetItemsAsync<Models.Almacen>((w) => w.IdQuatera == itemResponse.IdAlmacen);
                            int idAlmacen = ((SqliteBaseItem)listaAlmacen.FirstOrDefault())?.Id ?? 0;

                            // Matches an existing row by local ids. If neither lookup above found
                            // a match, this searches for a row whose ids are both 0.
                            var lista = await SqliteService.GetItemsAsync<AlmacenProductoServicio2N>((w) => w.IdProductoServicio2N == idProductoServicio2N && w.IdAlmacen == idAlmacen);
                            // Takes the first match when several rows share the same pair of ids.
                            AlmacenProductoServicio2N itemGuardado = lista != null ? lista.FirstOrDefault() : null;

                            if (itemGuardado != null)
                            {
                                // The fill from the response may overwrite Id and IdQuatera. Both
                                // are captured before it runs and restored after it, so the save
                                // still targets the existing local row with its original server
                                // id.
                                int id = itemGuardado.Id;
                                int? idQuatera = itemGuardado.IdQuatera;
                                await UpdateItem(itemGuardado, itemResponse);
                                itemGuardado.Id = id;
                                itemGuardado.IdQuatera = idQuatera;
                                listaTemporal.Add(itemGuardado);
                            }
                            else
                                listaTemporal.Add(await CreateItem(itemResponse));
                        }
                    }
                    itemsGuardados.AddRange(listaTemporal);
                }
                // Writes all created and updated items, recursively with their children, in one
                // call.
                await SqliteService.SaveItemsWithChildrenAsync(itemsGuardados, recursive: true);
            }
            return true;
        }

        protected override async Task<AlmacenProductoServicio2N> CreateItem(AlmacenProductoServicio2N itemResponse)
        {
            // The entity starts empty, so every value except Id comes from the fill below.
            AlmacenProductoServicio2N itemGuardado = new AlmacenProductoServicio2N() { };
            await UpdateItem(itemGuardado, itemResponse);
            // Id is set to 0 whatever the fill wrote into it, so a newly created item carries no
            // id from the response.
            itemGuardado.Id = 0;
            return itemGuardado;
        }
    }
}
