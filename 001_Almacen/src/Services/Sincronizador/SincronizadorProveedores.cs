/*
 * Synchronizes suppliers, reading ProveedorResponse items from the suppliers endpoint and storing
 * them as Proveedor rows.
 */
using Almacen.Models;
using Almacen.Models.Rest;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorProveedores : SincronizadorBase<ProveedorResponse, Proveedor>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetProveedores);
        }

        protected override TypeService GetTypeService()
        {
            // Returns the enum's default value rather than AllInOneApi.
            return default(TypeService);
        }
    }
}
