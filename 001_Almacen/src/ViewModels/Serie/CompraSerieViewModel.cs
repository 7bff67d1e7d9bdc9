/*
 * Ties the web-service view model base to Serie, with an empty permission dialog name and the
 * global permission group.
 */
using Almacen.Services;

namespace Almacen.ViewModels.Serie
{
    public class CompraSerieViewModel : Base.ViewModelWebServiceBase<Almacen.Models.Serie>
    {
        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoQuatera => GlobalValues.IdGrupoPermisos;
    }
}
