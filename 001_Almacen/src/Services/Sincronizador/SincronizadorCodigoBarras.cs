/*
 * Synchronizes barcodes from the AllInOneApi barcode endpoint into local CodigoBarras rows, using
 * the same type for response and stored item.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;
using System.Threading.Tasks;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorCodigoBarras : SincronizadorBase<CodigoBarras, CodigoBarras>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetCodigosBarras);
        }

        protected override TypeService GetTypeService()
        {
            return TypeService.AllInOneApi;
        }

        /// <summary>
        /// Fills the stored barcode from the response through AdapterCodigoBarras, which takes the
        /// response first and the stored entity second.
        /// </summary>
        protected override async Task UpdateItem(CodigoBarras itemGuardado, CodigoBarras itemResponse)
        {
            await new AdapterCodigoBarras().FillEntidadToBBDD(itemResponse, itemGuardado);
        }
    }
}
