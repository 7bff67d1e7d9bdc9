/*
 * Maps the tax type, product group and unit of measure of an Articulo between local ids and
 * IdNubbix values, for a response adapter built from the entity pair given to its constructor.
 */
using Almacen.Models;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqliteBase.Dao;
using System.Linq;
using System.Threading.Tasks;

namespace Almacen.Adapter
{
    public class AdapterArticuloResponse : BaseAdapterRespose<Articulo,Articulo>
    {
        public AdapterArticuloResponse(Articulo entity, Articulo ef) : base(entity, ef)
        {
        }
        #region Upload
        public override async Task FillEntidadToNubbix(Articulo source, Articulo target)
        {
            await base.FillEntidadToNubbix(source, target);
            // Unlike AdapterArticulo there is no null or zero check here: an unset reference is
            // looked up as key 0, and any miss is stored as 0 rather than null.
            target.IdTipoImpuesto = (await SqliteService.GetItemWithChildrenAsync<TipoImpuesto>(source.IdTipoImpuesto.GetValueOrDefault()))?.IdNubbix ?? 0;
            target.IdGrupoProducto = (await SqliteService.GetItemWithChildrenAsync<GrupoProducto>(source.IdGrupoProducto.GetValueOrDefault()))?.IdNubbix ?? 0;
            target.IdUnidadMedida = (await SqliteService.GetItemWithChildrenAsync<UnidadesMedida>(source.IdUnidadMedida.GetValueOrDefault()))?.IdNubbix ?? 0;
        }
        #endregion
        #region Download
        public override async Task FillEntidadToBBDD(Articulo source, Articulo target)
        {
            await base.FillEntidadToBBDD(source, target);
            // Child collections such as barcodes are left untouched by this adapter in both
            // directions.
            target.IdTipoImpuesto = (await SqliteService.GetItemsAsync<TipoImpuesto>(w => w.IdNubbix == source.IdTipoImpuesto)).FirstOrDefault()?.Id ?? 0;
            target.IdGrupoProducto = (await SqliteService.GetItemsAsync<GrupoProducto>(w => w.IdNubbix == source.IdGrupoProducto)).FirstOrDefault()?.Id ?? 0;
            target.IdUnidadMedida = (await SqliteService.GetItemsAsync<UnidadesMedida>(w => w.IdNubbix == source.IdUnidadMedida)).FirstOrDefault()?.Id ?? 0;
        }
        #endregion
    }
}
