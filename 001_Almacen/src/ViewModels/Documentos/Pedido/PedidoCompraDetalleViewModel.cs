/*
 * Edits one purchase-order line: PostLoadEntity copies the stored line into view-model properties,
 * resolving the product, warehouse, second-level product, conversion unit and its variables, and
 * PreSaveEntity writes them back onto the entity before saving, with SaveLog tracing the result.
 * Quantities move between two scales: when the conversion unit has no formula, the entity stores
 * base units, so loading divides by the unit's Factor and saving multiplies by it again.
 * LoadProducto2N needs Producto loaded first, and the default warehouse is applied only after the
 * stored one was tried.
 */
using Acr.UserDialogs;
using Almacen.ViewModels.Documentos.Base;
using Rendara.XamarinLogBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModels.MessageBus;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.XamarinViewModels;
using Almacen.Views;

using Rendara.XamarinViewModels.ViewModelsBase;
using Rendara.XamarinViewModels.ViewModelsExtendido;
using Rendara.XamarinServiciosWebBase;
using Rendara.Utils.ManejoListados;

namespace Almacen.ViewModels.Documentos.Pedido
{
    public class PedidoCompraDetalleViewModel : DocumentoDetailBaseViewModel<PedidoCompraDetalle>
    {
        #region Métodos
        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();


            // Id 0 means no product is chosen, so Producto is not reloaded.
            if (Entity.Producto.Id != 0)
            {
                Producto = await new ProductosHelper().GetProductoCompleto(Entity.Producto.Id);
            }


            // Must run after Producto is loaded, because it searches Producto.Productos2N.
            LoadProducto2N();
            if (Entity.Almacen != null)
            {
                AlmacenSelected = Almacenes.FirstOrDefault(w => w.Id == base.Entity.Almacen.Id);
            }

            // The cast drops any fraction of the stored units, so 2.5 becomes 2.
            Unidades = (int)Entity.Unidades;

            // For a new line these three keep the values already on the view model instead of the
            // entity's.
            if (!NewEntity)
            {
                PrecioUnidad = Entity.PrecioUnidad;
                TipoImpuesto = Entity.TipoImpuesto;
                UnidadMedida = Entity.UnidadMedida;
            }

            DescuentoPorcentaje = Entity.DescuentoPorcentaje;
            DescuentoUnidad = Entity.DescuentoUnidad;

            // Runs after the stored warehouse lookup, so the user's default warehouse is only a
            // fallback.
            AsignarValoresPorDefecto();


            UnidadMedidaConversion = await CargarUnidadMedidaConversion(Entity.IdUnidadMedidaConversion);
            await CargarVariablesValorConversion(UnidadMedidaConversion);

            // Saved variable values replace those loaded from the conversion unit just above;
            // without saved values the loaded ones are kept.
            if (Entity.PedidoCompraDetallesVariableValorConversiones != null && Entity.PedidoCompraDetallesVariableValorConversiones.Any())
            {
                VariablesValorConversiones =
                    new ObservableCollection<VariableValorConversion>(
                        Entity.PedidoCompraDetallesVariableValorConversiones.Select(w => w.VariableValorConversion));
            }
            else
            {
                VariablesValorConversiones = VariablesValorConversiones ?? new ObservableCollection<VariableValorConversion>();
            }
            if (!NewEntity)
            {
                UnidadesConversion = Entity.UnidadesConversion;
            }
            else
            {
                // For a new line the converted quantity is derived: Unidades 3 with Factor 12
                // gives 36.
                UnidadesConversion = Unidades * Factor;
            }
            if (UnidadMedidaConversion!=null) {
                // Without a conversion formula the entity holds base units, so the count shown is
                // the stored units divided by the factor: 24 stored with Factor 6 shows 4.
                if (!UnidadMedidaConversion.TieneFormulaConversion.GetValueOrDefault()) {
                    try
                    {
                        Unidades = (int)( Entity.Unidades / UnidadMedidaConversion.Factor);

                    }
                    catch (Exception)
                    {
                        // Any exception from the division or the cast resets the shown count to 0.
                        Unidades = 0;
                    }

                }
            }
        }

