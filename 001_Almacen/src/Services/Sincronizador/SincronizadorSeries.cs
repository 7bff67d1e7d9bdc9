/*
 * Synchronizes purchase series, reading SerieCompraResponse items from the purchase-series
 * endpoint and storing them as Serie rows.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Models.Rest;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorSeries : SincronizadorBase<SerieCompraResponse, Serie>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetSeriesCompra);
        }

        protected override TypeService GetTypeService()
        {
            // Returns the enum's default value rather than AllInOneApi.
            return default(TypeService);
        }
    }
}
