using Almacen.Models;
using Almacen.ViewModels.Serie;
using Rendara.XamarinViewModelsExtendido;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// Finder of the purchase series.
    /// </summary>
    public class BuscadorCompraSerieViewModel : BuscadorBaseViewModel<Models.Serie, CompraSerieViewModel>
    {
    }
}
