/*
 * Drives an inventory session screen: barcode capture, the new lines it creates, sending the
 * session and its lines to the server, and closing or wiping the session. A scan arrives through
 * MessagingCenter. A known article opens the item page with a new line, and when that page reports
 * a save the entity is reloaded from local storage. Uploading sends the lines whose server id is
 * zero, replaces the local lines with the server's copy and saves them with a non-zero marker so
 * they stop counting as pending. Closing checks that the session and all its lines have server
 * ids, asks the server to close it, then deletes every local session and line and resets the
 * screen. Most steps wrap their work in InitOcupado/FinishOcupado and log exceptions instead of
 * rethrowing.
 */
using Almacen.Adapter;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.Services.Audio;
using Almacen.Services.WebService;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Producto;
using Almacen.Views.Inventario;
using Almacen.Views.Producto;
using Rendara.XamarinNavigationServiceBase;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
namespace Almacen.ViewModels.Inventario
{
    public partial class InventarioViewModel : ViewModelWebServiceBase<Models.InventarioSesion>
    {

        #region Métodos

        #region 1 Mensaje Capturar Codigo de Barras


        /// <summary>
        /// Registers a handler for the barcode reader's reply. The Unsubscribe first means that
        /// repeated calls replace the handler rather than stack several, each of which would run
        /// once per scan.
        /// </summary>
        private void CapturarMensajeLectorCodigoBarras()
        {
            MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(_messageSubscriber, MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_INVENTARIO_SESION_DETALLE);
            MessagingCenter.Subscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(_messageSubscriber, MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_INVENTARIO_SESION_DETALLE, async (cvm, listaCustomParams) =>
            {
                // The handler removes itself on the first message, so one registration serves a
                // single scan and the next scan needs another call to this method.
                MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(_messageSubscriber, MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_INVENTARIO_SESION_DETALLE);                
                // Parameters are looked up by name. A missing entry or one of the wrong type gives
                // null through ?. and as, so an unknown article falls to the barcode branch.
                Articulo articulo = listaCustomParams.FirstOrDefault(w=> w.ParamName == MessageNames.ARTICULO)?.Params as Articulo;
                // The CodigoBarras property is set before navigating because
                // NewInventarioSesionDetalle and NavigateToInventarioItem read it rather than take
                // it as an argument.
                CodigoBarras = listaCustomParams.FirstOrDefault(w=> w.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string;

                if(articulo != null)
                {
                    // A resolved article takes priority: the barcode is then used only to pick a
                    // variant and is passed on to the item page.
                    await NavigateToInventarioItem(articulo);
                }
                else if(CodigoBarras != string.Empty)
                {
                    // Request for the existence check: the check code plus the scanned barcode.
                    List<CustomParam> listaCustomParamsExistencia = new List<CustomParam>
                    {
                        new CustomParam() {ParamName = Constantes.CODIGO_EXISTENCIA_PRODUCTO, Params = MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO},
                        new CustomParam() {ParamName = MessageNames.CODIGO_BARRAS, Params = CodigoBarras },
                    };

                    // The reply subscription is set up before ComprobarProducto runs, so a reply
                    // sent during the check is not missed.
                    CapturarMensajeProductoExistente();
                    // A code known neither here nor on the server sounds the error.
                    if (await _productoComprobado.ComprobarProducto(listaCustomParamsExistencia) == null) DependencyService.Get<IAudio>().PlayError();
                }
            });
        }
        #endregion 1 Mensaje Capturar Codigo de Barras

        #region 7.- Capturar Lineas inventario item
        /// <summary>
        /// Builds an unsaved line for the article, subscribes to the saved message and then
        /// navigates. The subscription must come before navigation so that a save on the item page
        /// reaches ReloadEntity.
        /// </summary>
        private async Task NavigateToInventarioItem(Articulo articulo)
        {
            try
            {
                InventarioSesionDetalle inventarioSesionDetalle = 
                    await NewInventarioSesionDetalle(articulo);
                CapturarMensajeInventarioItem();
                List<CustomParam> listaCustomParams = new List<CustomParam>
                {
                    new CustomParam() {ParamName = "MENSAJE_INVENTARIOITEM", Params = inventarioSesionDetalle},
                    new CustomParam() {ParamName = "CodigoBarras", Params = CodigoBarras }
                };

                await _navigationService.NavigateToAsync<InventarioItemViewModel>(listaCustomParams);
            }
            catch (Exception ex)
            {
                // On failure the error is only logged and no page opens.
                Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(NavigateToInventarioItem), ex);
            }
        }

