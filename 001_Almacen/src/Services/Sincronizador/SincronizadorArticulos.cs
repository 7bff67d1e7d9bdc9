/*
 * Synchronizes articles and their ProductoServicio2N children from IWebService into the local
 * SQLite store. SincronizaItemsAsync records the load mode and resolves the web service, then
 * hands off to the base run. GetItemsFromService fetches either the full product list or only the
 * changes, and ProcessItemsResponse sends the result to a full-load path or a change path. The
 * change path deletes rows flagged Eliminada, upserts the rest one article at a time, and reports
 * handled ids back to the service. Both paths write articles first and then the deduplicated
 * children through the generic batched upsert, whose UpdateItem picks an adapter by runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rendara.XamarinViewModelsBase;
using Almacen.Models;
using Almacen.Services.WebService;
using Almacen.Models.Enumerados;
using Newtonsoft.Json;
using Almacen.Models.Rest;
using Rendara.Sincronizador;
using Rendara.XamarinSqliteBase.Model;
using MoreLinq;
using Almacen.Adapter;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorArticulos : SincronizadorBase<Articulo, Articulo>
    {
        /// <summary>
        /// Load mode for the current run, set in SincronizaItemsAsync; true makes
        /// GetItemsFromService fetch the full product list instead of only changes.
        /// </summary>
        bool _cargaInicial;
        /// <summary>
        /// Resolved from the locator at the start of every run and used both to fetch products and
        /// to acknowledge processed change ids.
        /// </summary>
        IWebService _webService;

        protected override async Task<List<Articulo>> GetItemsFromService()
        {
            try
            {
                object response;
                if (_cargaInicial)
                {
                    response = await _webService.GetProductos();
                }
                else
                {
                    response = await _webService.GetProductosCambios();
                }
                // Round-trips the untyped response through JSON to turn it into a typed
                // List<Articulo>.
                return JsonConvert.DeserializeObject<List<Articulo>>(JsonConvert.SerializeObject(response));
            }
            catch (Exception e)
            {
                LogService.WriteLogErr(typeof(SincronizadorArticulos).ToString(), nameof(GetItemsFromService), e);
                // A failed fetch is logged and yields null instead of an exception.
                return null;
            }
        }

        async Task<bool> ProcessItemsResponseProductosServicioCambios(List<Articulo> itemsResponse)
        {
            List<int> productoServicioIdEliminadas = new List<int>();

            if (itemsResponse != null && itemsResponse.Any())
            {
                // Deletions are handled first; each one removes the local row whose IdQuatera
                // equals the change Id.
                var entidadesEliminadas = itemsResponse.Where(o => o.TipoCambio == (short)EstadoCambioEntidad.Eliminada);
                foreach (var item in entidadesEliminadas)
                {
                    #region producto servicio
                    var productoEliminada = (await SqliteService.GetItemsAsync<Articulo>(w => w.IdQuatera == item.Id)).FirstOrDefault();
                    if (productoEliminada != null)
                    {
                        await SqliteService.DeleteItemAsync<Articulo>(productoEliminada.Id);
                        // Re-reads after deleting so the id is acknowledged only once the row is
                        // confirmed gone; an id with no local row counts as already deleted.
                        productoEliminada = (await SqliteService.GetItemsAsync<Articulo>(w => w.IdQuatera == item.Id)).FirstOrDefault();
                        if (productoEliminada == null)
                        {
                            productoServicioIdEliminadas.Add(item.Id);
                        }
                    }
                    else
                    {
                        productoServicioIdEliminadas.Add(item.Id);
                    }
                    #endregion

                }

                if (productoServicioIdEliminadas.Any())
                {
                    await _webService.BorrarEntidadesCambios(productoServicioIdEliminadas, TipoEntidadCambio.Productos);
                }

                // Leaves only non-deletion changes for the upsert pass; for example, changes 4
                // (Eliminada) and 9 (modified) leave just 9.
                itemsResponse = itemsResponse.Where(w => !productoServicioIdEliminadas.Contains(w.Id) && w.TipoCambio != (short)EstadoCambioEntidad.Eliminada).ToList();
            }

            List<int> productoServicioIdActualizadas = new List<int>();
            foreach (var itemResponse in itemsResponse)
            {
                // Each article goes through the upsert path on its own, so only ids whose
                // processing reports true are acknowledged.
                if (await ProcessItemsResponseProductosServicio(new List<Articulo> { itemResponse }))
                {
                    productoServicioIdActualizadas.Add(itemResponse.Id);
                }
            }

            if (productoServicioIdActualizadas != null && productoServicioIdActualizadas.Any())
            {
                await _webService.BorrarEntidadesCambios(productoServicioIdActualizadas, TipoEntidadCambio.Productos);
            }

            // Returns true whatever the acknowledgement calls do.
            return true;
        }

        async Task<bool> ProcessItemsResponseProductosServicio(List<Articulo> itemsResponse, bool cargaInicial = false)
        {
            List<Articulo> itemsResponseNuevos = itemsResponse;

            // Gathers every article's Productos2N into one list, keeping the first entry per Id;
            // two articles both listing child 7 yield a single child 7.
            List<ProductoServicio2N> itemsResponseProductos2N = itemsResponseNuevos.Where(cu => cu.Productos2N != null).SelectMany(cu => cu.Productos2N).GroupBy(w => w.Id, (key, g) => g.FirstOrDefault()).ToList();
            var result = await ProcessItemsResponse<Articulo>(itemsResponseNuevos, cargaInicial);
            // Children are written only after the article pass reports success.
            if (result)
            {
                result = await ProcessItemsResponse<ProductoServicio2N>(itemsResponseProductos2N, cargaInicial);
            }

            return result;
        }

        /// <summary>
        /// Upserts in batches of 250, matching stored rows by IdQuatera against the response Id.
        /// On a full load the lookup is skipped and every item is created, so the table is assumed
        /// to be empty. Everything is saved in one call at the end. An empty or null list saves
        /// nothing and still returns true.
        /// </summary>
        protected virtual async Task<bool> ProcessItemsResponse<R>(List<R> itemsResponse, bool cargaInicial = false) 
            where R : BaseItemQuatera, new()
        {
            List<R> itemsNuevos = new List<R>();
            if (itemsResponse != null && itemsResponse.Any())
            {
                foreach (var itemsResponseBatch in itemsResponse.Batch(250))
                {
                    List<R> nuevasEntidades = new List<R>();
                    if (!cargaInicial)
                    {
                        // Cast to int? so the ids can be matched against IdQuatera inside the
                        // SQLite query predicate.
                        List<int?> itemsIdResponse = itemsResponseBatch.Select(s => s.Id).Cast<int?>().ToList();
                        nuevasEntidades = await SqliteService.GetItemsAsync<R>(w => itemsIdResponse.Contains(w.IdQuatera));
                    }
                    if (nuevasEntidades != null)
                    {
                        foreach (var itemResponse in itemsResponseBatch)
                        {
                            R articuloNuevo = null;
                            if (cargaInicial)
                            {
                                // A full load skips the lookup entirely and creates every item.
                                articuloNuevo = await CreateItem(itemResponse);
                                nuevasEntidades.Add(articuloNuevo);
                                continue;
                            }

                            // Looks for the stored row among this batch's query results; a miss
                            // creates a new entity that joins the same list.
                            var articuloGuardado = nuevasEntidades.Find(a => a.IdQuatera == itemResponse.Id);
                            if (articuloGuardado != null)
                            {
                                await UpdateItem(articuloGuardado, itemResponse);
                            }
                            else //crear
                            {
                                articuloNuevo = await CreateItem(itemResponse);
                                nuevasEntidades.Add(articuloNuevo);
                            }
                        }
                        // Updated stored rows and newly created ones both accumulate here; 600
                        // items fill it from three batches of 250, 250 and 100 before the single
                        // save.
                        itemsNuevos.AddRange(nuevasEntidades);
                    }
                }

                await SqliteService.SaveItemsAsync(itemsNuevos);
            }

            return true;
        }
        
        /// <summary>
        /// Dispatches on the stored entity's runtime type to the matching adapter, which fills it
        /// from the response; any other type is left unchanged.
        /// </summary>
        async Task UpdateItem<R>(R itemGuardado, R itemResponse) where R: BaseItemQuatera, new()
        {
            if (itemGuardado.GetType() == typeof(Articulo))
            {
                await new AdapterArticulo().FillEntidadToBBDD(itemResponse as Articulo, itemGuardado as Articulo);
            }
            else if (itemGuardado.GetType() == typeof(ProductoServicio2N))
            {
                await new AdapterProductoServicio2N().FillEntidadToBBDD(itemResponse as ProductoServicio2N, itemGuardado as ProductoServicio2N);
            }
        }

        /// <summary>
        /// Builds a fresh R and fills it through UpdateItem, so new and existing rows share the
        /// same mapping.
        /// </summary>
        async Task<R> CreateItem<R>(R itemResponse) where R : BaseItemQuatera, new()
        {
            R articuloNuevo = new R();
            await UpdateItem(articuloNuevo, itemResponse);
            return articuloNuevo;
        }

        protected override async Task<bool> ProcessItemsResponse(List<Articulo> itemsResponse, bool cargaInicial = false)
        {
            // A full load skips deletion handling and change acknowledgement.
            if (cargaInicial)
            {
                return await ProcessItemsResponseProductosServicio(itemsResponse, cargaInicial);
            }
            else
            {
                return await ProcessItemsResponseProductosServicioCambios(itemsResponse);
            }
        }

        protected override string GetItemsGetterUri()
        {
            // Products come through IWebService in GetItemsFromService, so there is no getter URI
            // and any call throws.
            throw new NotSupportedException();
        }

        public async override Task<bool> SincronizaItemsAsync(bool cargaInicial = false)
        {
            // Both fields are set before delegating because GetItemsFromService and the processing
            // overrides read them.
            _cargaInicial = cargaInicial;
            _webService = Rendara.XamarinViewModelsBase.Locator.Instance.Resolve<IWebService>();
            return await base.SincronizaItemsAsync(cargaInicial);
        }
    }
}
