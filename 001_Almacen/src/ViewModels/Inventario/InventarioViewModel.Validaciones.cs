/*
 * Validates closing and deleting an inventory session against its state on the server, and
 * reconciles local session details with the server. Both validation methods mark the view model
 * busy, require a connection and fetch the server copy of the session by its remote id. If the
 * server copy already has FechaFin set, they offer to wipe the local inventory and reload
 * defaults, and return false either way. Closing also requires the session and every detail to
 * carry a nonzero remote id. The reconciliation method asks the server about each local detail and
 * returns those still lacking a remote id.
 */
using Acr.UserDialogs;
using Almacen.Adapter;
using Almacen.Data.Local;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Models.Filters;
using Almacen.Pages.Base;
using Almacen.Pages.Inventario;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Rendara.XamarinNavigationService;
using Rendara.XamarinNavigationServiceBase;
using MoreLinq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Api = Almacen.Models.Api;

namespace Almacen.ViewModels.Inventario
{
    public partial class InventarioViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        /// <summary>
        /// Returns true only when every check passes; any exception is logged, and the method then
        /// returns false.
        /// </summary>
        public async Task<bool> ValidacionesCierreInventario()
        {
            var result = false;

            try
            {
                // The finally block runs FinishOcupado on every exit path, including the early
                // returns below.
                InitOcupado();

                // A null or zero IdNubbix means the session has no server id, so closing is
                // refused.
                if (Entity.IdNubbix == null || Entity.IdNubbix == 0)
                {
                    _dialogService.ShowError(Resources.AppResource.ErrorCierreInventarioSinAbrir);
                    return result;
                }

                if (Entity.InventariosSesionDetalle != null &&
                    Entity.InventariosSesionDetalle.Count > 0)
                {
                    // A single detail with a null or zero IdNubbix blocks closing; for example,
                    // details with ids 5, null and 8 give the error.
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

                // The cast cannot meet null here, because that case returned above.
                var remoteEntity = await WebService.GetInventarioSesion((int)Entity.IdNubbix);
                // A null remoteEntity does not take this branch, so the method goes on to return
                // true.
                if (remoteEntity?.FechaFin != null)
                {
                    // The busy state is cleared while the user decides, then set again for the
                    // cleanup.
                    FinishOcupado();
                    if (!await _dialogService.ShowConfirmAsync(AppResource.AvisoBorradoBBDDLocal,
                            AppResource.Aviso, AppResource.OkLabel,
                            AppResource.CancelLabel))
                    {
                        return result;
                    }

                    InitOcupado();
                    // Local data is removed first, then defaults are reset, then PostLoadEntity
                    // reloads the entity. The result stays false so the close does not go ahead.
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
                FinishOcupado();
            }

            return result;
        }

        /// <summary>
        /// Runs the closing checks without the local id checks; a null IdNubbix is sent to the
        /// server as 0.
        /// </summary>
        public async Task<bool> ValidacionesBorrarInventario()
        {
            try
            {
                InitOcupado();

                if (!await WebService.ComprobarConexion())
                {
                    await _dialogService.ShowAlertAsync(AppResource.OfflineUploadItemsMsg,
                            AppResource.OfflineLoginTitle, AppResource.Aceptar);

                    return false;
                }

                var remoteEntity = await WebService.GetInventarioSesion(Entity.IdNubbix ?? 0);
                if (remoteEntity?.FechaFin != null)
                {
                    FinishOcupado();
                    if (!await _dialogService.ShowConfirmAsync(AppResource.AvisoBorradoBBDDLocal,
                            AppResource.Aviso, AppResource.OkLabel,
                            AppResource.CancelLabel))
                    {
                        return false;
                    }

                    InitOcupado();
                    await RemoveInventarioLocal();
                    await SetDefaultValues();
                    await PostLoadEntity();

                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "ValidacionesCierreInventario",
                    ex);
            }
            finally
            {
                FinishOcupado();
            }

            return false;
        }


        /// <summary>
        /// Each detail is mapped from a clone, so the adapter does not alter the local object. A
        /// nonzero server answer marks the local detail and saves it to SQLite. Errors are logged
        /// per item and the loop continues; null input returns null.
        /// </summary>
        public async Task<List<InventarioSesionDetalle>> VerificarInventarioSesionDetalleSubidos(
            List<InventarioSesionDetalle> inventarioSesionDetalles, int idInventarioSessionNubbix)
        {
            if (inventarioSesionDetalles != null)
            {
                foreach (var inventarioSessionLocal in inventarioSesionDetalles)
                {
                    try
                    {
                        var inventarioSessionNubbix = new InventarioSesionDetalle();
                        await new AdapterInventarioSesionDetalle().FillEntidadToNubbix(
                            inventarioSessionLocal.Clone() as InventarioSesionDetalle,
                            inventarioSessionNubbix);
                        // The copy is pointed at the server session id, while the local detail is
                        // linked to the local Entity.Id.
                        inventarioSessionNubbix.IdInventarioSesion = idInventarioSessionNubbix;

                        if (await WebService.ConsultarInventarioSesionDetalle(inventarioSessionNubbix) !=
                            0)
                        {
                            inventarioSessionLocal.IdNubbix = -9999;
                            inventarioSessionLocal.IdInventarioSesion = Entity.Id;
                            await SqliteService.SaveItemAsync(inventarioSessionLocal);
                        }

                        inventarioSessionNubbix = null;
                    }
                    catch (Exception e)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(),
                            "VerificarInventarioSesionDetalleSubidos", e);
                    }
                }

                // Marked details have IdNubbix -9999, which is nonzero, so they drop out; of three
                // details with one found on the server, two are returned.
                return inventarioSesionDetalles.Where(w => (w.IdNubbix ?? 0) == 0).ToList();
            }

            return null;
        }
    }
}
