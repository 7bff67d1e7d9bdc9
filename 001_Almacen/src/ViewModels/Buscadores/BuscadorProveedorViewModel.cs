using System.Windows.Input;
using Almacen.ViewModels.Proveedor;
using Rendara.XamarinViewModelsExtendido;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// Finder of the suppliers; NuevoProveedor opens the page that creates one, and the list is
    /// read again when it comes back.
    /// </summary>
    public class BuscadorProveedorViewModel : BuscadorBaseViewModel<Models.Proveedor, ProveedorViewModel>
    {
        public ICommand NuevoProveedor => AddLinea;
    }
}
