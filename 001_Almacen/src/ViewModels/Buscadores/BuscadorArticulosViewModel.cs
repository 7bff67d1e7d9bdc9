using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.XamarinViewModelsExtendido;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// Finder of the local products; the product picked goes back to the page that opened it.
    /// </summary>
    public class BuscadorArticulosViewModel : BuscadorBaseViewModel<Articulo, ProductoViewModel>
    {
    }
}