        /// <summary>
        /// Writes a single line to local storage. A failure is logged and swallowed, so the caller
        /// cannot tell whether the row was stored.
        /// </summary>
        private async Task SaveInventarioDetalle(InventarioSesionDetalle inventarioSesionDetalle)
        {
            try
            {
                await SqliteService.SaveItemAsync(inventarioSesionDetalle);
            }
            catch (Exception ex)
            {
                Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(SaveInventarioDetalle), ex);
            }
        }

        #endregion 7.- Capturar Lineas inventario item

        #region 8.- Comprobar si hay guardada una nueva linea y asignarla

        /// <summary>
        /// Picks the variant by exact barcode match. Example: an article whose variants have codes
        /// "A" and "B", scanned as "B", links variant B. An empty code, or an article without
        /// variants or without a match, leaves the variant and its id null.
        /// </summary>
        private async Task<InventarioSesionDetalle> NewInventarioSesionDetalle(Articulo articulo)
        {
            //Buscar el ProductoServicio2N que corresponda
            ProductoServicio2N productoServicio2N = null;
            if (!string.IsNullOrEmpty(CodigoBarras))
            {
                if (articulo.Productos2N != null && articulo.Productos2N.Any())
                {
                    productoServicio2N = articulo.Productos2N.FirstOrDefault(x => x.CodigoBarras == CodigoBarras);
                }
            }

            // The line starts at quantity zero and hangs off the local session id. It is not
            // stored here; the item page receives it and reports back once it has been saved.
            InventarioSesionDetalle inventarioSesionDetalle = new InventarioSesionDetalle
            {
                IdInventarioSesion = Entity.Id,
                IdProductoServicio = articulo.Id,
                Cantidad = 0,
                TipoCoste = 2,
                CosteManual = 0,
                NombreProducto = articulo.Nombre,
                TipoInventario = 0,
                Notas = string.Empty,
                Fecha = DateTime.Now,
                ProductoServicio = articulo,
                ProductoServicio2N = productoServicio2N,
                IdProductoServicio2N = productoServicio2N?.Id,
            };
                
            return inventarioSesionDetalle;
        }
        #endregion 8.- Comprobar si hay guardada una nueva linea y asignarla

        #region 9 Mensaje Capturar InventarioItem guardado
        /// <summary>
        /// Handles the item page's save message once. The returned line is not used; the whole
        /// session is reloaded from local storage instead.
        /// </summary>
        private void CapturarMensajeInventarioItem()
        {
            MessagingCenter.Unsubscribe<InventarioItemViewModel, InventarioSesionDetalle>(_messageSubscriber, MessageNames.INVENTARIO_ITEM_SAVED);
            MessagingCenter.Subscribe<InventarioItemViewModel, InventarioSesionDetalle>(_messageSubscriber, MessageNames.INVENTARIO_ITEM_SAVED, async (cvm2, inventarioSesionDetalleDevuelto) =>
            {
                MessagingCenter.Unsubscribe<InventarioItemViewModel, InventarioSesionDetalle>(_messageSubscriber, MessageNames.INVENTARIO_ITEM_SAVED);
                await ReloadEntity();
            });
        }

        #endregion 9 Mensaje Capturar InventarioItem guardado

        /// <summary>
        /// Reloads by the current local id and refreshes the derived state. The finally block
        /// clears the busy state even when loading throws.
        /// </summary>
        private async Task ReloadEntity()
        {
            try
            {
                InitOcupado();
                await LoadEntity(Entity.Id);
                await PostLoadEntity();
            }
            catch (Exception ex)
            {
                Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(ReloadEntity), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }

        #region Métodos Save
        /// <summary>
        /// Saves the header locally only after a successful upload. A failure in the local save is
        /// logged, but the method still returns true.
        /// </summary>
        private async Task<bool> CrearSesionInventarioEnNubbix()
        {
            bool exito = false;

            exito = await SubirSesionInventarioANubbix();

            //Actualizar la cabecera de Inventario en Local
            if(exito)
            {
                try
                {
                    await SqliteService.SaveItemAsync(Entity);
                }
                catch (Exception ex)
                {
                    Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(CrearSesionInventarioEnNubbix), ex);
                }

                // The header stays editable only while the local id is still 0.
                EditCabecera = Entity.Id == 0;
            }

            return exito;
        }
        /// <summary>
        /// CrearSesionInventario is awaited first; the id test then reads the Entity it replaced.
        /// </summary>
        private async Task<bool> SubirSesionInventarioANubbix()
        {
            // The header goes with its lines (CrearSesionInventario), which come back marked as
            // sent; the result is false unless the server returned a non-zero id.
            return await CrearSesionInventario() && Entity.IdNubbix.GetValueOrDefault() != 0;
        }

