/*
 * Edits one line of a purchase note (CompraDetalle) whose header arrives through Parameter.
 * PostLoadEntity copies the stored line into the bindable properties: product, second-level
 * product, warehouse, quantities, prices, the conversion unit and its variables. It also turns
 * stored base units back into the units the user edits. PreSaveEntity does the reverse: it writes
 * the properties back to Entity and values the line when the header is valued. It then attaches
 * the conversion data and scales Unidades by the conversion factor. SaveLog records a trace entry
 * of the saved line.
 */
using Almacen.Helpers;
using Almacen.Models;
using Almacen.ViewModels.Documentos.Base;
using Almacen.ViewModels.Producto;
using System;
using System.Linq;
using System.Threading.Tasks;
using Rendara.XamarinLogBase;

namespace Almacen.ViewModels.Documentos.NotaCompra
{
    public class NotaCompraDetalleViewModel : DocumentoDetailBaseViewModel<CompraDetalle>
    {
        /// <summary>
        /// Header of the note. It supplies Valorado, the supplier id and the context for line
        /// valuation.
        /// </summary>
        private CompraMaestro _compraMaestroEntity;

        protected override string NombreDialogoPermisos
        {
            get { return string.Empty; }
        }
        protected override int? IdGrupoPermisoNubbix
        {
            get { return GlobalValues.IdGrupoPermisos; }
        }
        public CompraMaestro CompraMaestroEntity
        {
            get { return _compraMaestroEntity; }
            set
            {
                _compraMaestroEntity = value;
                OnPropertyChanged("CompraMaestroEntity");
            }
        }

        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            // The cast uses as, so a Parameter that is not a CompraMaestro leaves the header null,
            // and Valorado then defaults to true.
            CompraMaestroEntity = Parameter as CompraMaestro;
            Valorado = CompraMaestroEntity?.Valorado ?? true;

            // Entity.ProductoServicio must be non-null here. An Id of 0 means no product is chosen
            // yet, so Producto is left as it is.
            if (Entity.ProductoServicio.Id != 0)
            {
                Producto = await new ProductosHelper().GetProductoCompleto(Entity.ProductoServicio.Id);
            }

            // Must follow the product load, because it searches Producto.Productos2N.
            LoadProducto2N();

            if (Entity.Almacen != null)
            {
                AlmacenSelected = Almacenes.FirstOrDefault(w => w.Id == Entity.Almacen.Id);
            }

            // The cast to int drops any fractional part, so 2.5 stored units show as 2.
            Unidades = (int)Entity.Unidades;
            TipoImpuesto = Entity.TipoImpuesto;
            UnidadMedida = Entity.UnidadMedida;
            DescuentoPorcentaje = Entity.DescuentoPorcentaje;
            DescuentoUnidad = Entity.DescuentoUnidad;

            // Runs after the warehouse is read from the line, so the user's default only applies
            // when the line had none or no match was found.
            AsignarValoresPorDefecto();

            // A stored price of 0 counts as unset and keeps the PrecioUnidad value already held.
            if (Entity.PrecioUnidad != 0)
            {
                PrecioUnidad = Entity.PrecioUnidad;
            }

            //Unidades medida conversión.
            UnidadMedidaConversion = await CargarUnidadMedidaConversion(Entity.IdUnidadMedidaConversion);

            //Variables valor conversión
            await CargarVariablesValorConversion(UnidadMedidaConversion);

            // Variables saved with the line take priority over those loaded for the conversion
            // unit.
            if (Entity.CompraDetallesVariableValorConversiones != null && Entity.CompraDetallesVariableValorConversiones.Any())
            {
                VariablesValorConversiones =
                    new System.Collections.ObjectModel.ObservableCollection<VariableValorConversion>(Entity.CompraDetallesVariableValorConversiones.Select(w => w.VariableValorConversion));


            }
            else
            {
                // Keeps the collection non-null so PreSaveVariablesConverion can iterate it.
                VariablesValorConversiones = VariablesValorConversiones ?? new System.Collections.ObjectModel.ObservableCollection<VariableValorConversion>();
            }

            //Se recupera el valor de las UnidadesConversor
            if (NewEntity == false)
            {
                UnidadesConversion = Entity.UnidadesConversion;
            }
            else
            {
                // A new line derives its converted units, so 3 units with a factor of 12 give 36.
                UnidadesConversion = Unidades * Factor;
            }

