/*
 * Synchronizes tax types from the AllInOneApi endpoint that returns all of them, using
 * TipoImpuesto both as response and stored type and leaving the rest to SincronizadorBase.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorTiposImpuesto : SincronizadorBase<TipoImpuesto, TipoImpuesto>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetAllTiposImpuesto);
        }

        protected override TypeService GetTypeService()
        {
            return TypeService.AllInOneApi;
        }
    }
}
