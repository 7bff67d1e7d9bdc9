/*
 * Prepares and creates the inventory counting session held in Entity, working between the local
 * SQLite store and the web service. SetDefaultValues resumes the newest stored session or fills
 * defaults for a new one, and CrearSesion creates it remotely or replaces it when the server
 * reports it closed. UpdateInventarioSesion loads product names and saves the detail rows locally.
 * Errors are logged and not rethrown.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Threading.Tasks;
using Almacen.Adapter;
using Almacen.ViewModels.Base;
using Xamarin.Forms;
using Almacen.Views.Inventario;
using Almacen.Paginas;
using Almacen.Resources;
using Almacen.ViewModels.Inventario.VendedorNubbix;
using Plugin.Multilingual;
using Almacen.Services.Dialogs;
using Almacen.ViewModels.PopUps;
using Almacen.Models;
using Almacen.Models.ResultadosFiltros;
using Newtonsoft.Json;
using Rendara.Utils;
using Rg.Plugins.Popup.Services;
using Almacen.Views.PopUps.Busquedas;
using MoreLinq;

namespace Almacen.ViewModels.Inventario
{
    public partial class InventarioViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        public async Task SetDefaultValues()
        {
            try
            {
                var sesionesLocal = await SqliteService.GetItemsWithChildrenAsync<InventarioSesion>();
                if (sesionesLocal != null && sesionesLocal.Count() > 0)
                {
                    //Ordenamos las sesiones para obtener la última por ID
                    Entity = sesionesLocal.OrderByDescending(w => w.Id).FirstOrDefault();
                    // With stored Ids 3 and 7, session 7 becomes Entity and its details are
                    // loaded, and the defaults below are skipped.
                    await CargarDetallesSesion();
                }
                else
                {
                    // With no stored session, the existing Entity is filled in place, not
                    // replaced.
                    await CargarProductos();

                    AlmacenSeleccionado = null;
                    this.Entity.FechaInicio = DateTime.Now;
                    this.Entity.IdPersona = GlobalValues.Tokenusuario.Erp.PersonaAsociada;
                    this.Entity.Notas = string.Empty;
                    this.Entity.IdSegmento = GlobalValues.NUMERODISPOSITIVOFRONTAL;

                    // Responsable takes the name of the first local Persona matching the user's
                    // associated person, or null if none matches.
                    var personaResponsable = await SqliteService.GetItemsAsync<Persona>(p => p.IdNubbix == Entity.IdPersona);
                    Responsable = personaResponsable?.FirstOrDefault()?.Nombre;

                    //Si el usuario tiene un almacén asignado lo utilizamos
                    if (this._opcionesUsuario != null)
                    {
                        // A null or zero IdAlmacen counts as unassigned, so the warehouse is left
                        // as it is, while a value such as 5 is copied.
                        if (this._opcionesUsuario.IdAlmacen != null && this._opcionesUsuario.IdAlmacen != 0)
                        {
                            this.Entity.IdAlmacen = this._opcionesUsuario.IdAlmacen ?? 0;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "SetDefaultValues", e);
                // Products are still loaded after an error, so the screen keeps its data.
                await CargarProductos();
            }
        }




        public async Task<bool> CrearSesion()
        {
            if (!await WebService.ComprobarConexion())
            {
                return false;
            }

            try
            {
                // A null IdNubbix reads as 0, meaning the session has no remote id yet.
                if (this.Entity != null && this.Entity.IdNubbix.GetValueOrDefault() == 0)
                {
                    return await CrearSesionInventario();
                }

                if (this.Entity != null && this.Entity.IdNubbix.GetValueOrDefault() != 0 && (this.Entity.InventariosSesionDetalle == null || !this.Entity.InventariosSesionDetalle.Any()))
                {
                    //Comprobación pertinente de la sesión del inventario

                    var inventarioInforme = await WebService.GetInventarioSesion(this.Entity.IdNubbix.GetValueOrDefault());
                    // An end date on the server means the session is closed, while an open one
                    // falls through to return false.
                    if (inventarioInforme != null && inventarioInforme.FechaFin != null)
                    {
                        await _dialogService.ShowAlertAsync(AppResource.ErrorInventarioCerrado, AppResource.Aviso, AppResource.Aceptar);

                        // The closed session is dropped locally and rebuilt with the
                        // SetDefaultValues defaults, keeping the selected warehouse or 0.
                        await RemoveInventarioLocal();

                        this.Entity = new InventarioSesion();
                        this.Entity.IdAlmacen = AlmacenSeleccionado?.Id ?? 0;
                        this.Entity.FechaInicio = DateTime.Now;
                        this.Entity.IdPersona = GlobalValues.Tokenusuario.Erp.PersonaAsociada;
                        this.Entity.Notas = string.Empty;
                        this.Entity.IdSegmento = GlobalValues.NUMERODISPOSITIVOFRONTAL;

                        var personaResponsable = await SqliteService.GetItemsAsync<Persona>(p => p.IdNubbix == Entity.IdPersona);
                        Responsable = personaResponsable?.FirstOrDefault()?.Nombre;

                        return await CrearSesionInventario();

                    }

                    return false;
                }

                // A null Entity, or a remote session that already has details, also returns false.
                return false;
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "SubirSesionInventarioANubbix", e);
                this._dialogService.ShowError(AppResource.ErrorSubidaCabecera);
                return false;
            }
        }

        public async Task UpdateInventarioSesion()
        {
            try
            {
                await CargarNombreProductos();

                // Each detail's IdNubbix gets one fixed value before the save, and a null detail
                // list throws here and ends in the local-database error.
                foreach (var detalle in this.Entity.InventariosSesionDetalle)
                {
                    detalle.IdNubbix = -9999;
                }

                await SqliteService.SaveItemsAsync<InventarioSesionDetalle>(this.Entity.InventariosSesionDetalle);
            }
            catch (Exception e)
            {
                this._dialogService.ShowError(AppResource.ErrorBDLocal);
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "UpdateInventarioSesion", e);
            }
        }
    }
}
