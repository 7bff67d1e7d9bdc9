/*
 * Saves a barcode for an article on the remote web service. When the service answers, it stores
 * the returned record in the local SQLite database. It uses the web service, SQLite and dialog
 * members it inherits from the view model base.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Almacen.Services;
using Almacen.Models;
using Almacen.Resources;
using Almacen.Adapter;
using Rendara.XamarinSqliteBase.Model;
using Almacen.ViewModels.Base;

namespace Almacen.ViewModels.Producto
{
    public class GuardarProductoConCodigoBarras : ViewModelWebServiceBase<BaseItemNubbix>
    {
        protected override string NombreDialogoPermisos => String.Empty;
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        public GuardarProductoConCodigoBarras()
        {
        }

        /// <summary>
        /// Returns true only when the remote save answered and the local copy was written. Every
        /// failure path shows an error, logs it and returns false.
        /// </summary>
        public async Task<bool> SaveProductoWithCodigoBarras(Models.CodigoBarras codigoBarras, Models.Articulo producto)
        {
            try
            {
                // Built before validation so each failure log carries the code and the article
                // name. producto must be non-null here, or the catch block reports a generic save
                // error.
                string texto1 = $"{AppResource.ErrorGuardarCodigoBarras}{codigoBarras?.Codigo}{AppResource.EnElArticulo}{producto.Nombre}";
                if (codigoBarras == null || string.IsNullOrEmpty(codigoBarras.Codigo))
                {
                    _dialogService.ShowError(AppResource.ErrorCodigoBarras);
                    GlobalValues.LOG.WriteLog(DateTime.UtcNow, typeof(GuardarProductoConCodigoBarras).ToString(), "SaveProductoWithCodigoBarras", texto1);
                    return false;
                }
                if (codigoBarras.IdArticulo == 0)
                {
                    _dialogService.ShowError(AppResource.ErrorArticulo);
                    GlobalValues.LOG.WriteLog(DateTime.UtcNow, typeof(GuardarProductoConCodigoBarras).ToString(), "SaveProductoWithCodigoBarras", texto1);
                    return false;
                }

                var adaptadorCodigoBarras = new AdapterCodigoBarras();

                var result = new Almacen.Models.CodigoBarras();
                var BarrasNubbix = new Models.CodigoBarras();

                // A product without IdNubbix is sent with 0.
                BarrasNubbix = await WebService.SaveCodigoBarras(codigoBarras.Codigo, producto.IdNubbix.GetValueOrDefault());

                // result was just created, so storing depends on the service having returned a
                // record. The adapter maps that record into result before it is saved.
                if (result != null && BarrasNubbix != null)
                {
                    await adaptadorCodigoBarras.FillEntidadToBBDD(BarrasNubbix, result);

                    await SqliteService.SaveItemAsync<Models.CodigoBarras>(result);
                    return true;
                }

                _dialogService.ShowError(texto1);
                GlobalValues.LOG.WriteLog(DateTime.UtcNow, typeof(GuardarProductoConCodigoBarras).ToString(), "SaveProductoWithCodigoBarras", texto1);
                return false;
            }
            catch (Exception Excepcion)
            {
                _dialogService.ShowError(AppResource.ErrorGuardarProducto);
                GlobalValues.LOG.WriteLogErr(typeof(GuardarProductoConCodigoBarras).ToString(), "SaveProductoWithCodigoBarras", Excepcion);
                return false;
            }

        }
    }
}
