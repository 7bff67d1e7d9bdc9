/*
 * Synchronizes variable-value conversions from the AllInOneApi endpoint into local rows of the
 * same type, leaving the run to SincronizadorBase.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Services.Sincronizador
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly, unlike the public
    /// siblings.
    /// </summary>
    class SincronizadorVariableValorConversion : SincronizadorBase<VariableValorConversion, VariableValorConversion>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetVariableValorConversion);
        }

        protected override TypeService GetTypeService()
        {
            return TypeService.AllInOneApi;
        }
    }
}
