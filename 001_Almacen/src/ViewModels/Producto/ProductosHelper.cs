/*
 * Loads one Articulo by id along with its related child records through the SQLite service
 * resolved at construction. Any exception is logged and swallowed, so callers get null rather than
 * an error.
 */
using Almacen.Models;
using Rendara.StandardEntities;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using System;
using System.Threading.Tasks;

namespace Almacen.ViewModels.Producto
{
    public class ProductosHelper
    {
        protected ISqliteService SqliteService;
        
        public ProductosHelper()
        {
            SqliteService = Locator.Instance.Resolve<ISqliteService>();
        }

        public async Task<Models.Articulo> GetProductoCompleto(int idProducto)
        {
            Models.Articulo producto = null;
            try
            {
                producto = await SqliteService.GetItemWithChildrenAsync<Models.Articulo>(idProducto, false);
            }
            catch(Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosHelper).ToString(), "GetProductoCompleto", e);
            }

            // Callers must check for null: it comes back when the load threw or the service itself
            // returned null.
            return producto;
        }
    }
}
