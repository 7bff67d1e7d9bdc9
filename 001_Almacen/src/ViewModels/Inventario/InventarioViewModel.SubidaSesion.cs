/*
 * Uploads the readings of the current inventory session that the server does not have yet, as a
 * partial upload, and then rebuilds the local session from the server's reply. UploadSesionExecute
 * checks the connection, asks CheckSesionAbierta whether uploading may go ahead, and sends only
 * the pending detail lines through AdapterInventarioSesion and WebService.SubirSesionParcial. On
 * success the local details are replaced by the server's version while the local session Id is
 * kept; a null reply reloads the local entity and shows an error. Both methods start the busy
 * indicator, and the outer finally block clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Almacen.Adapter;
using Almacen.Enums;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Rendara.XamarinSqlite;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Model;
using Xamarin.Forms;

namespace Almacen.ViewModels.Inventario
{
    public partial class InventarioViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        /// <summary>
        /// Runs the whole partial upload; each exit path, including the early return and both catch
        /// blocks, ends in the finally block below.
        /// </summary>
        private async Task UploadSesionExecute()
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
                            // Goes on only when some detail has IdNubbix null or 0, meaning it has
                            // not been uploaded; a null or empty list, or lines that all have a
                            // server id, get the "no readings" alert.
                            if (Entity.InventariosSesionDetalle != null && Entity.InventariosSesionDetalle.Count > 0 && Entity.InventariosSesionDetalle.Any(d => d.IdNubbix.GetValueOrDefault() == 0))
                            {
                                InitOcupado(AppResource.Cargando);
                                InventarioSesion sesionLocal = new InventarioSesion();
                                InventarioSesion sesionWS = new InventarioSesion();

                                // Narrows Entity's own detail list in place, so the clone made
                                // below carries only pending lines with a product id above 0; a
                                // pending line with IdProductoServicio 0 is dropped here even
                                // though it passed the check above.
                                Entity.InventariosSesionDetalle = Entity.InventariosSesionDetalle?.Where(w => w.IdNubbix.GetValueOrDefault() == 0 && w.IdProductoServicio > 0).ToList();
                                AdapterInventarioSesion adapter = new AdapterInventarioSesion();
                                await adapter.FillEntidadToNubbix((Entity as InventarioSesion).Clone() as InventarioSesion, sesionLocal);
                                sesionLocal.InventariosSesionDetalle.ForEach(d => {
                                    // Lines in the copy that is sent point at the server session
                                    // id (IdNubbix), not the local row Id.
                                    d.IdInventarioSesion = Entity.IdNubbix.GetValueOrDefault();
                                });

                                //                      Actualizo dicho producto en la BBDD de la aplicacion web
                                var uploadSesion = await WebService.SubirSesionParcial(sesionLocal);
                                // A null reply is treated as a failed upload: pending local lines
                                // (IdNubbix 0 or null) and the server session id go to
                                // VerificarInventarioSesionDetalleSubidos, and then the entity is
                                // reloaded from the local database before the error is shown.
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
                                // Runs after the local detail rows are deleted, so the details
                                // rebuilt from uploadSesion are the ones that remain.
                                await CheckProducto(uploadSesion);
                                //                      Paso los productos actuales a la sesion parcial que tengo para descartar que el producto actual no existia
                                await adapter.FillEntidadToBBDD(uploadSesion, sesionWS);
                                //                      Modifico solamente el id de la sesion de los productos subidos en la parcial.
                                sesionWS.InventariosSesionDetalle.ForEach(d =>
                                {
                                    // In the local database these lines belong to the local
                                    // session row, so they take Entity.Id and not the server id
                                    // used for the upload.
                                    d.IdInventarioSesion = Entity.Id;
                                });

                                //                            Postload para actualizar la entidad de la Lista cerrada
                                var SesionId = Entity.Id;
                                Entity = sesionWS.Clone() as InventarioSesion;
                                Entity.Id = SesionId;
                                await UpdateInventarioSesion();
                                await LoadEntity(Entity.Id);
                                await PostLoadEntity();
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

                        // Reached when CheckSesionAbierta returns false, either because the server
                        // has no unclosed session or because Entity has no server id.
                        OfrecerCrearNuevaSesion();
                    }
                }
                else
                {
                    FinishOcupado();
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
                // Also runs after the return on a null reply and after either catch, so the busy
                // indicator is always cleared and PONER_FOCO is always sent.
                FinishOcupado();
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);
            }
        }

        /// <summary>
        /// Returns true when the server reports an unclosed session for the active login and Entity
        /// has a server id above 0; InitOcupado here is left for the caller to finish.
        /// </summary>
        private async Task<bool> CheckSesionAbierta()
        {
            InitOcupado(AppResource.Cargando);

            if (await WebService.ComprobarConexion())
            {
                var login = await LoadUserActived<LoginToken>();

                var ses = await WebService.GetUltimaSesionNoCerrada(login);

                if (ses != null)
                {
                    var idNubbix = Entity.IdNubbix.GetValueOrDefault();
                    // Example: the server returns a session but Entity.IdNubbix is null, so
                    // GetValueOrDefault gives 0 and the result is false.
                    return idNubbix > 0;
                }
                else
                    return false;
            }
            else
            {
                FinishOcupado();
                await _dialogService.ShowAlertAsync(AppResource.OfflineUploadItemsMsg, AppResource.OfflineLoginTitle, AppResource.Aceptar);
            }

            // Reached only on the offline branch, after the offline alert, so a lost connection
            // returns true.
            return true;
        }
    }
}
