using System.Collections.Generic;
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.XamarinViewModelsExtendido;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// Finder of the conversions from one unit of measure, the one whose key the page is opened
    /// with; each conversion shows its destination unit.
    /// </summary>
    public class BuscadorUnidadMedidaConversionViewModel : BuscadorBaseViewModel<UnidadMedidaConversion, UnidadMedidaViewModel>
    {
        private int _idUnidadMedidaOrigen;

        public override Task InitAsync(object navigationData)
        {
            _idUnidadMedidaOrigen = navigationData as int? ?? 0;
            return base.InitAsync(navigationData);
        }

        protected override Task<List<UnidadMedidaConversion>> GetItems()
        {
            return SqliteService.GetItemsWithChildrenAsync<UnidadMedidaConversion>(w => w.IdUnidadMedidaOrigen == _idUnidadMedidaOrigen);
        }
    }
}