        /// <summary>
        /// Converts a clone of Entity to the server format, so the adapter fills a separate object.
        /// It posts the session and converts the reply back into the local format.
        /// </summary>
        private async Task<bool> CrearSesionInventario()
        {
            InventarioSesion inventarioSesionToNubbix = new InventarioSesion();
            InventarioSesion inventarioSesionFromNubbix = new InventarioSesion();
            AdapterInventarioSesion adapterInventarioSesion = new AdapterInventarioSesion();

            //Paso 1: Convertir la clase Entity en un inventarioSesionToNubbix en formato Nubbix
            await adapterInventarioSesion.FillEntidadToNubbix(Entity.Clone() as InventarioSesion, inventarioSesionToNubbix );

            // Each outgoing line points at the server session id, or 0 when Entity has none yet.
            inventarioSesionToNubbix.InventariosSesionDetalle.ForEach(d => d.IdInventarioSesion = Entity.IdNubbix.GetValueOrDefault());
            InventarioSesion inventarioSesionDevueltoNubbix = await WebService.CrearSesion(inventarioSesionToNubbix);

            //Paso 2: Convertir el inventarioSesionDevueltoNubbix que esta en Formato Nubbix a formato BBDD para poder usarlo en nuestro proyecto
            await adapterInventarioSesion.FillEntidadToBBDD(inventarioSesionDevueltoNubbix, inventarioSesionFromNubbix);

            //Actualizar los id en local
            //En el caso de que el objeto sea creado en local (nuevo) dejar los id negativos
            if (inventarioSesionFromNubbix.InventariosSesionDetalle != null && inventarioSesionFromNubbix.InventariosSesionDetalle.Any())
            {
                // Returned lines get a non-zero marker so that later filters, which treat an id of
                // zero as pending, skip them. The reply does not carry the header id, so the local
                // session id is set instead.
                foreach(InventarioSesionDetalle inventarioSesionDetalle in inventarioSesionFromNubbix.InventariosSesionDetalle)
                {
                    inventarioSesionDetalle.IdNubbix = -9999;
                    inventarioSesionDetalle.IdInventarioSesion = Entity.Id; // Inventario Vuelta devolvera los detalles pero no el id de la cabecera 
                }
            }

            // Entity is replaced by the converted server copy, keeping the local id so the
            // caller's save updates the same local session row.
            inventarioSesionFromNubbix.Id = Entity.Id;
            // Entity is replaced here, so every later read in the caller sees the server's copy.
            Entity = inventarioSesionFromNubbix;

            if (Entity != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a bare line carrying only the current time and the local session id.
        /// </summary>
        private InventarioSesionDetalle CreateInventarioDetalleItem()
        {
            //Creamos la línea de Inventario
            InventarioSesionDetalle InventarioSesionDetalle = new InventarioSesionDetalle
            {
                Fecha = DateTime.Now,
                IdInventarioSesion = Entity.Id
            };

            return InventarioSesionDetalle;
        }

        #endregion Métodos Save

        #region Métodos CloseInventario

        /// <summary>
        /// Runs the checks in order: a server id exists, no line is unsent, a connection is
        /// available, and the remote session is not finished. The first failure shows a message and
        /// returns false. If the remote session has already ended and the user confirms, local data
        /// is wiped and the screen reset, but the result is still false.
        /// </summary>
        private async Task<bool> ValidacionesCierreInventario()
        {
            var result = false;

            try
            {
                InitOcupado();

                if (Entity.IdNubbix == null || Entity.IdNubbix == 0)
                {
                    _dialogService.ShowError(Resources.AppResource.ErrorCierreInventarioSinAbrir);
                    return result;
                }

                if (Entity.InventariosSesionDetalle != null &&
                    Entity.InventariosSesionDetalle.Count > 0)
                {
                    // A line whose server id is null or 0 counts as unsent and blocks closing.
                    if (Entity.InventariosSesionDetalle.Any(d => (d.IdNubbix ?? 0) == 0))
                    {
                        _dialogService.ShowError(Resources.AppResource.ErrorCierreDetallesPendientes);
                        return result;
                    }
                }

                if (!await WebService.ComprobarConexion())
                {
                    await _dialogService.ShowAlertAsync(AppResource.OfflineUploadItemsMsg,
                            AppResource.OfflineLoginTitle, AppResource.Aceptar);
                    return result;
                }

                // The cast cannot fail on null here because the first check returned early for
                // null or zero.
                var remoteEntity = await WebService.GetInventarioSesion((int)Entity.IdNubbix);
                if (remoteEntity?.FechaFin != null)
                {
                    // Busy is cleared so the confirm dialog can be answered, then set again for
                    // the wipe.
                    FinishOcupado();
                    if (!await _dialogService.ShowConfirmAsync(AppResource.AvisoBorradoBBDDLocal,
                            AppResource.Aviso, AppResource.OkLabel,
                            AppResource.CancelLabel))
                    {
                        return result;
                    }

                    InitOcupado();
                    await RemoveInventarioLocal();
                    await SetDefaultValues();
                    await PostLoadEntity();

                    return result;
                }

                result = true;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "ValidacionesCierreInventario",
                    ex);
            }
            finally
            {
                // The finally block also runs on the early returns above, so busy is always
                // cleared.
                FinishOcupado();
            }

            return result;
        }
        /// <summary>
        /// After validation it asks the server for other open sessions. Confirmation is requested
        /// only when some are returned; then it closes remotely and wipes local data.
        /// </summary>
        private async Task CloseInventarioExecute()
        {            
            // A failed validation still restores focus before returning.
            if(!await ValidacionesCierreInventario())
            {
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);
                return;
            }

            try
            {
                InitOcupado();

                List<InventarioSesion> sesionesAbiertas = await WebService.ConsultarSesionesAbiertas(Entity.IdInventario, Entity.IdNubbix.GetValueOrDefault());

                // Busy is cleared before the possible confirm dialog.
                FinishOcupado();

                // Short-circuit: a null or empty list closes without asking, so the dialog appears
                // only when other sessions are open.
                bool cerrar = sesionesAbiertas == null || !sesionesAbiertas.Any()
                    || await _dialogService.ShowConfirmAsync(AppResource.SesionesAbiertasMessage, AppResource.CierreInventario, AppResource.OkLabel, AppResource.CancelLabel);

                if (cerrar)
                {
                    InitOcupado();

                    // The end date is set before the call. On success the local data is deleted
                    // anyway, and on failure it is left set on Entity.
                    Entity.FechaFin = DateTime.Now;
                    // Any non-null reply counts as a successful close.
                    if (await WebService.CerrarInventario(Entity.IdNubbix.GetValueOrDefault()) != null)
                    {
                        await RemoveInventarioLocal();
                        await SetDefaultValues();
                        await PostLoadEntity();
                        await _dialogService.ShowAlertAsync(AppResource.AvisoCerrarInventarioSegundoPlano, AppResource.Aviso, AppResource.OkLabel);
                    }
                    else
                    {
                        _dialogService.ShowError(AppResource.ErrorCierreInventario);
                    }
                }
            }
            catch (Exception ex)
            {
                Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(CloseInventarioExecute), ex);
            }
            finally
            {
                FinishOcupado();
                // Focus is restored on every path, including exceptions.
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);
            }
        }

        #endregion Métodos CloseInventario
        #region Métodos DeleteInventario
        /// <summary>
        /// The caller does not await this async void method, so the wipe and reset run whenever the
        /// user answers, after the caller has finished.
        /// </summary>
        private async void OfrecerCrearNuevaSesion()
        {
            bool exito = await _dialogService.ShowConfirmAsync(AppResource.AvisoBorradoBBDDLocal,
                                    AppResource.Aviso, AppResource.OkLabel, AppResource.CancelLabel);

            if (exito)
            {
                await RemoveInventarioLocal();
                await SetDefaultValues();
                await PostLoadEntity();
            }
        }
        #endregion Métodos DeleteInventario

        #region Métodos UploadItems

        /// <summary>
        /// Passes only with an entity, a set server id and a remote session that is still open.
        /// Each failure shows its own alert.
        /// </summary>
        private async Task<bool> ValidacionesUploadItems()
        {
            bool exito = false;
            //Comprobar si hay algo que subir
            if (Entity != null)
            {
                // For the nullable id, default is null, so an id of 0 passes here but then fails
                // in CheckSesionAbierta, which rejects zero.
                if (Entity.IdNubbix != default)
                {
                    if (await CheckSesionAbierta()) 
                    {
                        exito = true;
                    }
                    else
                    {
                        await _dialogService.ShowAlertAsync(AppResource.MensajeSesionNoAbierta, AppResource.InventarioLabel, AppResource.OkLabel);
                    }
                }
                else
                {
                    await _dialogService.ShowAlertAsync(AppResource.MensajeSesionBorrada, AppResource.InventarioLabel, AppResource.OkLabel);
                }
            }
            else
            {
                await _dialogService.ShowAlertAsync(AppResource.ErrorPeticion, AppResource.Error, AppResource.OkLabel);
            }
            return exito;
        }

        /// <summary>
        /// Deletes every line and every session in the local tables, not only the current one.
        /// Lines go first, then headers.
        /// </summary>
        private async Task RemoveInventarioLocal()
        {
            try
            {
                await SqliteService.DeleteAllAsync<InventarioSesionDetalle>(false);
                await SqliteService.DeleteAllAsync<InventarioSesion>(false);

            }
            catch (Exception ex)
            {
                Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(RemoveInventarioLocal), ex);
            }
        }
        /// <summary>
        /// For each line it asks the server whether the line already exists in the given server
        /// session. Lines the server has are marked non-zero, relinked to the local session and
        /// saved. Errors on one line are logged and the loop continues.
        /// </summary>
        private async Task<List<InventarioSesionDetalle>> VerificarInventarioSesionDetalleSubidos(List<InventarioSesionDetalle> inventarioSesionDetalles, int idInventarioSessionNubbix)
        {
            if (inventarioSesionDetalles != null && inventarioSesionDetalles.Any())
            {                
                foreach (InventarioSesionDetalle inventarioSesionDetalle in inventarioSesionDetalles)
                {
                    try
                    {
                        InventarioSesionDetalle inventarioSesionToNubbix = new InventarioSesionDetalle();

                                    
                        //Paso 1: Convertir la clase Entity en un inventarioToNubbix en formato Nubbix
                        AdapterInventarioSesionDetalle adapterInventarioToNubbix = new AdapterInventarioSesionDetalle();
                        await adapterInventarioToNubbix.FillEntidadToNubbix(inventarioSesionDetalle.Clone() as InventarioSesionDetalle, inventarioSesionToNubbix);
                        inventarioSesionToNubbix.IdInventarioSesion = idInventarioSessionNubbix;
                        // A non-zero reply means the server already holds this line.
                        int idInventarioSessionDetalleNubbix = await WebService.ConsultarInventarioSesionDetalle(inventarioSesionToNubbix);
                        if (idInventarioSessionDetalleNubbix != 0)
                        {
                            inventarioSesionDetalle.IdNubbix = -9999;
                            inventarioSesionDetalle.IdInventarioSesion = Entity.Id;
                            await SqliteService.SaveItemAsync(inventarioSesionDetalle);
                        }
                    }
                    catch(Exception ex)
                    {
                        Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(VerificarInventarioSesionDetalleSubidos), ex);
                    }
                }
            }

            // Returns the lines still pending, with id 0 or null. A null input returns null.
            return inventarioSesionDetalles?.Where(w => w.IdNubbix.GetValueOrDefault() == 0).ToList() ;
        }
        /// <summary>
        /// Upload flow: check the connection and the open session, send the pending lines, replace
        /// the local lines with the server's copy, and reload. A null reply from the server
        /// triggers reconciliation instead.
        /// </summary>
        protected async Task UploadSesionExecute()
        {
            try
            {
                InitOcupado(AppResource.Cargando);
                if (await WebService.ComprobarConexion())
                {
                    var comprobarSesion = await CheckSesionAbierta();

                    if (comprobarSesion)
                    {
                        try
                        {
                            // At least one pending line is required; otherwise it shows the "no
                            // readings" alert.
                            if (Entity.InventariosSesionDetalle != null && Entity.InventariosSesionDetalle.Count > 0 && Entity.InventariosSesionDetalle.Any(d => d.IdNubbix.GetValueOrDefault() == 0))
                            {
                                InitOcupado(AppResource.Cargando);
                                InventarioSesion sesionLocal = new InventarioSesion();
                                InventarioSesion sesionWS = new InventarioSesion();

                                // Entity's list is trimmed to pending lines with a positive
                                // product id. Only these are converted and sent.
                                Entity.InventariosSesionDetalle = Entity.InventariosSesionDetalle?.Where(w => w.IdNubbix.GetValueOrDefault() == 0 && w.IdProductoServicio > 0).ToList();
                                AdapterInventarioSesion adapter = new AdapterInventarioSesion();
                                await adapter.FillEntidadToNubbix((Entity as InventarioSesion).Clone() as InventarioSesion, sesionLocal);
                                // Outgoing lines point at the server session id.
                                sesionLocal.InventariosSesionDetalle.ForEach(d => {
                                    d.IdInventarioSesion = Entity.IdNubbix.GetValueOrDefault();
                                });

                                //                      Actualizo dicho producto en la BBDD de la aplicacion web
                                var uploadSesion = await WebService.SubirSesionParcial(sesionLocal);
                                // A null reply counts as failure. Lines the server already stored
                                // are marked locally, and then the entity is reloaded from
                                // storage, which restores the list trimmed above.
                                if(uploadSesion == null)
                                {
                                    List<InventarioSesionDetalle> allDetails = await VerificarInventarioSesionDetalleSubidos((await SqliteService.GetItemsAsync<InventarioSesionDetalle>(w => w.IdNubbix == 0 || w.IdNubbix == null)), Entity.IdNubbix.GetValueOrDefault());
                                    await LoadEntity(Entity.Id);
                                    await PostLoadEntity();
                                    _dialogService.ShowError(AppResource.ErrorSubidaParcial);
                                    return;
                                }

                                //                      Una vez resuelto la subida de las sesion asocio los productos a la sesion con su id
                                await DeleteInventarioSesionDetalles();
                                // Downloads any article the server's lines reference that is
                                // missing locally, before the names are filled in by
                                // UpdateInventarioSesion.
                                await CheckProducto(uploadSesion);
                                //                      Paso los productos actuales a la sesion parcial que tengo para descartar que el producto actual no existia
                                await adapter.FillEntidadToBBDD(uploadSesion, sesionWS);
                                //                      Modifico solamente el id de la sesion de los productos subidos en la parcial.
                                sesionWS.InventariosSesionDetalle.ForEach(d =>
                                {
                                    // The converted lines are relinked to the local session id.
                                    d.IdInventarioSesion = Entity.Id;
                                });

                                //                            Postload para actualizar la entidad de la Lista cerrada
                                var SesionId = Entity.Id;
                                // Entity becomes a clone of the converted server session, and its
                                // local id is put back so storage and reload target the same
                                // session.
                                Entity = sesionWS.Clone() as InventarioSesion;
                                Entity.Id = SesionId;
                                // Stores the new lines with the non-zero marker.
                                await UpdateInventarioSesion();
                                await LoadEntity(Entity.Id);
                                await PostLoadEntity();
                                // Busy is cleared before the success alert so the dialog can be
                                // answered.
                                FinishOcupado();
                                await _dialogService.ShowAlertAsync(AppResource.SubidaOK, AppResource.Aviso, AppResource.OkLabel);
                                //                      Resolvemos esto para evitar todo posible Cast de lo que pueda pasar
                                sesionLocal = null;
                                sesionWS = null;
                                adapter = null;
                                uploadSesion = null;
                            }
                            else
                            {
                                FinishOcupado();
                                await _dialogService.ShowAlertAsync(AppResource.InventarioSubidoERRNoHayLecturas, AppResource.Aviso, AppResource.OkLabel); ;
                            }
                        }
                        catch(Exception ex)
                        {
                            // Any failure inside the upload shows the partial upload error and is
                            // logged; the outer handler is not reached.
                            FinishOcupado();
                            _dialogService.ShowError(AppResource.ErrorSubidaParcial);
                            GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "UploadSesionExecute", ex);
                        }
                    }
                    else
                    {

                        // The session is not open: wiping is offered. The call is not awaited, so
                        // the finally block below runs before the user answers.
                        OfrecerCrearNuevaSesion();
                    }
                }
                else
                {
                    FinishOcupado();
                    // No connection: nothing is sent.
                    await _dialogService.ShowAlertAsync(AppResource.OfflineUploadItemsMsg, AppResource.OfflineLoginTitle, AppResource.Aceptar);
                }
            }

            catch (Exception ex)
            {
                _dialogService.ShowError(AppResource.ErrorSubidaParcial);
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "UploadSesionExecute", ex);
            }
            finally
            {
                FinishOcupado();
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);
            }
        }

        /// <summary>
        /// Loads all local articles once, then fetches from the server each article whose server id
        /// matches no line's product id, converting and storing it. It returns the same session it
        /// received.
        /// </summary>
        private async Task<InventarioSesion> CheckProducto(InventarioSesion inventarioSesion)
        {
            List<Articulo> listaArticulos = await SqliteService.GetItemsAsync<Articulo>(null);

            AdapterArticulo adapterArticulo = new AdapterArticulo();

            //Articulos en local
            foreach (InventarioSesionDetalle item in inventarioSesion.InventariosSesionDetalle)
            {
                // Matching compares the article's server id with the line's product id, which is a
                // server-side id here.
                if (!listaArticulos.Exists(a=>a.IdNubbix == item.IdProductoServicio))
                {
                    //son Articulos de Nubbix
                    Articulo articuloDevueltoNubbix = null;
                    Articulo articuloToBBDD = new Articulo();

                    //Si no existe el Articulo en BBDD lo descargamos de Nubbix
                    articuloDevueltoNubbix = await WebService.GetArticulo(item.IdProductoServicio);
                    await adapterArticulo.FillEntidadToBBDD(articuloDevueltoNubbix, articuloToBBDD);
                    await SqliteService.SaveItemAsync(articuloToBBDD);
                }                
            }

            return inventarioSesion;
        }

        /// <summary>
        /// Deletes the lines linked to the current local session id. An error shows a message and
        /// is logged, and the caller goes on.
        /// </summary>
        private async Task DeleteInventarioSesionDetalles()
        {
            try
            {
                // Borrar el detalle del inventario
                await SqliteService.DeleteItemsAsync<InventarioSesionDetalle>(d => d.IdInventarioSesion == Entity.Id, false);
            }
            catch (Exception ex)
            {
                _dialogService.ShowError(AppResource.ErrorBDLocal);
                Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(DeleteInventarioSesionDetalles), ex);
            }
        }

        /// <summary>
        /// Fills product names, marks every line with the non-zero marker and saves them all in one
        /// call. Errors are shown and logged, not rethrown.
        /// </summary>
        private async Task UpdateInventarioSesion()
        {
            try
            {
                await CargarNombreProductos();//Actualizar el nombre de los productos.

                foreach (var item in Entity.InventariosSesionDetalle)
                {
                    item.IdNubbix = -9999;
                }

                // Guardar el detalle del inventario
                await SqliteService.SaveItemsAsync(Entity.InventariosSesionDetalle);

            }
            catch (Exception ex)
            {
                _dialogService.ShowError(AppResource.ErrorBDLocal);
                Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(UpdateInventarioSesion), ex);
            }
        }
        /// <summary>
        /// True only when the server id is non-zero and the server returns a session with an
        /// inventory id and an unset end date. Errors are logged and give false.
        /// </summary>
        private async Task<bool> CheckSesionAbierta()
        {
            try
            {
                if (Entity.IdNubbix.GetValueOrDefault() == 0)
                {
                    return false;
                }

                InventarioSesion inventarioSesionFromNubbix =
                    await WebService.GetInventarioSesion((int)Entity.IdNubbix);

                // A null reply, an inventory id left at default, or an end date that is set all
                // lead to false.
                if (inventarioSesionFromNubbix != null && inventarioSesionFromNubbix.IdInventario != default && inventarioSesionFromNubbix.FechaFin == default)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Rendara.XamarinLogBase.GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), nameof(CheckSesionAbierta), ex);

                return false;
            }

            return false;
        }
        #endregion Métodos UploadItems

        #endregion Métodos
    }
}
