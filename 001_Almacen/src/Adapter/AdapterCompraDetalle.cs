/*
 * Maps a purchase detail row from local SQLite ids to the ids held in each record's IdNubbix. The
 * base adapter fills the target first. Each referenced article, warehouse, person, tax type, unit
 * of measure, second product-service and unit conversion is then looked up in SQLite, and that
 * record's IdNubbix is copied onto the target. Conversion entries pass through
 * AdapterCompraDetalleVariableValorConversion, which hands each nested value to
 * AdapterVariableValorConversion.
 */
using Almacen.Models;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqliteBase;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Almacen.Adapter
{
    public class AdapterCompraDetalle : BaseAdapter<CompraDetalle>
    {
        /// <summary>
        /// Writes onto target while reading local ids from source. When a referenced record is not
        /// found, int ids become 0 and nullable ones become null. Most lookups have their own try
        /// block, so a failure is logged and the remaining fields are still mapped.
        /// </summary>
        public override async Task FillEntidadToNubbix(CompraDetalle source, CompraDetalle target)
        {

            // Round-trips source through JSON so the base adapter gets a separate copy. Whatever
            // base does with its first argument never reaches the caller's source, which the
            // lookups below still read.
            var sourceModified = JsonConvert.DeserializeObject<CompraDetalle>(JsonConvert.SerializeObject(source));

            await base.FillEntidadToNubbix(sourceModified, target);

            try
            {
                // The article uses only the scalar IdProductoServicio, with no navigation-object
                // branch. Example: local id 7 whose row has IdNubbix 120 gives 120; no row gives
                // 0.
                var articulo = await SqliteService.GetItemWithChildrenAsync<Articulo>(source.IdProductoServicio);
                target.IdProductoServicio = articulo?.IdNubbix ?? 0;
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraDetalle).ToString(), "FillEntidadToNubbix - Articulo", e);
            }

            try
            {
                // The navigation object's Id is used when the object is present and the Id is
                // non-zero; otherwise the scalar IdAlmacen is used. Example: Almacen null and
                // IdAlmacen 5 looks up row 5.
                if (source.Almacen != null && source.Almacen?.Id != 0)
                {
                    var almacen = await SqliteService.GetItemWithChildrenAsync<Almacen.Models.Almacen>(source.Almacen.Id);
                    target.IdAlmacen = almacen?.IdNubbix ?? 0;
                }
                else
                {
                    var almacen = await SqliteService.GetItemWithChildrenAsync<Almacen.Models.Almacen>(source.IdAlmacen);
                    target.IdAlmacen = almacen?.IdNubbix ?? 0;
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraDetalle).ToString(), "FillEntidadToNubbix - Almacen", e);
            }

            try
            {
                var persona = await SqliteService.GetItemWithChildrenAsync<Persona>(source.IdPersona);
                target.IdPersona = persona?.IdNubbix ?? 0;
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraDetalle).ToString(), "FillEntidadToNubbix - Persona", e);
            }

            try
            {
                if (source.TipoImpuesto != null && source.TipoImpuesto?.Id != 0)
                {
                    var tipoImpuesto = await SqliteService.GetItemWithChildrenAsync<TipoImpuesto>(source.TipoImpuesto.Id);
                    target.IdTipoImpuesto = tipoImpuesto?.IdNubbix ?? 0;
                }
                else
                {
                    var tipoImpuesto = await SqliteService.GetItemWithChildrenAsync<TipoImpuesto>(source.IdTipoImpuesto);
                    target.IdTipoImpuesto = tipoImpuesto?.IdNubbix ?? 0;
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraDetalle).ToString(), "FillEntidadToNubbix - TipoImpuesto", e);
            }

            try
            {
                if (source.UnidadMedida != null && source.UnidadMedida?.Id != 0)
                {
                    var unidadMedida = await SqliteService.GetItemWithChildrenAsync<UnidadesMedida>(source.UnidadMedida.Id);
                    target.IdUnidadMedida = unidadMedida?.IdNubbix ?? 0;
                }
                else
                {
                    var unidadMedida = await SqliteService.GetItemWithChildrenAsync<UnidadesMedida>(source.IdUnidadMedida);
                    target.IdUnidadMedida = unidadMedida?.IdNubbix ?? 0;
                }
                // Clears the nested unit object once its id is mapped; this is skipped if the
                // lookup threw.
                target.UnidadMedida = null;
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraDetalle).ToString(), "FillEntidadToNubbix - UnidadMedida", e);
            }

            try
            {
                // If neither the object nor IdProductoServicio2N is set, the target keeps whatever
                // the base fill left.
                if (source.ProductoServicio2N != null && source.ProductoServicio2N?.Id != 0)
                {
                    var productoServicio2N = await SqliteService.GetItemWithChildrenAsync<ProductoServicio2N>(source.ProductoServicio2N.Id);
                    target.IdProductoServicio2N = productoServicio2N?.IdNubbix ?? null;
                }
                else
                    if (source.IdProductoServicio2N.HasValue)
                {
                    var productoServicio2N = await SqliteService.GetItemWithChildrenAsync<ProductoServicio2N>(source.IdProductoServicio2N.Value);
                    target.IdProductoServicio2N = productoServicio2N?.IdNubbix ?? null;
                }

                // A remote id of 0 is stored as null, not 0.
                if (target.IdProductoServicio2N == 0)
                {
                    target.IdProductoServicio2N = null;
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AdapterCompraDetalle).ToString(), "FillEntidadToNubbix - ProductoServicio2N", e);
            }

            // Applies the 0-to-null rule outside the try as well, so it also holds when the lookup
            // above threw.
            if (target.IdProductoServicio2N == 0)
            {
                target.IdProductoServicio2N = null;
            }

            // This lookup has no try block, so a SQLite failure here propagates to the caller.
            if (source.IdUnidadMedidaConversion.HasValue)
            {
                var productoServicio2N = await SqliteService.GetItemWithChildrenAsync<UnidadMedidaConversion>(source.IdUnidadMedidaConversion.Value);
                target.IdUnidadMedidaConversion = productoServicio2N?.IdNubbix ?? null;
            }


            if (source.CompraDetallesVariableValorConversiones != null && source.CompraDetallesVariableValorConversiones.Any())
            {
                // The target takes source's collection itself. Each item is then converted in
                // place, passed as both source and target.
                target.CompraDetallesVariableValorConversiones = source.CompraDetallesVariableValorConversiones;
                foreach (var item in target.CompraDetallesVariableValorConversiones)
                {
                    await new AdapterCompraDetalleVariableValorConversion().FillEntidadToNubbix(item, item);
                }
            }
        }
    }

    /// <summary>
    /// Converts one conversion entry: the base fill first, then its nested VariableValorConversion.
    /// </summary>
    class AdapterCompraDetalleVariableValorConversion : BaseAdapter<CompraDetalleVariableValorConversion>
    {
        public override async Task FillEntidadToNubbix(CompraDetalleVariableValorConversion source, CompraDetalleVariableValorConversion target)
        {
            await base.FillEntidadToNubbix(source, target);
            // Copies the nested reference before converting it, so the nested converter writes
            // onto the object now held by target.
            target.VariableValorConversion = source.VariableValorConversion;
            if (source.VariableValorConversion != null)
            {
                await new AdapterVariableValorConversion().FillEntidadToNubbix(source.VariableValorConversion, target.VariableValorConversion);
            }
        }
    }
}
