/*
 * Synchronizes local data by running a fixed sequence of per-entity synchronizers one after
 * another and folding their outcomes into one boolean. Stock is synchronized last, and only when
 * the first stored user-options row asks for it. An exception from any step stops the sequence, is
 * logged, and yields false.
 */
using Almacen.Models;
using Almacen.Services.Sincronizador;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Almacen.ViewModels
{
    public class SincronizadorManager : Rendara.XamarinViewModels.ViewModelBase
    {
        /// <summary>
        /// Realiza la tarea de sincronizacion.
        /// </summary>
        /// <param name="cargaInicial">Indica si la tarea de sincronizacion, se ejecuta por primera fez</param>
        public async Task<bool> DoSincronizacion(DateTime? fechaInicioSincronizacion, bool cargaInicial)
        {
            bool resultado = true;

            try
            {
                // Each later line awaits its synchronizer before the && check, so every step still
                // runs after an earlier one returns false. The final value is false if any step
                // returned false.
                resultado = await new SincronizadorAlmacen().SincronizaItemsAsync(false);
                resultado = await new SincronizadorUnidadesMedida().SincronizaItemsAsync(false) && resultado;
                resultado = await new SincronizadorUnidadMedidaConversion().SincronizaItemsAsync(false) && resultado;
                resultado = await new SincronizadorSeries().SincronizaItemsAsync(false) && resultado;
                resultado = await new SincronizadorProveedores().SincronizaItemsAsync(false) && resultado;
                resultado = await new SincronizadorEstadosDocumento().SincronizaItemsAsync(false) && resultado;
                resultado = await new SincronizadorTiposImpuesto().SincronizaItemsAsync(false) && resultado;
                resultado = await new SincronizadorGruposProductos().SincronizaItemsAsync(false) && resultado;

                resultado = await new SincronizadorFamiliaProductos().SincronizaItemsAsync(false) && resultado;

                // Only the articles step receives cargaInicial; every other synchronizer is called
                // with false.
                resultado = await new SincronizadorArticulos().SincronizaItemsAsync(cargaInicial) && resultado;
                resultado = await new SincronizadorCodigoBarras().SincronizaItemsAsync(false) && resultado;
                resultado = await new SincronizadorPersona().SincronizaItemsAsync(false) && resultado;
                resultado = await SincronizarStock() && resultado;
            }
            catch (Exception ex)
            {
                // An exception skips all remaining steps.
                GlobalValues.LOG.WriteLogErr(typeof(SincronizadorManager).ToString(), nameof(DoSincronizacion), ex);
                return false;
            }

            if (!resultado)
            {
                return false;
            }

            return true;
        }

        private async Task<bool> SincronizarStock()
        {
            List<OpcionesUsuario> _opciones = await Locator.Instance.Resolve<ISqliteService>().GetItemsAsync<OpcionesUsuario>(null);
            // A null or empty options list, or a null ConsultarStock, leaves _pedirStock null, so
            // stock is not requested.
            bool? _pedirStock = _opciones?.FirstOrDefault()?.ConsultarStock;

            if(_pedirStock == true)
            {
                return await new SincronizadorAlmacenProducto().SincronizaItemsAsync(false);
            }

            // Skipping stock counts as success, so it cannot make DoSincronizacion fail.
            return true;
        }
    }
}
