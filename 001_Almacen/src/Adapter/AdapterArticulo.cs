/*
 * Translates an Articulo and its child records between local ids and IdNubbix values in both
 * directions. The upload path maps the tax type, product group and unit of measure to their
 * IdNubbix, then converts every barcode and ProductoServicio2N child in place. The download path
 * maps the same references back to local ids and converts the barcodes through
 * AdapterCodigoBarras.
 */
using Almacen.Models;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqliteBase.Dao;
using System.Linq;
using System.Threading.Tasks;

namespace Almacen.Adapter
{
    public class AdapterArticulo : BaseAdapter<Articulo>
    {
        #region Upload
        public override async Task FillEntidadToNubbix(Articulo source, Articulo target)
        {
            await base.FillEntidadToNubbix(source, target);
            // Null or 0 references are skipped, so target keeps whatever the base call left. A set
            // id with no local row becomes null.
            if (source.IdTipoImpuesto != null && source.IdTipoImpuesto != 0)
                target.IdTipoImpuesto = (await SqliteService.GetItemWithChildrenAsync<TipoImpuesto>(source.IdTipoImpuesto.Value))?.IdNubbix;
            if (source.IdGrupoProducto != null && source.IdGrupoProducto != 0)
                target.IdGrupoProducto = (await SqliteService.GetItemWithChildrenAsync<GrupoProducto>(source.IdGrupoProducto.Value))?.IdNubbix;
            if (source.IdUnidadMedida != null && source.IdUnidadMedida != 0)
                target.IdUnidadMedida = (await SqliteService.GetItemWithChildrenAsync<UnidadesMedida>(source.IdUnidadMedida.Value))?.IdNubbix;
            if (source.CodigosBarras != null && source.CodigosBarras.Count > 0)
            {
                foreach (var item in source.CodigosBarras)
                {
                    // Each barcode is both source and target, so the child objects inside source
                    // are rewritten with remote ids.
                    await new AdapterCodigoBarras().FillEntidadToNubbix(item, item);
                }
            }
            if (source.Productos2N != null && source.Productos2N.Count > 0)
            {
                foreach (var item in source.Productos2N)
                {
                    // Children point at the parent's IdNubbix as it stands after the base call,
                    // and an article without one yet gives 0.
                    item.IdProductoServicio = target.IdNubbix.GetValueOrDefault();
                    await new BaseAdapter<ProductoServicio2N>().FillEntidadToNubbix(item, item);
                }
            }
        }
        #endregion
        #region Download
        public override async Task FillEntidadToBBDD(Articulo source, Articulo target)
        {
            await base.FillEntidadToBBDD(source, target);
            // GetValueOrDefault treats null and 0 alike, so only nonzero remote ids are looked up.
            if (source.IdTipoImpuesto.GetValueOrDefault() != 0)
            {
                // Both the navigation object and its id are set. A miss leaves TipoImpuesto null
                // and the id 0.
                target.TipoImpuesto = (await SqliteService.GetItemsAsync<TipoImpuesto>(w => w.IdNubbix == source.IdTipoImpuesto)).FirstOrDefault();
                target.IdTipoImpuesto = target.TipoImpuesto?.Id ?? 0;
            }
            if (source.IdGrupoProducto.GetValueOrDefault() != 0)
            {
                target.IdGrupoProducto = (await SqliteService.GetItemsAsync<GrupoProducto>(w => w.IdNubbix == source.IdGrupoProducto)).FirstOrDefault()?.Id ?? 0;
            }
            if(source.IdUnidadMedida.GetValueOrDefault() != 0)
            {
                target.UnidadesMedida = (await SqliteService.GetItemsAsync<UnidadesMedida>(w => w.IdNubbix == source.IdUnidadMedida)).FirstOrDefault();
                target.IdUnidadMedida = target.UnidadesMedida?.Id ?? 0;
            }
            else
            {
                // When the remote side sends no unit, the article falls back to the local unit
                // whose IdNubbix is 12, or 0 if no such unit is stored.
                target.UnidadesMedida = (await SqliteService.GetItemsAsync<UnidadesMedida>(w => w.IdNubbix == 12)).FirstOrDefault();
                target.IdUnidadMedida = target.UnidadesMedida?.Id ?? 0;
            }
            if (source.CodigosBarras != null && source.CodigosBarras.Count > 0)
            {
                foreach (var item in source.CodigosBarras)
                {
                    await new AdapterCodigoBarras().FillEntidadToBBDD(item, item);
                }
            }
        }
        #endregion
    }
}
