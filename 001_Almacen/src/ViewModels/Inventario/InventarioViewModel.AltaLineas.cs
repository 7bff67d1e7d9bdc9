/*
 * Adds lines to an inventory session and loads the lines it already has. AddLineaExecute and
 * BuscarArticulo first call CrearSesionInventarioEnNubbix and ComprobarLimiteLecturasSinSubir.
 * They then either open the barcode scanner or run a product existence check, and each registers
 * its message capture before that step. CargarDetallesSesion reloads the session's lines from
 * SQLite, newest first, and CargarNombreProductos then fills a display name on each line.
 * CheckSesionAbierta asks the web service whether the remote session is still open.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Almacen.Models;
using System.Linq;
using Almacen.Resources;
using Rendara.XamarinNavigationServiceBase;
using Almacen.ViewModels.Buscadores;
using Almacen.Helpers;
using Almacen.ViewModels.Producto;
using Almacen.ViewModels.Base;

namespace Almacen.ViewModels.Inventario
{
    public partial class InventarioViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        async void AddLineaExecute()
        {
            try
            {
                // An IdAlmacen of 0 means no warehouse is selected, so a warning is shown and the
                // busy state is never entered.
                if (this.Entity.IdAlmacen == 0)
                {
                    this._dialogService.ShowError(AppResource.WarnSelAlmacen);
                    return;
                }
                try
                {
                    // FinishOcupado in the finally block clears the busy state on every path,
                    // including when no line is created and when an exception is logged.
                    this.InitOcupado();
                    await this.CrearSesionInventarioEnNubbix();
                    // IdNubbix is read after CrearSesionInventarioEnNubbix, so a null or zero
                    // value here means the session header still does not exist remotely.
                    if (this.Entity.IdNubbix.GetValueOrDefault() != 0)
                    {
                        if (await ComprobarLimiteLecturasSinSubir())
                        {
                            // The detail item is created before the scanner opens. The capture is
                            // registered before navigation so the scanner's message, named in
                            // Params, has a listener.
                            this.CreateInventarioDetalleItem();
                            CustomParam param = new CustomParam
                            {
                                ParamName = "ARTICULO",
                                Params = MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_INVENTARIO_SESION_DETALLE
                            };
                            this.CapturarMensajeLectorCodigoBarras();
                            await this._navigationService.NavigateToAsync<LectorCodigoBarrasViewModel>(param, true, null, true, false);
                        }
                    }
                    else
                    {
                        this._dialogService.ShowError(AppResource.ErrorCrearLineaPorNoExistirCabecera);
                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed here, so the outer catch only rethrows what
                    // escapes the logging or FinishOcupado.
                    GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "AddLineaExecute", ex);
                }
                finally
                {
                    this.FinishOcupado();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up the typed barcode as it is. A known article is saved straight away; otherwise
        /// the code is retried with a check digit through the remote existence check.
        /// </summary>
        async Task BuscarArticulo()
        {
            try
            {
                await this.CrearSesionInventarioEnNubbix();
                if (await ComprobarLimiteLecturasSinSubir())
                {
                    CodigoBarrasConDigitoControl codigoBarrasConDigitoControl = new CodigoBarrasConDigitoControl();
                    Articulo articulo = await new ProductoComprobarExistencia().GetProducto(null, this.CodigoBarras);
                    if (articulo != null)
                    {
                        await GrabarDetalleInvetarioDesdeCodigoBarras(articulo);
                        return;
                    }
                    // The barcode is replaced by its check-digit form. An empty result marks an
                    // unusable format, and the user sees an error instead of a lookup.
                    this.CodigoBarras = codigoBarrasConDigitoControl.CalcularDigitoControl(this.CodigoBarras);
                    if (string.IsNullOrEmpty(this.CodigoBarras))
                    {
                        this._dialogService.ShowError(AppResource.ErrorFormatoIncorrectoCodigoBarras);
                        return;
                    }
                    // The remote existence check runs only once the session has a nonzero
                    // IdNubbix. Otherwise nothing further happens and no message is shown.
                    if (this.Entity.IdNubbix.GetValueOrDefault() != 0)
                    {
                        List<CustomParam> param = new List<CustomParam>
                        {
                            new CustomParam
                            {
                                ParamName = Constantes.CODIGO_EXISTENCIA_PRODUCTO,
                                Params = MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS
                            },
                            new CustomParam
                            {
                                ParamName = MessageNames.CODIGO_BARRAS,
                                Params = this.CodigoBarras
                            }
                        };
                        // The capture must be registered before ComprobarProducto runs so that its
                        // reply message is handled.
                        this.CapturarMensajeProductoExistenteInfrarojos();
                        await this._productoComprobado.ComprobarProducto(param);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "BuscarArticulo", ex);
            }
        }

        async Task CargarDetallesSesion()
        {
            try
            {
                if (this.Entity != null)
                {
                    InventarioSesion entity = this.Entity;
                    // Lines are matched on the local session Id and sorted by descending Id, so
                    // the most recently stored line comes first.
                    List<InventarioSesionDetalle> list = await this.SqliteService.GetItemsWithChildrenAsync<InventarioSesionDetalle>((InventarioSesionDetalle w) => w.IdInventarioSesion == this.Entity.Id);
                    entity.InventariosSesionDetalle = list.OrderByDescending((InventarioSesionDetalle w) => w.Id).ToList();
                }
                // Raised even when Entity is null so that bound lists refresh.
                base.OnPropertyChanged("InventariosSesionDetalle");
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CargarDetallesSesion", ex);
                // A failed load resets the view model through SetDefaultValues instead of leaving
                // partial data.
                await base.SetDefaultValues();
            }
        }
        async Task CargarNombreProductos()
        {
            try
            {
                if (this.Entity.InventariosSesionDetalle != null)
                {
                    foreach (var item in this.Entity.InventariosSesionDetalle)
                    {
                        try
                        {
                            // Each line is looked up on its own, and a failing line is logged
                            // while the loop goes on. The name is null when no article matches.
                            List<Articulo> articulos = await this.SqliteService.GetItemsAsync<Articulo>(art => art.Id == item.IdProductoServicio);
                            string nombre = articulos?.FirstOrDefault()?.Nombre;
                            if (item.IdProductoServicio2N != null)
                            {
                                List<ProductoServicio2N> productos = await this.SqliteService.GetItemsAsync<ProductoServicio2N>(w => w.Id == item.IdProductoServicio2N);
                                string referenciaOriginal = productos?.FirstOrDefault()?.Codigo1_2N;
                                // For example, nombre "Tornillo" and Codigo1_2N "A12" give
                                // "Tornillo - A12". A missing 2N product gives "Tornillo - ",
                                // because string.Format writes null as empty.
                                item.NombreProducto = string.Format("{0} - {1}", nombre, referenciaOriginal);
                            }
                            else
                            {
                                item.NombreProducto = nombre;
                            }
                        }
                        catch (Exception ex)
                        {
                            GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CargarNombreProductos", ex);
                        }
                    }
                }

            }
            catch (Exception)
            {

                throw;
            }

        }
        /// <summary>
        /// Returns true only when IdNubbix is nonzero and the returned session has a nonzero
        /// IdInventario and no FechaFin. Any exception is logged and yields false.
        /// </summary>
        async Task<bool> CheckSesionAbierta()
        {
            try
            {
                if (this.Entity.IdNubbix.GetValueOrDefault() != 0)
                {
                    InventarioSesion inventarioSesion = await this.WebService.GetInventarioSesion(this.Entity.IdNubbix.Value);
                    if (inventarioSesion != null && inventarioSesion.IdInventario != 0 && inventarioSesion.FechaFin == null)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CheckSesionAbierta", ex);
            }
            return false;
        }
    }
}
