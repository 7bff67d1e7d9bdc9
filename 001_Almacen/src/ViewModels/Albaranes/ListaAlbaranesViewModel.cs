/*
 * Keeps a list of delivery notes stored in the local SQLite database, lets the user open one,
 * create a new one (blank or built from a purchase order) and upload all of them to the web
 * service. LoadItems reads every CompraMaestro row and turns it into a CompraMaestroLista row with
 * warehouse and supplier names filled in. Creating and editing happen on AlbaranDetalleViewModel,
 * and a MessagingCenter subscription is set up just before each navigation so the list reloads
 * when that page sends its message back. Uploading loads each note's lines, converts the note with
 * AdapterCompraMaestro, sends any photo to Azure storage and posts the note. Uploaded notes are
 * then deleted locally and the list is rebuilt, while InitOcupado/FinishOcupado pairs mark the
 * busy state around each long operation.
 */
using Almacen.Adapter;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Models.Lista;
using Almacen.Services.WebService;
using Almacen.ViewModels.Albaranes.Popup;
using Rendara.AzureStorage;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Almacen.ViewModels.Albaranes
{
    public class ListaAlbaranesViewModel : ViewModelLightList<CompraMaestroLista, AlbaranDetalleViewModel>
    {
        ISqliteService _sqliteService;
        IWebService _webService;

        protected override string CargandoMessage { get { return Resources.AppResource.RecuperandoAlbaranes; } }

        /// <summary>
        /// Backing field for the row the list has selected.
        /// </summary>
        CompraMaestro _selectedItem;
        public CompraMaestro SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            // A non-null value opens the note at once. ClickOnListaAlbaranesItem sets the property
            // back to null after navigating, so the same row can be tapped again. That second set
            // does not recurse because of the null check.
            set
            {
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
                if (_selectedItem != null)
                    ClickOnListaAlbaranesItem(SelectedItem);
            }
        }

        public ListaAlbaranesViewModel(ISqliteService sqliteService)
        {
            _sqliteService = sqliteService;
            // The web service comes from the shared locator, while the SQLite service is passed in
            // by the caller.
            _webService = Rendara.XamarinViewModelsBase.Locator.Instance.Resolve<IWebService>();
        }

        public ICommand AddLinea { get; set; }
        public IAsyncCommand UploadAlbaranes { get; set; }

        protected override void CreateCommands()
        {
            base.CreateCommands();
            AddLinea = new Command(AddLineaExecute);
            UploadAlbaranes = new AsyncCommand(UploadAlbaranesExecute);
        }

        /// <summary>
        /// Declared async void because it runs as a Command handler. Every exception is caught and
        /// logged here, and the busy state is always cleared in finally.
        /// </summary>
        protected async void AddLineaExecute()
        {
            try
            {
                InitOcupado();

                CompraMaestro compraMaestro = null;

                // Finds the local Persona that matches the logged-in user's associated person. If
                // no row matches, FirstOrDefault yields null, reading Id throws, and the catch
                // ends the command without navigating.
                var persona = await _sqliteService.GetItemsAsync<Almacen.Models.Persona>(w => w.IdQuatera == GlobalValues.Tokenusuario.Erp.PersonaAsociada);
                int idPersona = persona.FirstOrDefault().Id;

                // The order-based flow is used only when the user options allow it and a
                // connection check succeeds. If the options are null (empty table or read
                // failure), a blank note is created instead. The order-message subscription is
                // registered before navigating so the reply from PedidoViewModel is not missed.
                if ((await GetOpcionesUsuarioAsync())?.CrearAlbaranSobrePedido == true && await _webService.ComprobarConexion())
                {
                    CapturarPedido(idPersona);
                    await _navigationService.NavigateToAsync<PedidoViewModel>(true, false);
                }
                else
                {
                    compraMaestro = CrearCompraPorDefecto(idPersona);
                    CapturarAlbaranRetorno(MessageNames.COMPRA_MAESTRO_EDITED);
                    await _navigationService.NavigateToAsync<AlbaranDetalleViewModel>(compraMaestro);
                }
            }
            catch (Exception ex1)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "AddLineaExecute", ex1);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// A blank note carries only the current date and time and the person id. All other fields
        /// are left at their defaults for the detail page to fill.
        /// </summary>
        CompraMaestro CrearCompraPorDefecto(int idPersona)
        {
            return new CompraMaestro() { Fecha = DateTime.Now, IdPersona = idPersona };
        }

        /// <summary>
        /// Copies the order header into a new note and adds one line for each order line that still
        /// has units pending. For example, Unidades 10 with UnidadesEntregadas 4 gives a line of 6
        /// units, while 10 and 10 is skipped. A line with IdProducto 0 shows an error and is left
        /// out. A failure on one line is logged, and the loop goes on with the next.
        /// </summary>
        async Task<CompraMaestro> CrearCompraDesdePedido(PedidoCompraLista pedidoCompra, int idPersona)
        {
            CompraMaestro compraMaestro = new CompraMaestro()
            {
                Fecha = DateTime.Now,
                IdPersona = idPersona,
                IdProveedor = pedidoCompra.IdCuenta,
                IdSerie = pedidoCompra.IdSerie,
                NumeroPedido = pedidoCompra.Numero,
                ImpuestosIncluidos = pedidoCompra.ImpuestosIncluidos,
                Notas = pedidoCompra.Notas,
                IdPedidoCompra = pedidoCompra.Id,
                ComprasDetalle = new ObservableCollection<CompraDetalle>()
            };

            if (pedidoCompra.Detalles != null && pedidoCompra.Detalles.Any())
            {
                foreach (var linea in pedidoCompra.Detalles)
                {
                    if (linea.Unidades - linea.UnidadesEntregadas > 0)
                    {
                        try
                        {
                            if (linea.IdProducto != 0)
                            {
                                var producto = await _sqliteService.GetItemWithChildrenAsync<Articulo>(linea.IdProducto, false);

                                CompraDetalle compraDetalle = new CompraDetalle()
                                {
                                    Unidades = linea.Unidades - linea.UnidadesEntregadas,
                                    IdProductoServicio = linea.IdProducto,
                                    IdPersona = idPersona,
                                    DescuentoUnidad = linea.DtoPorUnidad,
                                    DescuentoPorcentaje = linea.PorcDtoLinea,
                                    IdTipoImpuesto = linea.IdTipoImpuesto,
                                    PrecioUnidad = linea.PrecioUnidad,
                                    ProductoServicio = producto,
                                    Detalle = producto?.Descripcion ?? linea.Producto,
                                };

                                compraMaestro.ComprasDetalle.Add(compraDetalle);
                            }
                            else
                            {
                                _dialogService.ShowError(Resources.AppResource.NoExistenTodosLosProductosEnLocal);
                            }
                        }
                        catch (Exception ex1)
                        {
                            GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "CrearCompraDesdePedido", ex1);
                        }
                    }
                }
            }

            return compraMaestro;
        }

        /// <summary>
        /// Returns null when compraMaestro is null or the query fails. Otherwise it returns the
        /// stored lines of that note, each given the note's IdAlmacen.
        /// </summary>
        async Task<ObservableCollection<CompraDetalle>> CargarDetalleAlbaran(CompraMaestro compraMaestro)
        {
            ObservableCollection<CompraDetalle> ComprasDetalles = null;
            try
            {
                if (compraMaestro != null)
                {
                    var albaranDetalle = await _sqliteService.GetItemsWithChildrenAsync<CompraDetalle>(w => w.IdCompraMaestro == compraMaestro.Id, false);
                    ComprasDetalles = new ObservableCollection<CompraDetalle>(albaranDetalle);
                    foreach (var ca in ComprasDetalles)
                        ca.IdAlmacen = compraMaestro.IdAlmacen;
                }
            }
            catch (Exception ex2)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "CargarDetalleAlbaran", ex2);
            }
            return ComprasDetalles;
        }

        /// <summary>
        /// Uploads every note currently in Items. A note is counted as uploaded only when the
        /// server returns a non-null response. Notes that fail stay in the database for a later
        /// attempt.
        /// </summary>
        protected async Task UploadAlbaranesExecute()
        {
            if (await _webService.ComprobarConexion())
            {
                // An empty list shows an error and stops before asking for confirmation.
                if (Items.Count == 0)
                {
                    _dialogService.ShowError(Resources.AppResource.NoExistenAlabaranesERR);
                    return;
                }
                else
                {
                    var result = await _dialogService.ConfirmationAction(Resources.AppResource.SubirAlbaranWarn, Resources.AppResource.SubirAlbaran);
                    if (!result)
                        return;
                }

                try
                {
                    InitOcupado();

                    var _maestro = await GetOpcionesUsuarioAsync();

                    AdapterCompraMaestro adapter = new AdapterCompraMaestro();
                    List<int> albaranesSubidos = new List<int>();

                    // The count is taken before the loop so it can be compared with the number of
                    // uploaded ids at the end.
                    var iItems = Items.Count;
                    foreach (var cml in Items)
                    {
                        //Fix si no puso estado en la pantalla
                        if (cml.IdEstado == 0)
                            cml.IdEstado = _maestro?.IdEstadoDocumento ?? 0;

                        // A fresh entity is built as the payload for the server. The adapter fills
                        // it from the local note after the note's lines have been loaded into
                        // cml.ComprasDetalle.
                        var compraMaestro = new CompraMaestro();

                        cml.ComprasDetalle = await CargarDetalleAlbaran(cml);

                        await adapter.FillEntidadToQuatera(cml, compraMaestro);

                        //Subir foto del albarán
                        var imageOriginal = cml.Imagen;
                        // The stored image path is built from the device number and the document
                        // number. If the Azure upload fails, continue skips this note entirely, so
                        // it is neither posted nor deleted.
                        if (!string.IsNullOrWhiteSpace(cml.Imagen))
                        {
                            compraMaestro.Imagen = $"AppQuateraStock/{GlobalValues.NUMERODISPOSITIVOFRONTAL}/{cml.NumeroDocumento}.png";

                            IStoreFileService _storeService = new StoreFileService();
                            var resultUpload = await _storeService.UploadImageToAzure("AppQuateraStock", GlobalValues.Suscripcion, GlobalValues.NUMERODISPOSITIVOFRONTAL, cml.NumeroDocumento, imageOriginal);
                            if (!resultUpload)
                                continue;
                        }

                        var response = await _webService.SubirAlbaranes(compraMaestro);
                        // A null response means the note was not accepted. A non-null response
                        // counts as success even when it holds messages, which are shown joined
                        // one per line.
                        if (response != null)
                        {
                            albaranesSubidos.Add(cml.Id);

                            if (response.Count > 0)
                            {
                                string errores = "";
                                foreach (var item in response)
                                    errores += item + "\n";
                                _dialogService.ShowError(errores);
                            }
                        }
                    }

                    // Only the ids collected above are deleted, then Items is rebuilt from the
                    // database so the remaining notes show again.
                    await RemoveAlbaraesLocal(albaranesSubidos);
                    await LoadItems();

                    // For example, 3 notes with 2 uploaded shows the "not all uploaded" message.
                    // Both outcomes are reported through ShowError.
                    if (iItems != albaranesSubidos.Count)
                        _dialogService.ShowError(Resources.AppResource.NoHanSubidoTodosLosAlbaranesERR);
                    else
                        _dialogService.ShowError(Resources.AppResource.HanSubidoTodosLosAlbaranesERR);
                }
                catch (Exception ex1)
                {
                    GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "UploadAlbaranesExecute", ex1);
                    _dialogService.ShowError(Resources.AppResource.AlbaranSubidoERR);
                }
                finally
                {
                    FinishOcupado();
                }
            }
            else
                await _dialogService.ShowAlertAsync(Resources.AppResource.OfflineUploadItemsMsg, Resources.AppResource.OfflineLoginTitle, Resources.AppResource.Aceptar);
        }

        /// <summary>
        /// Declared async void because it is called from the SelectedItem setter. The reload
        /// subscription is set before navigating so edits made on the detail page refresh this
        /// list.
        /// </summary>
        public async void ClickOnListaAlbaranesItem(CompraMaestro item)
        {
            try
            {
                InitOcupado();

                if (item != null && item is CompraMaestro)
                {
                    CapturarAlbaranRetorno(MessageNames.COMPRA_MAESTRO_EDITED);
                    await _navigationService.NavigateToAsync<AlbaranDetalleViewModel>((CompraMaestro)item);

                    SelectedItem = null;
                }
            }
            catch (Exception ex1)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "ClickOnListaAlbaranesItem", ex1);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Deletes every CompraMaestro whose Id is in the list, so an empty list deletes nothing. A
        /// failure is only logged, and the notes reappear on the next load.
        /// </summary>
        async Task RemoveAlbaraesLocal(List<int> albaranesSubidos)
        {
            try
            {
                Expression<Func<CompraMaestro, bool>> Predicate = w => albaranesSubidos.Contains(w.Id);
                await _sqliteService.DeleteItemsAsync<CompraMaestro>(Predicate, false);
            }
            catch(Exception ex1)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "RemoveAlbaraesLocal", ex1);
            }
        }

        /// <summary>
        /// Each call replaces Items with a new collection instead of clearing it. A failure on one
        /// row only drops that row, and a failure in the whole query leaves the list empty.
        /// </summary>
        protected override async Task LoadItems()
        {
            try
            {
                Items = new ObservableCollection<CompraMaestroLista>();

                foreach (var i in await _sqliteService.GetItemsWithChildrenAsync<CompraMaestro>(null, true))
                {
                    try
                    {
                        CompraMaestroLista cml = new CompraMaestroLista();
                        // The JSON round trip copies the stored CompraMaestro's serialized fields
                        // into the list row type.
                        cml = JsonConvert.DeserializeObject<CompraMaestroLista>(JsonConvert.SerializeObject(i));

                        try
                        {
                            // Each name lookup is guarded on its own. A missing record leaves that
                            // name null, and a lookup error is logged without losing the row.
                            cml.NombreAlmacen = (await _sqliteService.GetItemWithChildrenAsync<Almacen.Models.Almacen>(i.IdAlmacen, false))?.Descripcion;
                        }
                        catch (Exception ex1)
                        {
                            GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "LoadItems", ex1);
                        }

                        try
                        {
                            cml.NombreProveedor = (await _sqliteService.GetItemWithChildrenAsync<Models.Proveedor>(i.IdProveedor, false))?.NombreFiscal;
                        }
                        catch (Exception ex1)
                        {
                            GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "LoadItems", ex1);
                        }

                        Items.Add(cml);
                    }
                    catch (Exception ex1)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "LoadItems", ex1);
                    }
                }
            }
            catch (Exception ex1)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "LoadItems", ex1);
            }
        }

        protected override List<CompraMaestroLista> SearchItems(List<CompraMaestroLista> itemsToSearch)
        {
            // The match is case-insensitive, because both DisplayValue and SearchText are lowered
            // before the substring test.
            return itemsToSearch.Where(o => o.DisplayValue.ToLower().Contains(this.SearchText.ToLower())).ToList();
        }

        /// <summary>
        /// Unsubscribing first keeps repeated taps from stacking several handlers for the same
        /// message.
        /// </summary>
        void CapturarPedido(int idPersona)
        {

            MessagingCenter.Unsubscribe<PedidoViewModel, PedidoCompraLista>(this, MessageNames.MENSAJE_NUMERO_PEDIDO);
            MessagingCenter.Subscribe<PedidoViewModel, PedidoCompraLista>(this, MessageNames.MENSAJE_NUMERO_PEDIDO, async (sender, pedidoCompra) =>
            {
                CompraMaestro compraMaestro = null;
                // The handler removes itself as soon as it runs, so one order selection produces
                // at most one note.
                MessagingCenter.Unsubscribe<PedidoViewModel, PedidoCompraLista>(this, MessageNames.MENSAJE_NUMERO_PEDIDO);

                // A null order from PedidoViewModel falls back to a blank note.
                if (pedidoCompra != null)
                {
                    try
                    {
                        InitOcupado();
                        compraMaestro = await CrearCompraDesdePedido(pedidoCompra, idPersona);
                    }
                    catch (Exception ex1)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "CapturarPedido", ex1);
                    }
                    finally
                    {
                        FinishOcupado();
                    }

                    // No lines means every order line was already delivered or was skipped. The
                    // user must confirm before the empty note is opened, and declining leaves
                    // navigation unchanged.
                    if (compraMaestro.ComprasDetalle.Count == 0)
                    {
                        var confirm = await _dialogService.ConfirmationAction(Resources.AppResource.PedidoEntregado, Resources.AppResource.PedidoWarn);
                        if (confirm)
                        {
                            CapturarAlbaranRetorno(MessageNames.COMPRA_MAESTRO_EDITED);
                            await _navigationService.NavigateToAsync<AlbaranDetalleViewModel>(compraMaestro, false);
                            // The previous entry is dropped from the back stack after each
                            // navigation in this handler.
                            await _navigationService.RemoveLastFromBackStackAsync();
                        }
                    }
                    else
                    {
                        CapturarAlbaranRetorno(MessageNames.COMPRA_MAESTRO_EDITED);
                        await _navigationService.NavigateToAsync<AlbaranDetalleViewModel>(compraMaestro, false);
                        await _navigationService.RemoveLastFromBackStackAsync();
                    }
                }
                else
                {
                    compraMaestro = CrearCompraPorDefecto(idPersona);
                    CapturarAlbaranRetorno(MessageNames.COMPRA_MAESTRO_EDITED);
                    await _navigationService.NavigateToAsync<AlbaranDetalleViewModel>(compraMaestro);
                    await _navigationService.RemoveLastFromBackStackAsync();
                }
            });
        }

        /// <summary>
        /// Any message with this name from AlbaranDetalleViewModel reloads the list, and the
        /// returned note itself is ignored. Unsubscribing first keeps one handler per message name.
        /// </summary>
        void CapturarAlbaranRetorno(string mensaje)
        {
            MessagingCenter.Unsubscribe<AlbaranDetalleViewModel, CompraMaestro>(this, mensaje);
            MessagingCenter.Subscribe<AlbaranDetalleViewModel, CompraMaestro>(this, mensaje, async (cvm, compraMaestroDevuelto) =>
            {
                await LoadItems();
            });
        }

        /// <summary>
        /// Returns the first stored options row, or null when the table is empty or the read fails.
        /// Callers treat null as "no options set".
        /// </summary>
        async Task<OpcionesUsuario> GetOpcionesUsuarioAsync()
        {
            OpcionesUsuario opcionesUsuario = null;
            try
            {
                var opcionesusuario = await _sqliteService.GetItemsAsync<OpcionesUsuario>(null);
                opcionesUsuario = opcionesusuario.FirstOrDefault();
            }
            catch (Exception ex2)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), "LoadOpcionesUsuarioAsync", ex2);
            }
            return opcionesUsuario;
        }
    }
}
