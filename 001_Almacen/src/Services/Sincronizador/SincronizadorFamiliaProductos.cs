/*
 * Synchronizes product families from the AllInOneApi families endpoint, using FamiliaProducto both
 * as response and stored type and leaving the rest of the run to SincronizadorBase.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorFamiliaProductos : SincronizadorBase<FamiliaProducto, FamiliaProducto>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetFamiliasProducto);
        }

        protected override TypeService GetTypeService()
        {
            return TypeService.AllInOneApi;
        }
    }
}
