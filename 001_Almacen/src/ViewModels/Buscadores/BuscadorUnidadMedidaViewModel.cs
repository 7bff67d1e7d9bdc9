using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.XamarinViewModelsExtendido;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// Finder of the units of measure.
    /// </summary>
    public class BuscadorUnidadMedidaViewModel : BuscadorBaseViewModel<UnidadesMedida, UnidadMedidaViewModel>
    {
    }
}
