/*
 * Lists the purchase notes (CompraMaestro) stored in local SQLite, creates new ones and uploads
 * them to the web service. Adding a note first loads the user options. When the option to build
 * notes from orders is on and the connection check passes, it opens the order picker and
 * subscribes to its message; the chosen order becomes a new note holding only the units not yet
 * delivered, and the note editor opens with it. Otherwise the base add runs. The upload command
 * sends each listed note with its lines and optional image, deletes the accepted ones locally and
 * reloads the list.
 */
using Almacen.Adapter;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Models.Lista;
using Almacen.Resources;
using Almacen.Services.WebService;
using Almacen.ViewModels.Albaranes.Popup;
using Rendara.AzureStorage;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using Rendara.XamarinViewModelsExtendido;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Almacen.ViewModels.Documentos.NotaCompra
{
    public class NotaCompraListaViewModel : ViewModelLightListSqlite<CompraMaestro, NotaCompraViewModel>
    {
        /// <summary>
        /// Both services are resolved from the locator in the constructor.
        /// </summary>
        readonly IWebService _webService;
        readonly ISqliteService _sqliteService;

        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        protected override string CargandoMessage => AppResource.Cargando;

        /// <summary>
        /// First row of the local OpcionesUsuario table, set by LoadOpcionesUsuarioAsync; null
        /// until that has run or when the table is empty.
        /// </summary>
        protected OpcionesUsuario OpcionesUsuario { get; set; }

        protected override bool LoadItemsWithChildren => true;

        public IAsyncCommand UploadNotasCompra { get; set; }


        /// <summary>
        /// The base commands are created first, then the upload command is added on top of them.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();
            UploadNotasCompra = new AsyncCommand(UploadNotasCompraExecute);
        }

        public NotaCompraListaViewModel() : base()
        {
            _webService = Locator.Instance.Resolve<IWebService>();
            _sqliteService = Locator.Instance.Resolve<ISqliteService>();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it; every exception is caught and logged
        /// here, and the user sees nothing.
        /// </summary>
        protected override async void AddItem(object obj)
        {
            try
            {
                // Options are loaded only once, unless the document state is still missing, in
                // which case they are read again.
                if (OpcionesUsuario is null || OpcionesUsuario.EstadoDocumento is null)
                {
                    await LoadOpcionesUsuarioAsync();
                }

                // Finds the local Persona linked to the ERP person of the logged-in token; its
                // local Id becomes the person on the note built from an order.
                List<Persona> personas = await _sqliteService.GetItemsAsync<Persona>(w => w.IdNubbix == GlobalValues.Tokenusuario.Erp.PersonaAsociada);
                int idPersona = personas.FirstOrDefault().Id;

                // A default document state is required; without it no note can be added and an
                // alert is shown.
                if (OpcionesUsuario is not null && OpcionesUsuario.IdEstadoDocumento.HasValue)
                {
                    bool ok = false;

                    // The connection is checked only when notes are built from orders; otherwise
                    // ok stays false and the plain add below runs.
                    if (OpcionesUsuario?.CrearAlbaranSobrePedido ?? false)
                    {
                        ok = await _webService.ComprobarConexion();
                    }

                    if (ok)
                    {
                        string mensaje = CrearMensaje();

                        // The message name built here goes to the order picker, and CapturarPedido
                        // subscribes for its reply just after.
                        await _navigationService.NavigateToAsync<PedidoViewModel>(null, null, mensaje);

                        CapturarPedido(idPersona);

                        SelectedItem = null;
                    }
                    else
                    {
                        // Fallback for offline use, or when building notes from orders is off.
                        base.AddLineaExecute();
                    }
                }
                else
                {
                    await _dialogService.ShowAlertAsync(AppResource.ErrorPedidoEstadoDocumento, AppResource.Error, AppResource.Aceptar);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraListaViewModel).ToString(), "AddItem", ex);
            }
        }

        /// <summary>
        /// Runs only when online and the list is not empty. Each note is sent on its own, so one
        /// failure does not stop the others. Only notes the service accepts are deleted locally.
        /// </summary>
        protected async Task UploadNotasCompraExecute()
        {
            try
            {
                if (await _webService.ComprobarConexion())
                {
                    if (Items.Count == 0)
                    {
                        _dialogService.ShowError(AppResource.NoExistenAlabaranesERR);
                        return;
                    }

                    if (await _dialogService.ConfirmationAction(AppResource.SubirAlbaranWarn, AppResource.SubirAlbaran))
                    {
                        // The finally block calls FinishOcupado on every path, including the early
                        // returns above.
                        InitOcupado();

                        // Options are read again so that notes without a state get the current
                        // default state.
                        await LoadOpcionesUsuarioAsync();

                        AdapterCompraMaestro adapter = new AdapterCompraMaestro();

                        var completados = new List<int>();

                        // Captured before the loop so the final check can compare it with the
                        // count of accepted notes.
                        int numeroDocumentos = Items.Count;

                        foreach (var albaran in Items)
                        {
                            // A state of 0 means none was set; it is replaced by the default
                            // state, or stays 0 when the options lack one.
                            if (albaran.IdEstado == 0)
                                albaran.IdEstado = OpcionesUsuario?.IdEstadoDocumento ?? 0;

                            // A new entity is filled for sending, and the lines are read from
                            // SQLite because the list item's own lines are not used here.
                            CompraMaestro compra = new CompraMaestro();

                            compra.ComprasDetalle = await CargarDetalleAlbaran(albaran);

                            await adapter.FillEntidadToNubbix(albaran, compra);

                            if (!string.IsNullOrWhiteSpace(albaran.Imagen))
                            {
                                // The stored path uses the same container, device number and
                                // document number as the upload call below. For example, device 7
                                // and document 125 give AppNubbixStock/7/125.png.
                                compra.Imagen = $"AppNubbixStock/{GlobalValues.NUMERODISPOSITIVOFRONTAL}/{albaran.NumeroDocumento}.png";
                                await new StoreFileService().UploadImageToAzure("AppNubbixStock",
                                    GlobalValues.Suscripcion, GlobalValues.NUMERODISPOSITIVOFRONTAL,
                                    albaran.NumeroDocumento, albaran.Imagen);
                            }

                            // A null result counts as a failure. A non-null result counts as
                            // accepted, even when it holds messages.
                            var resultado = await _webService.SubirAlbaranes(compra);

                            if (resultado != null)
                            {
                                completados.Add(albaran.Id);

                                if (resultado.Count > 0)
                                {
                                    // Messages are joined one per line; for example ["A","B"]
                                    // becomes "A\nB\n" and is shown as an error.
                                    var errores = "";
                                    foreach (var item in resultado)
                                    {
                                        errores += item + "\n";
                                    }

                                    _dialogService.ShowError(errores);
                                }
                            }
                        }

                        // Only accepted notes are removed before reloading, so the notes that
                        // failed stay in the list for another try.
                        await RemoveAlbaraesLocal(completados);
                        await LoadItems();

                        // Both outcomes are shown through ShowError; the text differs only by
                        // resource.
                        if (numeroDocumentos != completados.Count)
                            _dialogService.ShowError(AppResource.NoHanSubidoTodosLosAlbaranesERR);
                        else
                           _dialogService.ShowError(AppResource.HanSubidoTodosLosAlbaranesERR);
                    }
                }
                else
                {
                    await _dialogService.ShowAlertAsync(AppResource.OfflineUploadItemsMsg, AppResource.OfflineLoginTitle, AppResource.Aceptar);
                }

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraListaViewModel).ToString(), "UploadNotasCompraExecute", ex);
                _dialogService.ShowError(AppResource.AlbaranSubidoERR);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Returns null when the note is null or when loading fails, which is logged. Otherwise it
        /// returns the note's lines with children, each moved to the note's warehouse.
        /// </summary>
        private async Task<ObservableCollection<CompraDetalle>> CargarDetalleAlbaran(CompraMaestro compraMaestro)
        {
            ObservableCollection<CompraDetalle> ComprasDetalles = null;

            try
            {
                if (compraMaestro is not null)
                {
                    var lineas = await _sqliteService.GetItemsWithChildrenAsync<CompraDetalle>(w => w.IdCompraMaestro == compraMaestro.Id);
                    ComprasDetalles = new ObservableCollection<CompraDetalle>(lineas);

                    foreach (var linea in ComprasDetalles)
                    {
                        linea.IdAlmacen = compraMaestro.IdAlmacen;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraListaViewModel).ToString(), "CargarDetalleAlbaran", ex);
            }

            return ComprasDetalles;
        }

        /// <summary>
        /// Deletes the uploaded masters by Id, then their lines by IdCompraMaestro, then any orphan
        /// lines. Each step is awaited in turn, and an exception stops the rest and is only logged.
        /// </summary>
        private async Task RemoveAlbaraesLocal(List<int> albaranesSubidos)
        {
            try
            {
                var expressionCompras = (Expression<Func<CompraMaestro, bool>>)(w => albaranesSubidos.Contains(w.Id));
                await _sqliteService.DeleteItemsAsync(expressionCompras, true);

                await SqliteService.DeleteItemsAsync<CompraDetalle>(w => albaranesSubidos.Contains(w.IdCompraMaestro), true);

                await DeleteNotasCompraNull();

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraListaViewModel).ToString(), "RemoveAlbaraesLocal", ex);
            }
        }

        /// <summary>
        /// Case-insensitive and trimmed on both sides. The account name matches on a substring,
        /// while the document number must match exactly. For example, " abc " matches the name
        /// "Proveedor ABC", and "125" matches document 125 but not 1250.
        /// </summary>
        protected override List<CompraMaestro> SearchItems(List<CompraMaestro> itemsToSearch)
        {
            return itemsToSearch.FindAll(a => (a.Cuenta.Nombre.ToString().ToUpper().Trim().Contains(SearchText.ToUpper().Trim()) || (a.NumeroDocumento.ToString().ToUpper().Trim() == SearchText.ToUpper().Trim())));
        }

        private void CapturarPedido(int idPersona)
        {
            // Unsubscribing first keeps repeated adds from stacking several handlers on the same
            // message.
            MessagingCenter.Unsubscribe<PedidoViewModel, PedidoCompraLista>(this, MessageNames.MENSAJE_NUMERO_PEDIDO);

            MessagingCenter.Subscribe<PedidoViewModel, PedidoCompraLista>(this, MessageNames.MENSAJE_NUMERO_PEDIDO, async (sender, pedidoCompra) =>
            {
                try
                {
                    InitOcupado();
                    // A null order from the picker leads to a null note, and the editor then opens
                    // empty.
                    CompraMaestro compraMaestro = pedidoCompra is not null ? await CrearCompraDesdePedido(pedidoCompra, idPersona) : null;

                    bool ok = true;

                    // No lines left means every line is fully delivered or was skipped, so the
                    // user confirms before opening the note.
                    if (compraMaestro is not null && !compraMaestro.ComprasDetalle.Any())
                        ok = await _dialogService.ConfirmationAction(AppResource.PedidoEntregado, AppResource.PedidoWarn);

                    if (ok)
                        await NavigateToPedido(compraMaestro);
                }
                catch (Exception ex)
                {
                    GlobalValues.LOG.WriteLogErr(typeof(NotaCompraListaViewModel).ToString(), "CapturarPedido", ex);
                }
                finally
                {
                    FinishOcupado();
                }
            });
        }

        /// <summary>
        /// Unsubscribes so the order reply is handled once. It opens the editor with the note and
        /// false, or with null when there is no note. It then removes the previous page from the
        /// back stack and listens for the editor's own message.
        /// </summary>
        private async Task NavigateToPedido(CompraMaestro compraMaestro)
        {
            MessagingCenter.Unsubscribe<PedidoViewModel, PedidoCompraLista>(this, MessageNames.MENSAJE_NUMERO_PEDIDO);

            string mensajeNotaCompraViewModel = CrearMensaje();
            await _navigationService.NavigateToAsync<NotaCompraViewModel>(compraMaestro, compraMaestro is not null ? false : null, mensajeNotaCompraViewModel);
            await _navigationService.RemoveLastFromBackStackAsync();

            SelectedItem = null;
            CapturarMensaje(mensajeNotaCompraViewModel);
        }

        /// <summary>
        /// Builds an unsaved note from a purchase order. The header copies the order's supplier,
        /// series, number, taxes and notes. Lines get only the pending units.
        /// </summary>
        private async Task<CompraMaestro> CrearCompraDesdePedido(PedidoCompraLista pedidoCompra, int idPersona)
        {
            CompraMaestro compraMaestro = new CompraMaestro()
            {
                Fecha = DateTime.Now,
                IdPersona = idPersona,
                IdProveedor = pedidoCompra.IdCuenta,
                IdSerie = pedidoCompra.IdSerie,
                CompraSerie = pedidoCompra.IdSerie > 0 ? await _sqliteService.GetItemWithChildrenAsync<Models.Serie>(pedidoCompra.IdSerie) : null,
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
                    // Units are converted when a factor exists. For example, 10 units with factor
                    // 2.5 give 25; with 5 already delivered, the line gets 20. When the pending
                    // amount is 0 or less, the line is skipped.
                    decimal unidades = linea.FactorConversion.HasValue ? linea.Unidades * linea.FactorConversion.GetValueOrDefault() : linea.Unidades;

                    if (unidades - linea.UnidadesEntregadas > 0)
                    {
                        try
                        {
                            // Products with id 0, or not found in local storage, get an error and
                            // the line is left out, but the note is still built.
                            if (linea.IdProducto != 0)
                            {
                                // Loaded with children so that the unit of measure and the name
                                // are available below.
                                Articulo articulo = await _sqliteService.GetItemWithChildrenAsync<Articulo>(linea.IdProducto, true);

                                if (articulo is null)
                                {
                                    _dialogService.ShowError(AppResource.NoExistenTodosLosProductosEnLocal);
                                    // Skips only this line; the remaining lines are still
                                    // processed.
                                    continue;
                                }

                                TipoImpuesto tipoImpuesto = await _sqliteService.GetItemWithChildrenAsync<TipoImpuesto>(linea.IdTipoImpuesto);
                                ProductoServicio2N productoServicio2N = null;

                                if (linea.IdProductoServicio2N.HasValue)
                                    productoServicio2N = await _sqliteService.GetItemWithChildrenAsync<ProductoServicio2N>(linea.IdProductoServicio2N.Value);

                                // The line's unit is used when present, then the article's unit,
                                // then 0.
                                CompraDetalle compraDetalle = new()
                                {
                                    Unidades = unidades - linea.UnidadesEntregadas,
                                    IdProductoServicio = linea.IdProducto,
                                    IdPersona = idPersona,
                                    DescuentoUnidad = linea.DtoPorUnidad,
                                    DescuentoPorcentaje = linea.PorcDtoLinea,
                                    IdTipoImpuesto = linea.IdTipoImpuesto,
                                    TipoImpuesto = tipoImpuesto,
                                    PrecioUnidad = linea.PrecioUnidad,
                                    IdUnidadMedida = linea.IdUnidadMedida ?? articulo.IdUnidadMedida.GetValueOrDefault(),
                                    ProductoServicio = articulo,
                                    UnidadMedida = articulo.UnidadesMedida,
                                    Detalle = articulo?.Nombre ?? linea.Producto,
                                    IdProductoServicio2N = linea.IdProductoServicio2N,
                                    ProductoServicio2N = productoServicio2N,
                                    IdUnidadMedidaConversion = linea.IdUnidadMedidaConversion,
                                    Formula = linea.Formula,
                                    FormulaInversa = linea.FormulaInversa,
                                    FactorConversion = linea.FactorConversion,
                                    IdAlmacen = linea.IdAlmacen,
                                    Almacen = await SqliteService.GetItemWithChildrenAsync<Almacen.Models.Almacen>(linea.IdAlmacen),
                                };


                                // Conversion variables are copied as name and value pairs, with
                                // each value stored as a string.
                                if (linea.VariablesConversion != null && linea.VariablesConversion.Any())
                                {
                                    compraDetalle.CompraDetallesVariableValorConversiones = new ObservableCollection<CompraDetalleVariableValorConversion>();

                                    foreach (var variable in linea.VariablesConversion)
                                    {
                                        var variableValorConversionEntity = new VariableValorConversion()
                                        {
                                            Nombre = variable.Nombre,
                                            Valor = variable.Valor.ToString(),
                                        };

                                        compraDetalle.CompraDetallesVariableValorConversiones.Add(new CompraDetalleVariableValorConversion()
                                        {
                                            VariableValorConversion = variableValorConversionEntity
                                        });
                                    }
                                }

                                compraMaestro.ComprasDetalle.Add(compraDetalle);
                            }
                            else
                                _dialogService.ShowError(AppResource.NoExistenTodosLosProductosEnLocal);

                        }
                        catch (Exception ex)
                        {
                            // A failure on one line is logged and that line is left out; the other
                            // lines still go on the note.
                            GlobalValues.LOG.WriteLogErr(typeof(NotaCompraListaViewModel).ToString(), "CrearCompraDesdePedido", ex);
                        }
                    }
                }
            }

            return compraMaestro;
        }

        /// <summary>
        /// A failure is logged and leaves the previous OpcionesUsuario unchanged.
        /// </summary>
        private async Task LoadOpcionesUsuarioAsync()
        {
            try
            {
                List<OpcionesUsuario> opciones = await _sqliteService.GetItemsAsync<OpcionesUsuario>();
                OpcionesUsuario = opciones.FirstOrDefault();
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraListaViewModel).ToString(), "LoadOpcionesUsuarioAsync", ex);
            }
        }

        /// <summary>
        /// Removes saved detail rows (Id &gt; 0) whose IdCompraMaestro is 0, which means they
        /// belong to no note.
        /// </summary>
        private async Task DeleteNotasCompraNull()
        {
            try
            {
                var allCompraDetalle = await SqliteService.GetItemsAsync<CompraDetalle>();

                var compraDetalleNull = allCompraDetalle?.Where(o => o.Id > 0 && o.IdCompraMaestro == 0);

                // Deletion runs only when at least one such row exists.
                if (compraDetalleNull != null && compraDetalleNull.Count() > 0)
                {
                    await SqliteService.DeleteItemsAsync(compraDetalleNull);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraListaViewModel).ToString(), "DeleteNotasCompraNull", ex);
            }
        }
    }
}
