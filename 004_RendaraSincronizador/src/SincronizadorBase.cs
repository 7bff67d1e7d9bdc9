/*
 * Pulls a list of items from a web service and mirrors it into the local SQLite store.
 * SincronizaItemsAsync fetches via GetItemsFromService, which returns null on failure, then hands
 * the list to ProcessItemsResponse. Each server item T is matched to a stored row S through
 * IdNubbix, then updated in place or created through CreateItem and UpdateItem. All rows are saved
 * in one call. Unless this is an initial load, stored rows whose IdNubbix did not come back from
 * the server are deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rendara.XamarinAdapter;
using Rendara.XamarinLogBase;
using Rendara.XamarinServiciosWebBase.Management;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Extensions;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModelsBase;
using Rendara.XamarinServiciosWebExtensionBase;
using Rendara.XamarinServiciosWebBase;
using Newtonsoft.Json;
using MoreLinq;

namespace Rendara.Sincronizador
{
    /// <summary>
    /// T is the shape read from the service and S the stored row; S needs new() so CreateItem can
    /// build fresh rows.
    /// </summary>
    public abstract class SincronizadorBase<T, S>
        where T : SqliteBaseItem, new()
        where S : BaseItemNubbix, new()
    {
        protected readonly IBaseWebService WebService;
        protected ILogManager LogService;
        protected ISqliteService SqliteService { get; private set; }

        /// <summary>
        /// Besides addressing the request, this URI picks the service type in GetTypeService.
        /// </summary>
        protected abstract string GetItemsGetterUri();
        protected virtual bool SaveItemsWithChildren { get { return false; } }

        public SincronizadorBase()
        {
            // Services come from the Locator when the object is built, so they must be registered
            // before any subclass is created.
            SqliteService = Locator.Instance.Resolve<ISqliteService>();
            WebService = Locator.Instance.Resolve<IBaseWebService>();
            LogService = Locator.Instance.Resolve<ILogManager>();
        }

        public virtual async Task<bool> SincronizaItemsAsync(bool cargaInicial = false)
        {
            //Obtención de los ítems del servicio
            var itemsResponse = await GetItemsFromService();

            // Null means the fetch threw and was logged, so the store is left untouched.
            if (itemsResponse == null)
                return false;

            //Guarda la base de datos
            return await ProcessItemsResponse(itemsResponse, cargaInicial);
        }

        protected virtual async Task<List<T>> GetItemsFromService()
        {
            try
            {
                var response = GetIsPostConexion() ?
                    await WebService.PostAllEntities(GetItemsGetterUri(), GetTypeService(), true) :
                    await WebService.GetAllEntities(GetItemsGetterUri(), GetTypeService(), true);
                // The response is written to JSON and read back as List<T>, so the conversion
                // relies on matching JSON property names.
                var jsonResponse = JsonConvert.SerializeObject(response);

                var itemsResponse = JsonConvert.DeserializeObject<List<T>>(jsonResponse);
                return itemsResponse;
            }
            catch (Exception ex)
            {
                LogService.WriteLogErr(typeof(SincronizadorBase<T, S>).ToString(), nameof(GetItemsFromService), ex);
                return null;
            }
        }

        protected virtual async Task<bool> ProcessItemsResponse(List<T> itemsResponse, bool cargaInicial = false)
        {
            var itemsGuardados = new List<S>();
            // An empty list saves and deletes nothing but still reports success.
            if (itemsResponse != null && itemsResponse.Any())
            {
                // Chunks of at most 250 keep each IdNubbix lookup small; 600 items run as 250, 250
                // and 100, while saving waits until every chunk is done.
                var itemsResponseBatch = itemsResponse.Batch(250);
                foreach(var itemBatch in itemsResponseBatch)
                {
                    var itemResponseBatch = itemBatch;
                    var itemsGuardadosBatch = new List<S>();

                    if (!cargaInicial)
                    {
                        //Obtiene el listado de ítems guardados
                        var ItemsIdResponse = itemResponseBatch.Select(s => s.Id).Cast<int?>().ToList();
                        // IdNubbix is nullable, so the ids are cast to int? to match it inside the
                        // query.
                        itemsGuardadosBatch = await SqliteService.GetItemsAsync<S>(w => ItemsIdResponse.Contains(w.IdNubbix));
                    }

                    foreach (var itemResponse in itemResponseBatch)
                    {
                        // When no stored rows match, the first item is created and added, and
                        // later items in the same chunk take the Find path against that list.
                        if (cargaInicial || itemsGuardadosBatch == null || !itemsGuardadosBatch.Any())
                            itemsGuardadosBatch.Add(await CreateItem(itemResponse));
                        else
                        {
                            var itemGuardado = itemsGuardadosBatch.Find(e => e.IdNubbix == itemResponse.Id);
                            if (itemGuardado != null)
                                await UpdateItem(itemGuardado, itemResponse);
                            else  //Item nuevo 
                                itemsGuardadosBatch.Add(await CreateItem(itemResponse));
                        }
                    }
                    // Created and updated rows alike end up here, which is what the delete step
                    // below compares against.
                    itemsGuardados.AddRange(itemsGuardadosBatch);
                }

                if (SaveItemsWithChildren)
                    await SqliteService.SaveItemsWithChildrenAsync(itemsGuardados);
                else
                    await SqliteService.SaveItemsAsync(itemsGuardados);

                //Borra los ítems que ya no tienen un ítem correspondiente en el backend
                if (!cargaInicial)
                {
                    var itemsGuardadosConIdNubbix = await SqliteService.GetItemsAsync<S>(a => a.IdNubbix != null);
                    // Only rows that carry an IdNubbix are candidates, so rows never linked to the
                    // server survive.
                    var itemsNoExistenRemoto = itemsGuardadosConIdNubbix.Where(w => !itemsGuardados.Exists(r => r.IdNubbix.Value == w.IdNubbix.Value)).ToList();
                    await SqliteService.DeleteItemsAsync(itemsNoExistenRemoto);
                }
            }

            return true;
        }

        protected virtual bool GetIsPostConexion()
        {
            return false;
        }

        protected virtual TypeService GetTypeService()
        {
            // The check ignores case, so any URI containing "v3" or "V3" selects the V3 service
            // type.
            if (GetItemsGetterUri().ToUpper().Contains("V3")) return TypeService.TypeServiceV3;
            return TypeService.TypeServiceNormal;
        }

        protected virtual async Task<S> CreateItem(T itemResponse)
        {
            var itemGuardado = new S();
            await UpdateItem(itemGuardado, itemResponse);
            return itemGuardado;
        }

        protected virtual async Task UpdateItem(S itemGuardado, T itemResponse)
        {
            // Copies the fields of the same name from the server item, keeping the local Id.
            var id = itemGuardado.Id;
            // Replace makes nested objects and lists come wholly from the server item instead of
            // being merged into the stored ones.
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(itemResponse), itemGuardado, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            itemGuardado.Id = id;
            // This link is what the lookup, Find and delete steps in ProcessItemsResponse match
            // on.
            itemGuardado.IdNubbix = itemResponse.Id;

            await Task.CompletedTask;
        }
    }
}
