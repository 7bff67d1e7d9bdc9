using System.Linq;
using System.Threading.Tasks;
using Almacen.Models;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqlite;

namespace Almacen.Adapter
{
	/// <summary>
	/// Adaptador de las entidades ProductoServicio para equiparar el modelo del framework,
	/// con el modelo de la base de datos de nubbix
	/// </summary>
	public class AdapterProductoServicio2N : BaseAdapter<ProductoServicio2N>
	{
		/// <summary>
		/// Asigna la entidad de origen a la entidad de destino, cambiando los modelos de los
		/// campos de una entidad a otra
		/// </summary>
		public async override Task FillEntidadToNubbix(ProductoServicio2N source, ProductoServicio2N target)
		{
			// A product id of 0 is left as is and is not looked up, so 0 still means no product.
			await base.FillEntidadToNubbix(source, target);
			if (source.IdProductoServicio != 0)
			{
				// The local product is found by its local Id and its IdNubbix is sent, or 0 when
				// the product is not stored locally.
				target.IdProductoServicio = (await SqliteService.GetItemsWithChildrenAsync<Articulo>(w => w.Id == source.IdProductoServicio, false)).FirstOrDefault()?.IdNubbix ?? 0;
			}
		}

		/// <summary>
		/// Asigna la entidad de origen a la entidad de destino, cambiando los modelos de los
		/// campos de una entidad a otra
		/// </summary>
		public async override Task FillEntidadToBBDD(ProductoServicio2N source, ProductoServicio2N target)
		{
			await base.FillEntidadToBBDD(source, target);
			// Unlike the outgoing direction, 0 is looked up as well; a product whose IdNubbix is 0
			// would match here.
			target.IdProductoServicio = (await SqliteService.GetItemsWithChildrenAsync<Articulo>(w => w.IdNubbix == source.IdProductoServicio, false)).FirstOrDefault()?.Id ?? 0;
		}
	}
}
