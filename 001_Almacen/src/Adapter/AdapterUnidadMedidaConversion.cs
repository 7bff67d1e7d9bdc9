using System.Linq;
using System.Threading.Tasks;
using Almacen.Models;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqlite;

namespace Almacen.Adapter
{
    /// <summary>
    /// Adaptador de las entidades UnidadesMedidasConversiones para equiparar el modelo del framework,
    /// con el modelo de la base de datos de nubbix
    /// </summary>
    public class AdapterUnidadMedidaConversion : BaseAdapter<UnidadMedidaConversion>
    {
        /// <summary>
        /// Asigna la entidad de origen a la entidad de destino, cambiando los modelos de los
        /// campos de una entidad a otra
        /// </summary>
        public async override Task FillEntidadToNubbix(UnidadMedidaConversion source, UnidadMedidaConversion target)
        {
            // Both unit ids are swapped for their cloud ids, and a unit that is not found sends 0.
            await base.FillEntidadToNubbix(source, target);
            target.IdUnidadMedidaDestino = (await SqliteService.GetItemWithChildrenAsync<UnidadesMedida>(source.IdUnidadMedidaDestino, false))?.IdNubbix ?? 0;
            target.IdUnidadMedidaOrigen = (await SqliteService.GetItemWithChildrenAsync<UnidadesMedida>(source.IdUnidadMedidaOrigen, false))?.IdNubbix ?? 0;
        }

        /// <summary>
        /// Asigna la entidad de origen a la entidad de destino, cambiando los modelos de los
        /// campos de una entidad a otra
        /// </summary>
        public async override Task FillEntidadToBBDD(UnidadMedidaConversion source, UnidadMedidaConversion target)
        {
            await base.FillEntidadToBBDD(source, target);
            // Local units are found by IdNubbix; with duplicates the first row wins, and a missing
            // unit leaves 0.
            target.IdUnidadMedidaDestino = (await SqliteService.GetItemsAsync<UnidadesMedida>(w => w.IdNubbix == source.IdUnidadMedidaDestino))?.FirstOrDefault()?.Id ?? 0;
            target.IdUnidadMedidaOrigen = (await SqliteService.GetItemsAsync<UnidadesMedida>(w => w.IdNubbix == source.IdUnidadMedidaOrigen))?.FirstOrDefault()?.Id ?? 0;
        }
    }
}
