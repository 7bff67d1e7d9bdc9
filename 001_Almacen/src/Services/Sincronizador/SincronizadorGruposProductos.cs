/*
 * Synchronizes product groups from the AllInOneApi groups endpoint, using GrupoProducto both as
 * response and stored type and leaving the rest of the run to SincronizadorBase.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorGruposProductos : SincronizadorBase<GrupoProducto, GrupoProducto>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetGruposProducto);
        }

        protected override TypeService GetTypeService()
        {
            return TypeService.AllInOneApi;
        }
    }
}
