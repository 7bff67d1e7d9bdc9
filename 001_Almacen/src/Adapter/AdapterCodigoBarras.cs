/*
 * Rewrites a barcode's IdArticulo between the local article Id and its IdNubbix after the base
 * adapter has run. AdapterArticulo calls it on each barcode, passing the same object as source and
 * target.
 */
using Almacen.Models;
using Rendara.XamarinAdapter;
using System.Linq;
using System.Threading.Tasks;
using Rendara.XamarinSqliteBase.Dao;

namespace Almacen.Adapter
{
    public class AdapterCodigoBarras : BaseAdapter<CodigoBarras>
    {
        #region Upload
        public override async Task FillEntidadToNubbix(CodigoBarras source, CodigoBarras target)
        {
            await base.FillEntidadToNubbix(source, target);
            // An article that is not found locally yields 0.
            target.IdArticulo = (await SqliteService.GetItemsAsync<Articulo>(a => a.Id == source.IdArticulo)).FirstOrDefault()?.IdNubbix ?? 0;
        }
        #endregion
        #region Download
        public override async Task FillEntidadToBBDD(CodigoBarras source, CodigoBarras target)
        {
            await base.FillEntidadToBBDD(source, target);
            target.IdArticulo = (await SqliteService.GetItemsAsync<Articulo>(w => w.IdNubbix == source.IdArticulo)).FirstOrDefault()?.Id ?? 0;
        }
        #endregion
    }
} 
