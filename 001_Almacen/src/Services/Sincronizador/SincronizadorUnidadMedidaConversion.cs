/*
 * Synchronizes unit-of-measure conversions from the AllInOneApi conversion endpoint into local
 * rows of the same type, with a custom update step.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;
using System.Threading.Tasks;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorUnidadMedidaConversion : SincronizadorBase<UnidadMedidaConversion, UnidadMedidaConversion>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetUnidadMedidaConversion);
        }

        protected override TypeService GetTypeService()
        {
            return TypeService.AllInOneApi;
        }

        /// <summary>
        /// Fills the stored conversion from the response through AdapterUnidadMedidaConversion,
        /// which takes the response first and the stored entity second.
        /// </summary>
        protected override async Task UpdateItem(UnidadMedidaConversion itemGuardado, UnidadMedidaConversion itemResponse)
        {
            await new AdapterUnidadMedidaConversion().FillEntidadToBBDD(itemResponse, itemGuardado);
        }
    }
}
