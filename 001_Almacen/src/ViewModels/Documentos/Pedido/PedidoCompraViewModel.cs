/*
 * Handles one purchase order and its detail lines stored in SQLite. LoadEntity reloads each line
 * with its child objects, and PostLoadEntity copies the header fields, the line list and the date
 * and time into view-model properties. PreSaveEntity copies them back, rebuilds the lines and
 * values the document so that SaveEntity can store the header and lines and drop lines the user
 * removed. RemoveEntity deletes the lines before the header. Errors are written to
 * GlobalValues.LOG rather than thrown.
 */
using Rendara.XamarinViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using MoreLinq;
using Almacen.ViewModels.Documentos.Base;
using Almacen.Models;

namespace Almacen.ViewModels.Documentos.Pedido
{
    public class PedidoCompraViewModel : DocumentoBaseViewModel<PedidoCompra, PedidoCompraDetalle, PedidoCompraDetalleViewModel>
    {
        protected override string NombreDialogoPermisos => string.Empty;
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        /// <summary>
        /// The date is set after the base defaults, so it replaces any date the base assigned.
        /// </summary>
        public override async Task SetDefaultValues()
        {
            await base.SetDefaultValues();
            Entity.Fecha = DateTime.Now;
        }

        public async override Task LoadEntity(int id)
        {
            await base.LoadEntity(id);
            // The lines are collected separately and assigned only after every fetch succeeds, so
            // a failure partway through leaves the collection from base.LoadEntity in place.
            ObservableCollection<PedidoCompraDetalle> pedidosCompraDetalle = new ObservableCollection<PedidoCompraDetalle>();

            try
            {
                foreach (var p in Entity.PedidosCompraDetalle)
                {
                    // Each line is fetched again with its children so that navigation properties
                    // such as Producto are filled.
                    pedidosCompraDetalle.Add(await SqliteService.GetItemWithChildrenAsync<PedidoCompraDetalle>(p.Id));
                }
                Entity.PedidosCompraDetalle = pedidosCompraDetalle;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraViewModel).ToString(), nameof(LoadEntity), ex);
            }
        }

        public async override Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            // PreSaveEntity writes these properties back to the entity, so edits live here until
            // saving.
            NumeroDocumento = Entity.NumeroDocumento;
            Cuenta = Entity.Cuenta;
            CompraSerie = Entity.CompraSerie;

            // A null line list becomes an empty collection, so the detail list is never null after
            // loading.
            if (Entity.PedidosCompraDetalle != null)
                DocumentosDetalle = new ObservableCollection<Rendara.StandardEntitiesBase.IEntidadDocumentoDetalle>(Entity.PedidosCompraDetalle);
            else
                DocumentosDetalle = new ObservableCollection<Rendara.StandardEntitiesBase.IEntidadDocumentoDetalle>();

            if (Entity.Id == 0)
                Entity.Fecha = DateTime.Now;

            // The person is the stored Persona whose IdNubbix matches the user's associated ERP
            // person. If there is no match, IdPersona keeps its previous value.
            Entity.Persona = (await SqliteService.GetItemsAsync<Persona>(w => w.IdNubbix == GlobalValues.Tokenusuario.Erp.PersonaAsociada))?.FirstOrDefault();
            if (Entity.Persona != null)
                Entity.IdPersona = Entity.Persona.Id;

            // When user options exist, their state overwrites the loaded state, even on an
            // existing order.
            if (this.OpcionesUsuario != null)
                Entity.EstadoDocumento = OpcionesUsuario.EstadoDocumento;

            // The date is split into day and time of day. For example, 14:05:30.250 gives Hora
            // 14:05:30, so milliseconds are dropped. PreSaveEntity joins them again.
            Hora = new TimeSpan(Entity.Fecha.Hour, Entity.Fecha.Minute, Entity.Fecha.Second);
            Fecha = Entity.Fecha;

            AsignarValoresPorDefecto();
        }

        protected override async Task<bool> SaveEntity()
        {
            try
            {
                // This is read before saving because afterwards Entity.Id is used as the order's
                // key.
                var esNuevo = Entity.Id == 0;

                // Every line takes the header's person before being stored.
                foreach (var d in Entity.PedidosCompraDetalle)
                {
                    d.IdPersona = Entity.IdPersona;
                    d.Persona = Entity.Persona;
                }
                await SqliteService.SaveItemWithChildrenAsync(Entity);

                // The lines are saved a second time so each one carries the order's Id in
                // IdPedidoCompra.
                Entity.PedidosCompraDetalle.ForEach(w => w.IdPedidoCompra = Entity.Id);
                await SqliteService.SaveItemsAsync(Entity.PedidosCompraDetalle);

                // Stored lines of an existing order that are no longer in the collection are removed.
                if (!esNuevo)
                    await DeleteOldDetalles();

                return true;
            }
            catch (Exception exp)
            {
                GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraViewModel).ToString(), nameof(SaveEntity), exp);
                // Callers receive false instead of an exception.
                return false;
            }
        }

        protected override void SaveLog()
        {
            try
            {
                // With no lines, the log shows an empty detail list.
                var LogDetalle = this.Entity.PedidosCompraDetalle != null ? string.Join(" ; ", this.Entity.PedidosCompraDetalle.Select(GetLogDetalle)) : string.Empty;
                var LogMessage = $"[{DateTime.Now}] {GetLogCabecera()}, Detalles: [{LogDetalle}]";
                GlobalValues.LOG.WriteLog(Rendara.XamarinLogBase.LevelLog.TRACE, "Pedido Compra Guardado", $"{typeof(PedidoCompraViewModel)}.{nameof(this.SaveEntity)}", LogMessage);
            }
            catch { }
        }

        /// <summary>
        /// For example, product 7 with no loaded Producto, 3 units at 1.5 logs "IdProducto: 7 - ,
        /// Uds: 3, PrecioUnd: 1.5".
        /// </summary>
        private string GetLogDetalle(PedidoCompraDetalle detalle)
            => $"IdProducto: {$"{detalle.IdProductoServicio} - {detalle.Producto?.Nombre}"}, Uds: {detalle.Unidades}, PrecioUnd: {detalle.PrecioUnidad}";

        private string GetLogCabecera()
            => $"Id: {Entity.Id}, Doc: {Entity.NumeroDocumento}, IdCuenta: {$"{Entity.Cuenta?.Id} - {Entity.Cuenta?.Nombre}"}, Importe: {Entity.TotalImporte}";

        private async Task DeleteOldDetalles()
        {
            try
            {
                var detallesBorrar = (await this.SqliteService.GetItemsAsync<PedidoCompraDetalle>(w => w.IdPedidoCompra == this.Entity.Id)).Where(w => !this.Entity.PedidosCompraDetalle.Select(o => o.Id).Contains(w.Id));
                await this.SqliteService.DeleteItemsAsync(detallesBorrar);
            }
            catch (Exception exp)
            {
                // A failure here is only logged, so SaveEntity still returns true.
                GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraViewModel).ToString(), nameof(DeleteOldDetalles), exp);
            }
        }

        protected async override Task<bool> RemoveEntity()
        {
            try
            {
                // Lines are removed by order Id before base.RemoveEntity deletes the header. The
                // method returns true even when either step throws.
                await SqliteService.DeleteItemsAsync<PedidoCompraDetalle>(w => w.IdPedidoCompra == this.Entity.Id);
                await base.RemoveEntity();
            }
            catch (Exception exp)
            {
                GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraViewModel).ToString(), nameof(RemoveEntity), exp);

            }

            return true;
        }

        private void AsignarValoresPorDefecto()
        {

            // A series that was already loaded is kept. The user's default series fills only an
            // empty one.
            if (CompraSerie == null && this.OpcionesUsuario != null)
            {
                CompraSerie = this.OpcionesUsuario.Serie;
            }
        }

        protected async override Task PreSaveEntity()
        {
            await base.PreSaveEntity();
            Entity.NumeroDocumento = NumeroDocumento;
            Entity.Cuenta = Cuenta;
            Entity.CompraSerie = CompraSerie;

            if (CompraSerie != null)
                Entity.IdCompraSerie = CompraSerie.Id;

            // The day comes from Fecha and the time from Hora.
            Entity.Fecha = new DateTime(Fecha.Year, Fecha.Month, Fecha.Day, Hora.Hours, Hora.Minutes, Hora.Seconds);

            // Every item in DocumentosDetalle must be a PedidoCompraDetalle, or Cast throws. The
            // rebuilt list is what ValorarDocumento receives.
            Entity.PedidosCompraDetalle = new ObservableCollection<PedidoCompraDetalle>(DocumentosDetalle.Cast<PedidoCompraDetalle>());
            UtilsService.ValorarDocumento(Entity, Entity.PedidosCompraDetalle);
        }

        public override PedidoCompraDetalle CreateNewItemDetailFromProducto(Articulo articulo, string codigoBarras)
        {
            // A new line has one unit at price zero with no discount. A missing unit or tax id on
            // the article becomes 0.
            var result = new PedidoCompraDetalle()
            {
                Producto = articulo,
                Unidades = 1,
                PrecioUnidad = 0,
                DescuentoPorcentaje = 0,
                DescuentoUnidad = 0,
                DetalleLinea = articulo.Nombre,
                UnidadMedida = articulo.UnidadesMedida,
                IdUnidadMedida = articulo.IdUnidadMedida.GetValueOrDefault(),
                IdTipoImpuesto = articulo.IdTipoImpuesto.GetValueOrDefault(),
                TipoImpuesto = articulo.TipoImpuesto,
            };

            return result;
        }
    }
}
