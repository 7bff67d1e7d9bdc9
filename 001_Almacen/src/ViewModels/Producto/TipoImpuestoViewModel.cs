/*
 * Binds TipoImpuesto entities to the shared web-service view model base and overrides only the two
 * permission settings.
 */
using Almacen.Models;
using Almacen.ViewModels.Base;

namespace Almacen.ViewModels.Producto
{
    public class TipoImpuestoViewModel : ViewModelWebServiceBase<TipoImpuesto>
    {
        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoQuatera => GlobalValues.IdGrupoPermisos;
    }
}