            if (UnidadMedidaConversion != null)
            {
                if (UnidadMedidaConversion.TieneFormulaConversion != true)
                {
                    try
                    {
                        // Saved Unidades are in base units (see PreSaveEntity), so 36 / 12
                        // restores 3. If the division or cast throws, Unidades falls back to 0.
                        // With a conversion formula, the units stay as loaded.
                        Unidades = (int)(Entity.Unidades / UnidadMedidaConversion.Factor);
                    }
                    catch (Exception)
                    {
                        Unidades = 0;
                    }
                }
            }

        }

        protected override void SaveLog()
        {
            var texto = $"[{DateTime.Now}] Doc: {Entity.IdCompraMaestro}, IdProducto: {Entity.IdProductoServicio} - {Entity.ProductoServicio?.Nombre}, Uds: {Entity.Unidades.ToString()}, PrecioUnd: {Entity.PrecioUnidad}";

            // The entry is tagged with SaveEntity's name, not SaveLog's.
            GlobalValues.LOG.WriteLog(
                LevelLog.TRACE,
                "Detalle Nota Compra Guardado",
                $"{typeof(NotaCompraDetalleViewModel)}.{nameof(SaveEntity)}",
                texto);
        }

        private void AsignarValoresPorDefecto()
        {
            if (AlmacenSelected == null)
            {
                // Falls back to the warehouse in the user options. The field stays null if no
                // warehouse has that id.
                AlmacenSelected = Almacenes.FirstOrDefault(w => w.Id == OpcionesUsuario.IdAlmacen);
            }
        }

        protected override async Task PreSaveEntity()
        {
            await base.PreSaveEntity();

            // Producto and AlmacenSelected must be non-null, since their Id is read directly.
            Entity.ProductoServicio = Producto;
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
            Entity.Detalle = Producto?.Nombre;
            Entity.PorcentajeImpuesto = TipoImpuesto?.PorcentajeImpuesto ?? 0;
            Entity.ProductoServicio2N = Producto2N;
            Entity.IdProductoServicio2N = Producto2N?.Id ?? 0;
            // Takes the supplier from the loaded navigation when present, otherwise from the
            // header's own id; keeps the line's value if no header was passed.
            Entity.IdPersona = CompraMaestroEntity?.Persona?.Id ?? CompraMaestroEntity?.IdPersona ?? Entity.IdPersona;

            if (Valorado)
            {
                // Valuation runs on Entity.Unidades before the conversion factor is applied
                // further down. Entity is then replaced by the returned line, so every later
                // assignment goes to that object.
                var result = await new CalculoValoracionAlbaran(SqliteService).ValorarLineaCompraDetalle(CompraMaestroEntity, Entity, 0);

                Entity = result;
            }

            // A conversion unit with Id 0 counts as none, and both fields are cleared.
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
            // Relies on VariablesValorConversiones being non-null, which PostLoadEntity ensures.
            PreSaveVariablesConverion();

            Entity.UnidadesConversion = UnidadesConversion;

            if (UnidadMedidaConversion != null)
            {
                if (UnidadMedidaConversion.TieneFormulaConversion != true)
                {
                    // Stores base units, so 3 × 12 saves 36. PostLoadEntity divides them back on
                    // the next load.
                    Entity.Unidades = Unidades * UnidadMedidaConversion.Factor;
                }
            }

        }

        private void PreSaveVariablesConverion()
        {
            // Builds a fresh collection on each save, so variables removed in the editor are not
            // kept from the earlier links.
            Entity.CompraDetallesVariableValorConversiones = new System.Collections.ObjectModel.ObservableCollection<CompraDetalleVariableValorConversion>();

            foreach (var variableValorConversion in VariablesValorConversiones)
            {
                CompraDetalleVariableValorConversion ddetalle = new CompraDetalleVariableValorConversion
                {
                    VariableValorConversion = variableValorConversion
                };

                Entity.CompraDetallesVariableValorConversiones.Add(ddetalle);
            }
        }


        private void LoadProducto2N()
        {
            // Both null and 0 mean no second-level product. Otherwise the lookup yields null if
            // Producto, its list or a matching id is missing.
            if (Entity.IdProductoServicio2N != null && Entity.IdProductoServicio2N != 0)
            {
                Producto2N = Producto?.Productos2N?.FirstOrDefault(o => o.Id == Entity.IdProductoServicio2N);
            }
        }
    }
}
