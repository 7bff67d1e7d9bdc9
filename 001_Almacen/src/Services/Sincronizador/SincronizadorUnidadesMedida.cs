/*
 * Synchronizes units of measure from the AllInOneApi units endpoint, using UnidadesMedida both as
 * response and stored type and leaving the rest to SincronizadorBase.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorUnidadesMedida : SincronizadorBase<UnidadesMedida, UnidadesMedida>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetUnidadesMedidas);
        }

        protected override TypeService GetTypeService()
        {
            return TypeService.AllInOneApi;
        }
    }
}
