/*
 * Turns a locally stored purchase header into its IdNubbix-keyed form, in place or onto a separate
 * target. The base adapter copies first; then the date is converted to UTC. Each foreign key
 * (series, warehouse, person, supplier, status) is looked up in SQLite by local id and replaced
 * with that row's IdNubbix. Lines are revalued when there are freight costs, and every detail line
 * is then adapted the same way.
 */
using System;
using System.Threading.Tasks;
using Almacen.Helpers;
using Almacen.Models;
using Rendara.XamarinAdapter;
using Rendara.XamarinViewModelsBase;

namespace Almacen.Adapter
{
	public class AdapterCompraMaestro : BaseAdapter<CompraMaestro>
	{
        public override async Task FillEntidadToNubbix(CompraMaestro source, CompraMaestro target)
        {
            // Runs first so that the key translations below overwrite whatever the base copy put
            // in these fields.
            await base.FillEntidadToNubbix(source, target);
            target.Fecha = source.Fecha.ToUniversalTime();
            

            try
            {
                // Prefers the loaded navigation object's Id and falls back to the scalar IdSerie;
                // if no row is found the target gets 0.
                if (source.CompraSerie != null && source.CompraSerie.Id != 0)
                {
                    target.IdSerie = (await SqliteService.GetItemWithChildrenAsync<Serie>(source.CompraSerie.Id, false))?.IdNubbix ?? 0;
                }
                else
                {
                    target.IdSerie = (await SqliteService.GetItemWithChildrenAsync<Serie>(source.IdSerie, false))?.IdNubbix ?? 0;
                }
            }
            catch (Exception ex)
            {
                // A failed lookup is only logged, so that field keeps its earlier value and the
                // remaining translations still run.
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraMaestro).ToString(), "FillEntidadToNubbix - Serie", ex);

            }
            try
            {
                // Only positive warehouse ids are translated; 0 or negative leaves the value from
                // the base copy.
                if (source.IdAlmacen > 0)
                {
                    target.IdAlmacen = (await SqliteService.GetItemWithChildrenAsync<Models.Almacen>(source.IdAlmacen, false))?.IdNubbix ?? 0;
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraMaestro).ToString(), "FillEntidadToNubbix - Almacen", ex);

            }

            

            try
            {
                if (source.Persona != null && source.Persona.Id != 0)
                {
                    target.IdPersona = (await SqliteService.GetItemWithChildrenAsync<Persona>(source.Persona.Id, false))?.IdNubbix ?? 0;
                }
                else
                {
                    target.IdPersona = (await SqliteService.GetItemWithChildrenAsync<Persona>(source.IdPersona, false))?.IdNubbix ?? 0;
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraMaestro).ToString(), "FillEntidadToNubbix - Persona", ex);

            }
            try
            {
                if (source.Cuenta != null && source.Cuenta.Id != 0)
                {
                    target.IdProveedor = (await SqliteService.GetItemWithChildrenAsync<Proveedor>(source.Cuenta.Id, false))?.IdNubbix ?? 0;
                }
                else
                {
                    target.IdProveedor = (await SqliteService.GetItemWithChildrenAsync<Proveedor>(source.IdProveedor, false))?.IdNubbix ?? 0;
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraMaestro).ToString(), "FillEntidadToNubbix - Proveedor", ex);

            }
            //*** ASIGNACIÓN DE ESTADOS
            try
            {
                if (source.EstadoDocumento != null && source.EstadoDocumento.Id != 0)
                {
                    target.IdEstado = (await SqliteService.GetItemWithChildrenAsync<EstadoDocumento>(source.EstadoDocumento.Id, false))?.IdNubbix ?? 0;
                }
                else
                {
                    target.IdEstado = (await SqliteService.GetItemWithChildrenAsync<EstadoDocumento>(source.IdEstado, false))?.IdNubbix ?? 0;
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraMaestro).ToString(), "FillEntidadToNubbix - Estado", ex);
            }

            // Revaluation runs only when freight is above zero. Reassigning target changes only
            // this method's local reference, so the steps after it work on the returned object.
            if (source.TotalGastosPorte > 0)
            {
                target = await new CalculoValoracionAlbaran(Locator.Instance.Resolve<Rendara.XamarinSqliteBase.ISqliteService>()).ValorarLineasConGastosPorte(target);
            }

            // The purchase-order id is copied as is, without translation, and only when it is
            // neither null nor 0.
            if (source.IdPedidoCompra != null && source.IdPedidoCompra != 0)
            {
                target.IdPedidoCompra = source.IdPedidoCompra;
            }

            // Each line is passed as both source and target, so it is converted in place.
            foreach (var itemDetalle in target.ComprasDetalle)
                await new AdapterCompraDetalle().FillEntidadToNubbix(itemDetalle, itemDetalle);
        }
    }
}
