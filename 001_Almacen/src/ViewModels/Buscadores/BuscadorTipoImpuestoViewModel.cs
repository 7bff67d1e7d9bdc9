using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.XamarinViewModelsExtendido;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// Finder of the tax types.
    /// </summary>
    public class BuscadorTipoImpuestoViewModel : BuscadorBaseViewModel<TipoImpuesto, TipoImpuestoViewModel>
    {
    }
}
