/*
 * Specializes the base synchronizer for warehouse models, using the warehouses service URL as its
 * item source.
 */
using Almacen.Services.ApiRest;
using Rendara.Sincronizador;

namespace Almacen.Services.Sincronizador
{
    public class SincronizadorAlmacen : SincronizadorBase<Models.Almacen, Models.Almacen>
    {
        protected override string GetItemsGetterUri()
        {
            return UrlServicio.GetUrlServicio(TipoUrlServicio.GetAlmacenes);
        }
    }
}