        /// <summary>
        /// Writes a trace entry with the order id, the product, the units and the unit price,
        /// labelled with SaveEntity as its source.
        /// </summary>
        protected override void SaveLog()
        {
            var data = $"[{DateTime.Now}] Doc: {Entity.IdPedidoCompra}, IdProducto: {Entity.IdProductoServicio} - {Entity.Producto?.Nombre}, Uds: {Entity.Unidades.ToString()}, PrecioUnd: {Entity.PrecioUnidad}";
            GlobalValues.LOG.WriteLog(LevelLog.TRACE, "Detalle Pedido Compra Guardado", $"{typeof(PedidoCompraDetalleViewModel)}.{nameof(SaveEntity)}", data);
        }

        /// <summary>
        /// Comprueba los valores por defecto cargados en la configuracion de usuario <see cref="OpcionesUsuario"/>
        /// y los carga en la vista.
        /// </summary>
        private void AsignarValoresPorDefecto()
        {
            // Only fills an empty selection, so a warehouse loaded from the entity is never
            // replaced.
            if (AlmacenSelected == null)
            {
                AlmacenSelected = Almacenes.FirstOrDefault(w => w.Id == OpcionesUsuario.IdAlmacen);
            }
        }

        /// <summary>
        /// Expects Producto and AlmacenSelected to be set, since their Id is read without a null
        /// check.
        /// </summary>
        protected override async Task PreSaveEntity()
        {
            await base.PreSaveEntity();

            Entity.Producto = Producto;
            Entity.IdProductoServicio = Producto.Id;

            Entity.Almacen = AlmacenSelected;
            Entity.IdAlmacen = AlmacenSelected.Id;

            Entity.UnidadMedida = UnidadMedida;
            Entity.IdUnidadMedida = UnidadMedida?.Id ?? 0;

            Entity.Unidades = Unidades;
            Entity.PrecioUnidad = PrecioUnidad;

            Entity.TipoImpuesto = TipoImpuesto;
            Entity.IdTipoImpuesto = TipoImpuesto?.Id ?? 0;

            Entity.DescuentoPorcentaje = DescuentoPorcentaje;
            Entity.DescuentoUnidad = DescuentoUnidad;

            Entity.DetalleLinea = Producto?.Nombre;

            Entity.PorcentajeImpuesto = TipoImpuesto?.PorcentajeImpuesto ?? 0;


            Entity.ProductoServicio2N = Producto2N;
            Entity.IdProductoServicio2N = Producto2N?.Id;
            // A conversion unit with Id 0 counts as none, so both the id and the reference are
            // cleared.
            if (UnidadMedidaConversion != null && UnidadMedidaConversion.Id != 0)
            {
                Entity.IdUnidadMedidaConversion = UnidadMedidaConversion?.Id;
                Entity.UnidadMedidaConversion = UnidadMedidaConversion;
            }
            else
            {
                Entity.IdUnidadMedidaConversion = null;
                Entity.UnidadMedidaConversion = null;
            }

            // Rebuilds the variable links from the current list on every save.
            PreSaveVariablesConverion();

            Entity.UnidadesConversion = UnidadesConversion;
            if (UnidadMedidaConversion != null)
            {
                if (!UnidadMedidaConversion.TieneFormulaConversion.GetValueOrDefault())
                {
                    // Reverses the division done on load: 4 units with Factor 6 are stored as 24.
                    Entity.Unidades = Unidades * UnidadMedidaConversion.Factor;
                }
            }

        }

        /// <summary>
        /// Replaces any existing links with one new link per current variable, in list order.
        /// </summary>
        private void PreSaveVariablesConverion()
        {
            Entity.PedidoCompraDetallesVariableValorConversiones = new ObservableCollection<PedidoCompraDetalleVariableValorConversion>();

            foreach (var variable in VariablesValorConversiones)
            {
                var valorConversion = new PedidoCompraDetalleVariableValorConversion() { VariableValorConversion = variable };
                Entity.PedidoCompraDetallesVariableValorConversiones.Add(valorConversion);
            }
        }

        private void LoadProducto2N()
        {
            // A null or 0 id leaves Producto2N unchanged. A missing product or list gives null.
            if (Entity.IdProductoServicio2N.GetValueOrDefault() != 0)
            {
                Producto2N = Producto?.Productos2N?.FirstOrDefault(o => o.Id == Entity.IdProductoServicio2N);
            }
        }

   

        #endregion
    }
}
