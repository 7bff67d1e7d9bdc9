/*
 * Synchronizes document states, reading EstadosDocumentoResponse items from the document-state
 * endpoint and storing them as EstadoDocumento rows.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Models.Rest;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorEstadosDocumento : SincronizadorBase<EstadosDocumentoResponse, EstadoDocumento>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetEstadosDocumento);
        }

        protected override TypeService GetTypeService()
        {
            // Returns the enum's default value rather than the AllInOneApi used by most sibling
            // synchronizers.
            return default(TypeService);
        }
    }
}
