/*
 * Binds UnidadesMedida entities to the shared web-service view model base and overrides only the
 * two permission settings.
 */
using Almacen.Models;
using Almacen.ViewModels.Base;

namespace Almacen.ViewModels.Producto
{
    public class UnidadMedidaViewModel : ViewModelWebServiceBase<UnidadesMedida>
    {
        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoQuatera => GlobalValues.IdGrupoPermisos;
    }
}
