/*
 * Loads a supplier record with its related children from the local SQLite store, using a service
 * resolved from the locator when the helper is built. Any exception during the load is logged and
 * the method returns null.
 */
using System;
using System.Threading.Tasks;
using Rendara.XamarinSqliteBase;

namespace Almacen.ViewModels.Proveedor
{
    public class ProveedorHelper
    {
        protected ISqliteService SqliteService;


        public ProveedorHelper()
        {
            SqliteService = Rendara.XamarinViewModelsBase.Locator.Instance.Resolve<ISqliteService>();
        }

        public async Task<Almacen.Models.Proveedor> GetCuentaCompleta(int idCuenta)
        {
            Almacen.Models.Proveedor cuenta = null;

            try
            {
                cuenta = await SqliteService.GetItemWithChildrenAsync<Almacen.Models.Proveedor>(idCuenta, false);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr((typeof(Almacen.Models.Proveedor).ToString()), ("GetCuentaCompleta"), ex);
            }

            return cuenta;
        }
    }
}
