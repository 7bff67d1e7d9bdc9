/*
 * Manages an inventory counting session's life cycle against the Nubbix web service, keeping a
 * local SQLite copy in step. Before more readings are taken, it counts readings stored locally
 * that have no server id and blocks once their number exceeds a limit. A session is created by
 * sending a converted copy of Entity to the server, converting the reply back and replacing Entity
 * with it; a separate path uploads the session and then saves it locally. Closing asks the server
 * for other open sessions, asks the user to confirm if there are any, and then clears local data
 * and reloads defaults. Each barcode read triggers a product search, but only once a warehouse is
 * selected.
 */
using Almacen.Adapter;
using Almacen.Helpers;
using Almacen.Menjes;
using Almacen.Models;
using Almacen.Models.Almacenes;
using Almacen.Resources;
using Almacen.Services.Audio;
using Almacen.Services.Commands;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Almacenes;
using Almacen.Views;
using Almacen.Views.Details;
using Rendara.StandardEntities.Request;
using Rendara.XamarinSqliteBase.Filter;
using Rendara.XamarinSqliteBase.Filter.Enum;
using Rendara.XamarinSqliteBase.Filter.Order;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModels.Filter;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace Almacen.ViewModels.Inventario
{
    public partial class InventarioViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        #region funcionalidad clases abstractas
        public async Task<bool> ComprobarLimiteLecturasSinSubir()
        {
            try
            {
                // A session with no local id has no stored readings yet, so the check passes
                // without querying.
                if (Entity.Id == 0)
                {
                    return true;
                }

                // Readings count as not uploaded when IdNubbix is null or 0.
                List<InventarioSesionDetalle> lecturasSinSubir = await SqliteService.GetItemsAsync<InventarioSesionDetalle>(o => o.IdInventarioSesion == Entity.Id && (o.IdNubbix == null || o.IdNubbix == 0));
                int numeroSesionesSinSubir = lecturasSinSubir?.Count() ?? 0;
                // The comparison is strict: a count equal to the limit still passes, and one more
                // reading blocks.
                if (numeroSesionesSinSubir > Constantes.LIMITE_SESIONES_SIN_SUBIR)
                {
                    await _dialogService.ShowAlertAsync(AppResource.ErrorLimiteLecturas, AppResource.Error, AppResource.Aceptar);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch ( Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "ComprobarLimiteLecturasSinSubir", ex);
                await _dialogService.ShowAlertAsync(AppResource.ErrorAlComprobarLimiteLecturas, AppResource.Error, AppResource.Aceptar);
                // Any error makes the check fail, so callers treat it the same as being over the
                // limit.
                return false;
            }
        }

        public async Task<bool> AddInventarioSesion()
        {
            InventarioSesion sendEntity = new InventarioSesion();
            InventarioSesion resultSaveEntity = new InventarioSesion();

            AdapterInventarioSesion adapterOrden = new AdapterInventarioSesion();
            // The adapter is given a clone of Entity rather than Entity itself, with sendEntity as
            // the target it fills.
            await adapterOrden.FillEntidadToNubbix(Entity.Clone() as InventarioSesion, sendEntity);

            // Each detail sent points at the session's server id, or 0 when that id is null.
            sendEntity.InventariosSesionDetalle.ForEach(d => d.IdInventarioSesion = Entity.IdNubbix.GetValueOrDefault());

            InventarioSesion resultSendEntity = await WebService.CrearSesion(sendEntity);

            // The server reply is converted back into the local shape before it replaces Entity.
            await adapterOrden.FillEntidadToBBDD(resultSendEntity, resultSaveEntity);

            //Fix por si da fallo el guardado del detalle entonces los pone para que se suban
            if (resultSaveEntity.InventariosSesionDetalle != null && resultSaveEntity.InventariosSesionDetalle.Any())
            {
                foreach (InventarioSesionDetalle detalle in resultSaveEntity.InventariosSesionDetalle)
                {
                    // The details are set to -9999 and relinked to the local session id.
                    detalle.IdNubbix = -9999;
                    detalle.IdInventarioSesion = Entity.Id;
                }
            }

            Entity = resultSaveEntity;

            return Entity != null;
        }

        public async Task<bool> CrearSesionInventarioEnNubbix()
        {
            // The local save is attempted only after the upload reports success.
            bool result = await SubirSesionInventarioANubbix();

            if (result)
            {
                try
                {
                    await SqliteService.SaveItemAsync(Entity);
                }
                catch (Exception ex)
                {
                    // A failed local save is only logged, and the method still returns true.
                    GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CrearSesionInventarioEnNubbix", ex);

                }

                // The header stays editable only if the entity still has no local id after the
                // save attempt.
                EditCabecera = Entity.Id == 0;
                return true;
            }

            return false;
        }
        #endregion

        #region Command
        public async Task CloseInventarioExecute()
        {
            if (!await ValidacionesCierreInventario())
            {
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);
                return;
            }

            try
            {

                InitOcupado();
                List<InventarioSesion> sesiones = new List<InventarioSesion>();
                // The session's own server id is passed along with the inventory id in the query
                // for other open sessions.
                sesiones = await WebService.ConsultarSesionesAbiertas(Entity.IdInventario, Entity.IdNubbix.GetValueOrDefault());
                FinishOcupado();
                // With no other open sessions the close goes ahead directly; otherwise the user
                // must confirm it.
                bool lanzarCierre = sesiones is null || !sesiones.Any();
                if (!lanzarCierre)
                {
                    lanzarCierre = sesiones != null && sesiones.Count > 0 ?
                        await _dialogService.ShowConfirmAsync(AppResource.SesionesAbiertasMessage, AppResource.CierreInventario, AppResource.OkLabel, AppResource.CancelLabel)
                        : false;
                }

                if (lanzarCierre)
                {
                    InitOcupado();
                    Entity.FechaFin = DateTime.Now;
                    // A null result is taken to mean the server did not close the inventory.
                    InventarioMaestro inventarioSesion = await WebService.CerrarInventario(Entity.IdNubbix.GetValueOrDefault());

                    if (inventarioSesion != null)
                    {
                        // Local data is removed first, then defaults are reset and the view
                        // reloaded, so the screen no longer shows the closed session.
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
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CloseInventarioExecute", ex);
            }
            finally
            {
                // FinishOcupado and the focus message run on every path, including errors and a
                // cancelled confirmation.
                FinishOcupado();
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);
            }
        }

        /// <summary>
        /// Because the method is async void, exceptions cannot reach the caller, so every step is
        /// wrapped in try/catch here.
        /// </summary>
        public async void CompletadaLecturaCodigoBarrasExecute()
        {
            try
            {
                // An IdAlmacen of 0 means no warehouse is chosen, so the read is rejected with an
                // error and a sound.
                if (Entity.IdAlmacen != 0)
                {
                    try
                    {
                        InitOcupado(AppResource.BuscandoProducto);
                        await BuscarArticulo();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The busy indicator is cleared even when the search throws, and errors
                        // from the search are discarded without logging.
                        FinishOcupado();
                    }

                }
                else
                {
                    _dialogService.ShowError(AppResource.WarnSelAlmacen);
                    DependencyService.Get<IAudio>().PlayError();
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CompletadaLecturaCodigoBarrasExecute", ex);
            }
            finally
            {
                // Focus is requested again after every read, whatever the outcome.
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);
            }
        }
        #endregion
    }
}
