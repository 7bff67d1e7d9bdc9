/*
 * Synchronizes people from the AllInOneApi persons endpoint, using Persona both as response and
 * stored type and leaving the rest of the run to SincronizadorBase.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorPersona : SincronizadorBase<Persona, Persona>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetPersonas);
        }

        protected override TypeService GetTypeService()
        {
            return TypeService.AllInOneApi;
        }
    }
}
