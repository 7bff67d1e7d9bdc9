using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rendara.XamarinAdapter;
using Rendara.XamarinServiciosWebBase;
using Rendara.XamarinServiciosWebExtensionBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModelsBase;

namespace Rendara.Sincronizador
{
    /// <summary>
    /// Sincronizador de elementos en la que primero ser envian y posteriormente se actualizan de nuevo.
    /// Abstracto donde S es el tipo de los elementos a enviar, que hereda de XamarinSqliteBase.Model.BaseItemNubbix
    /// </summary>
    public abstract class SincronizadorEnviosBase<S> where S : BaseItemNubbix, new()
    {
        #region Private Fields

        /// <summary>
        /// Web service client for consuming the API.
        /// </summary>
        protected readonly IBaseWebService WebService;

        /// <summary>
        /// Service for writing to debug or writing to file.
        /// </summary>
        protected Rendara.XamarinLogBase.ILogManager LogService;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// The URI for sending HTTP requests.
        /// </summary>
        protected abstract string SendItemGetterUri();

        /// <summary>
        /// Service for accessing the SQLite database.
        /// </summary>
        protected Rendara.XamarinSqliteBase.ISqliteService SqliteService { get; private set; }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Constructor for the SincronizadorEnviosBase class.
        /// </summary>
        public SincronizadorEnviosBase()
        {
            // The services are resolved once, at construction, so they must be registered with the
            // Locator before any subclass is instantiated.
            SqliteService = Locator.Instance.Resolve<ISqliteService>();
            WebService = Locator.Instance.Resolve<IBaseWebService>();
            LogService = Locator.Instance.Resolve<Rendara.XamarinLogBase.ILogManager>();
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Asynchronously synchronizes items from the local SQLite database to Nubbix.
        /// </summary>
        /// <param name="cargaInicial">Indicates whether this is the initial data loading process.</param>
        /// <returns>A task representing the asynchronous synchronization process.</returns>
        public virtual async Task SincronizaItemsAsync(bool cargaInicial = false)
        {
            // Get data from the local SQLite database that needs to be synchronized
            var itemsBBDD = await GetItemsFromBBDD();

            // Process the data to send/update to the server
            await ProcesItems(itemsBBDD);
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Asynchronously processes the collection of items from the SQLite database.
        /// </summary>
        /// <param name="itemsBBDD">The list of items from the SQLite database.</param>
        /// <returns>A task representing the asynchronous item processing operation.</returns>
        protected virtual async Task ProcesItems(List<S> itemsBBDD)
        {
            // If there are items in the database
            if (itemsBBDD != null && itemsBBDD.Any())
            {
                // Loop through the list of items
                foreach (var item in itemsBBDD)
                {
                    // Each record has its own try, so a conversion, send or save error on one
                    // record is logged and the loop goes on with the next one.
                    try
                    {
                        // The server copy is a fresh instance filled by the adapter, so the
                        // conversion never alters the local record, which is saved afterwards with
                        // only its new IdNubbix set.
                        var itemBBDD = new S();
                        // Process item from the Entidad to Nubbix format
                        await FillEntidadToNubbix(item, itemBBDD);

                        // Send the item to Nubbix
                        var idNubbix = await SendItemToNubbix(itemBBDD);
                        // If the item has been successfully sent to Nubbix
                        if (idNubbix.GetValueOrDefault() != 0)
                        {
                            // We set the Nubbix ID
                            item.IdNubbix = idNubbix;
                            // Update the Nubbix ID in the local database
                            await SaveItemBBDD(item);
                        }
                        else
                        {
                            // A null or 0 ID from the service counts as a failure; the record
                            // keeps no ID and stays pending.
                            LogService.WriteLog(Rendara.XamarinLogBase.LevelLog.ERROR, typeof(SincronizadorEnviosBase<S>).ToString(), "ProcesItems", $"S - Item.Id -> {item.Id} No se ha procesado. Viene a null desde el servicio.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed save after a successful send is also caught here, so the server
                        // may hold the record while the local copy still has no ID and is sent
                        // again next time.
                        LogService.WriteLogErr(typeof(SincronizadorEnviosBase<S>).ToString(), "ProcesItems", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Asynchronously saves item data to the SQLite database.
        /// </summary>
        /// <param name="item">The item to be saved to the database.</param>
        /// <returns>A task representing the asynchronous save operation.</returns>
        protected virtual async Task SaveItemBBDD(S item)
        {
            // The false flag is passed through to SaveItemWithChildrenAsync unchanged; an override
            // that saves differently must still persist IdNubbix, or the record is fetched and
            // sent again.
            await SqliteService.SaveItemWithChildrenAsync<S>(item, false);
        }

        /// <summary>
        /// Asynchronously gets items from the SQLite database.
        /// </summary>
        /// <returns>A Task that represents the asynchronous operation, containing a list of items of type S.</returns>
        protected virtual async Task<List<S>> GetItemsFromBBDD()
        {
            // Stays null when the query throws, so a database error is logged here and ProcesItems
            // then sends nothing, the same as an empty result.
            List<S> listBBDD = null;
            try
            {
                // Get items from the local database
                listBBDD = await SqliteService.GetItemsWithChildrenAsync<S>(w => w.IdNubbix == null || w.IdNubbix == 0, false);
            }
            catch (Exception ex)
            {
                LogService.WriteLogErr(typeof(SincronizadorEnviosBase<S>).ToString(), "GetItemsFromBBDD", ex);
            }
            return listBBDD;
        }

        /// <summary>
        /// Asynchronously processes the transformation of an entity to a Nubbix format.
        /// </summary>
        /// <param name="source">The source entity of type S.</param>
        /// <param name="target">The target entity of type S.</param>
        /// <returns>A task representing the asynchronous transformation operation.</returns>
        protected virtual async Task FillEntidadToNubbix(S source, S target)
        {
            // Fill entity data to Nubbix format
            var oAdapter = new AdapterGenericoV3<S>();
            await oAdapter.FillEntidadToNubbix(source, target);
        }

        /// <summary>
        /// Asynchronously processes the transformation of an entity to a local database format.
        /// </summary>
        /// <param name="source">The source entity of type S.</param>
        /// <param name="target">The target entity of type S.</param>
        /// <returns>A task representing the asynchronous transformation operation.</returns>
        protected virtual async Task FillEntidadToBBDD(S source, S target)
        {
            // Fill entity data to local database format
            var oAdapter = new AdapterGenericoV3<S>();
            // Not called by the send flow shown here; it is available to subclasses that convert
            // server data back to the local format.
            await oAdapter.FillEntidadToBBDD(source, target);
        }

        /// <summary>
        /// Asynchronously sends an item to the Nubbix API for processing.
        /// </summary>
        /// <param name="item">The item of type S to be sent to the Nubbix API.</param>
        /// <returns>A task that represents the asynchronous operation, containing the unique identifier of the item in Nubbix.</returns>
        protected virtual async Task<int?> SendItemToNubbix(S item)
        {
            object customItemNubbix = item;
            // The item is passed as object so PostItemObjectAsync posts it with the object type
            // argument; the result is cast to int?, so a response that is not an int or null
            // throws InvalidCastException, caught per record in ProcesItems.
            return (int?)await WebService.PostItemObjectAsync<object>(customItemNubbix, GetTypeService(), SendItemGetterUri(), false);
        }

        protected virtual TypeService GetTypeService()
        {
            // The URI alone picks the service type: any URI containing "V3" in any letter case
            // (e.g. ".../api/v3/items") goes as PEPNET, every other URI as SIBW. SendItemGetterUri
            // must return non-null, or ToUpper throws.
            if (SendItemGetterUri().ToUpper().Contains("V3"))
                return TypeService.PEPNET;
            else
                return TypeService.SIBW;
        }

        #endregion Protected Methods
    }
}
