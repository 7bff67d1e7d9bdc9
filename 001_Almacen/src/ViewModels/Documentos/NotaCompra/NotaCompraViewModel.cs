/*
 * Drives the screen for a purchase note: a CompraMaestro header with CompraDetalle lines, each
 * line carrying CompraDetalleVariableValorConversion records, all kept in the local SQLite store
 * through SqliteService. Loading reads the header through the base class and then the lines,
 * either from storage or revalued in memory when RefrescarDetalles is false. PostLoadEntity then
 * copies header fields into bindable properties such as NumeroDocumento, Cuenta, CompraSerie,
 * Fecha, Hora, AlmacenSelected, ValoradoFlag and Imagen. Saving runs the other way: PreSaveEntity
 * writes those properties back onto Entity and values it, SaveValidation checks warehouse, number
 * and state, and SaveEntity writes header, then lines, then conversions. Entity and
 * DocumentosDetalle are shared by all these steps, and DocumentosDetalle is the list the lines are
 * rebuilt from before saving.
 */
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Rendara.Utils.AzureStorage.Extensions;
using Rendara.XamarinLogBase;
using Rendara.XamarinViewModels.Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Almacen.ViewModels.Documentos.NotaCompra
{
    public class NotaCompraViewModel : Almacen.ViewModels.Documentos.Base.DocumentoBaseViewModel<CompraMaestro, CompraDetalle, NotaCompraDetalleViewModel>
    {
        /// <summary>
        /// True makes LoadEntityDetalles read the lines from storage; false makes it revalue the
        /// lines already in memory. The object-parameter load puts it back to true when it
        /// finishes.
        /// </summary>
        private bool _refrescarDetalles = true;
        /// <summary>
        /// Bound copy of Entity.Valorado, written back to the entity before saving and before any
        /// line is opened.
        /// </summary>
        private bool _valoradoFlag;
        private ImageSource _imagen;
        private bool _imgFlag;
        private ObservableCollection<Almacen.Models.Almacen> _almacenes;
        private Almacen.Models.Almacen _almacenSelected;

        protected override string NombreDialogoPermisos => string.Empty;
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        public bool RefrescarDetalles
        {
            get => _refrescarDetalles;
            set
            {
                _refrescarDetalles = value;
                OnPropertyChanged(nameof(RefrescarDetalles));
            }
        }
        public bool ValoradoFlag
        {
            get
            {
                return _valoradoFlag;
            }
            set
            {
                _valoradoFlag = value;
                OnPropertyChanged(nameof(ValoradoFlag));
            }
        }

        public ImageSource Imagen
        {
            get
            {
                return _imagen;
            }

            set
            {
                _imagen = value;
                // Keeps ImgFlag in step with the image: any non-null source makes it true, null
                // makes it false.
                ImgFlag = value != null;
                OnPropertyChanged(nameof(Imagen));
            }
        }
        public bool ImgFlag
        {
            get
            {
                return _imgFlag;
            }

            set
            {
                _imgFlag = value;
                OnPropertyChanged(nameof(ImgFlag));
            }
        }

        // The header's warehouse, bound by NotaCompraView's ControlCabeceraDocumento.
        public ObservableCollection<Almacen.Models.Almacen> Almacenes
        {
            get => _almacenes;
            set
            {
                _almacenes = value;
                OnPropertyChanged(nameof(Almacenes));
            }
        }
        public Almacen.Models.Almacen AlmacenSelected
        {
            get => _almacenSelected;
            set
            {
                _almacenSelected = value;
                OnPropertyChanged(nameof(AlmacenSelected));
            }
        }

        public ICommand TakeImageCommand { get; set; }

        protected override void CreateCommands()
        {
            base.CreateCommands();
            TakeImageCommand = new Command(TakeImageExecute);
        }

        public override async Task ProcessData()
        {
            await base.ProcessData();
            // Every stored warehouse is loaded here. PostLoadEntity picks AlmacenSelected from
            // this list, so while the list is still null the selection stays null.
            Almacenes = new ObservableCollection<Almacen.Models.Almacen>(await SqliteService.GetItemsAsync<Almacen.Models.Almacen>());
        }

        public override async Task SetDefaultValues()
        {
            await base.SetDefaultValues();
            Entity.Fecha = DateTime.Now;
        }

        public override async Task LoadEntity(int id)
        {
            await base.LoadEntity(id);

            try
            {
                // Lines are read into DocumentosDetalle first and then copied back onto the entity
                // as CompraDetalle. Cast throws if any item is another detail type; that lands in
                // the catch below and is only logged.
                await LoadEntityDetalles();
                Entity.ComprasDetalle = new ObservableCollection<CompraDetalle>(DocumentosDetalle.Cast<CompraDetalle>());

                if (Entity.ComprasDetalle != null)
                {
                    foreach (var compraDetalle in Entity.ComprasDetalle)
                    {
                        // One query per line, with children, matching conversion records by
                        // IdCompraDetalle.
                        var compraDetallesVariableValorConversiones = await SqliteService.GetItemsWithChildrenAsync<CompraDetalleVariableValorConversion>(w => w.IdCompraDetalle == compraDetalle.Id, true);
                        compraDetalle.CompraDetallesVariableValorConversiones = new ObservableCollection<CompraDetalleVariableValorConversion>(compraDetallesVariableValorConversiones);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller sees a completed task holding
                // whatever lines had loaded.
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraViewModel).ToString(), nameof(LoadEntity), ex);
            }
        }
        public async override Task LoadEntity(object parameter)
        {
            // Reads the Parameter property, not the method argument. True keeps the lines in
            // memory and revalues them; null gives false, so the lines are re-read from storage.
            RefrescarDetalles = Parameter != null ? (bool)Parameter : false;
            try
            {
                await base.LoadEntity(parameter);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraViewModel).ToString(), nameof(LoadEntity), ex);
            }
            // Runs even when the base load threw, since that error is only logged. The flag is
            // reset afterwards so that later loads read from storage again.
            await LoadEntityDetalles();
            RefrescarDetalles = true;
        }

        private async Task LoadEntityDetalles()
        {
            try
            {
                // With no entity or a null line list nothing changes, and DocumentosDetalle keeps
                // its previous content.
                if (Entity != null && Entity.ComprasDetalle != null)
                {
                    if (RefrescarDetalles)
                    {
                        // Non-recursive read of the lines whose IdCompraMaestro matches the
                        // header.
                        var documentosDetalle = await SqliteService.GetItemsWithChildrenAsync<CompraDetalle>(w => w.IdCompraMaestro == Entity.Id, false);
                        DocumentosDetalle = new ObservableCollection<Rendara.StandardEntitiesBase.IEntidadDocumentoDetalle>(documentosDetalle);
                    }
                    else
                    {
                        // Applies transport costs to the lines held in memory. The returned entity
                        // replaces Entity, and its lines become DocumentosDetalle.
                        var calculoValoracionAlbaran = new CalculoValoracionAlbaran(SqliteService);
                        Entity = await calculoValoracionAlbaran.ValorarLineasConGastosPorte(Entity);
                        DocumentosDetalle = new ObservableCollection<Rendara.StandardEntitiesBase.IEntidadDocumentoDetalle>(Entity.ComprasDetalle);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraViewModel).ToString(), nameof(LoadEntityDetalles), ex);
            }
        }
        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            NumeroDocumento = Entity.NumeroDocumento;
            Cuenta = Entity.Cuenta;
            // When no account came attached, it is fetched as a supplier by IdProveedor; an id of
            // zero skips the query.
            if (Cuenta == null && Entity.IdProveedor != 0)
            {
                Cuenta = await SqliteService.GetItemWithChildrenAsync<Models.Proveedor>(Entity.IdProveedor, false);
            }
            CompraSerie = Entity.CompraSerie;

            // Overwrites whatever LoadEntityDetalles put in DocumentosDetalle with the entity's
            // own list, or an empty one, so the line list is never null.
            if (Entity.ComprasDetalle != null)
            {
                DocumentosDetalle = new ObservableCollection<Rendara.StandardEntitiesBase.IEntidadDocumentoDetalle>(Entity.ComprasDetalle);
            }
            else
            {
                DocumentosDetalle = new ObservableCollection<Rendara.StandardEntitiesBase.IEntidadDocumentoDetalle>();
            }

            // Id 0 marks an unsaved note, which gets the current time here.
            if (Entity.Id == 0)
            {
                Entity.Fecha = DateTime.Now;
            }

            // Links the note to the first local Persona whose IdNubbix equals the logged-in user's
            // associated person. With no match, IdPersona keeps its value.
            Entity.Persona = (await SqliteService.GetItemsAsync<Persona>(w=> w.IdNubbix == GlobalValues.Tokenusuario.Erp.PersonaAsociada))?.FirstOrDefault();
            if (Entity.Persona != null) Entity.IdPersona = Entity.Persona.Id;

            if(OpcionesUsuario!=null)
                Entity.EstadoDocumento = this.OpcionesUsuario.EstadoDocumento;

            // Splits the timestamp for separate date and time inputs: a Fecha at 14:05:30 gives
            // Hora 14:05:30. PreSaveEntity joins them again and drops the milliseconds.
            Hora = new TimeSpan(Entity.Fecha.Hour, Entity.Fecha.Minute, Entity.Fecha.Second);
            Fecha = Entity.Fecha;

            // Has to follow the CompraSerie assignment above, because the user's default series
            // only fills an empty one.
            AsignarValoresPorDefecto();

            // The note's own warehouse, else the user's default one.
            AlmacenSelected = Almacenes?.FirstOrDefault(w => w.Id == (Entity.IdAlmacen != 0 ? Entity.IdAlmacen : OpcionesUsuario?.IdAlmacen));

            ValoradoFlag = Entity.Valorado;

            // The stored image goes back into Imagen, which also sets ImgFlag.
            Imagen = Entity.Imagen;
        }

        protected override async Task<bool> SaveEntity()
        {
            try
            {
                // Valued notes are recalculated before writing: line costs with transport first,
                // then the header from those lines.
                if (Entity.Valorado)
                {
                    var calculoValoracionAlbaran = new CalculoValoracionAlbaran(SqliteService);
                    Entity = await calculoValoracionAlbaran.ValorarLineasConGastosPorte(Entity);
                    Entity = await calculoValoracionAlbaran.ValorarLineaCompraMaestro(Entity, false);
                }

                // The warehouse fallback is applied before the header is written, so the header
                // row and the lines carry the same value in storage.
                if (Entity.IdAlmacen == 0)
                    Entity.IdAlmacen = this.OpcionesUsuario?.IdAlmacen ?? 0;

                // The header is written before the lines are stamped, so the lines copy Entity.Id
                // as it stands after this write.
                await SqliteService.SaveItemWithChildrenAsync<CompraMaestro>(Entity, true);

                if (Entity.ComprasDetalle != null)
                {
                    foreach (var detalle in Entity.ComprasDetalle)
                    {
                        detalle.IdCompraMaestro = Entity.Id;
                        // Every line takes the header's warehouse, so lines created under an
                        // earlier warehouse are moved to the current one.
                        detalle.IdAlmacen = Entity.IdAlmacen;
                    }

                    await SqliteService.SaveItemsWithChildrenAsync<CompraDetalle>(Entity.ComprasDetalle, true);
                    foreach (var detalle in Entity.ComprasDetalle)
                    {
                        if (detalle.CompraDetallesVariableValorConversiones != null)
                        {
                            foreach (var item in detalle.CompraDetallesVariableValorConversiones)
                            {
                                // The same parent-first order one level down: each conversion
                                // takes its line's Id after the lines are written.
                                item.IdCompraDetalle = detalle.Id;
                            }
                            await SqliteService.SaveItemsWithChildrenAsync<CompraDetalleVariableValorConversion>(detalle.CompraDetallesVariableValorConversiones, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraViewModel).ToString(), nameof(SaveEntity), ex);
                return false;
            }
            finally
            {
                SaveLog();
            }
            // Returns false when the save threw; the exception is logged, and SaveLog still runs
            // from the finally block.
            return true;
        }

        protected override void SaveLog()
        {
            try
            {
                // A null line list logs as empty brackets instead of failing.
                var detallesLog = base.Entity.ComprasDetalle != null
                                                ? string.Join(" ; ", base.Entity.ComprasDetalle.Select(GetLogDetalle))
                                                : string.Empty;

                var mensajeLog = $"[{DateTime.Now}] {GetLogCabecera()}, Detalles: [{detallesLog}]";
                // Logged at TRACE level. A line entry reads like "IdProducto: 7 - Tornillo, Uds:
                // 2, PrecioUnd: 1.5", and entries are joined with " ; ". Any error while building
                // the message is swallowed, so logging never changes the save result.
                GlobalValues.LOG.WriteLog(LevelLog.TRACE, "Nota Compra Guardada", $"{typeof(NotaCompraViewModel)}.{nameof(SaveEntity)}", mensajeLog);
            }
            catch { }
        }

        private string GetLogDetalle(CompraDetalle detalle)
           => $"IdProducto: {$"{detalle.IdProductoServicio} - {detalle.ProductoServicio?.Nombre}"}, Uds: {detalle.Unidades.ToString()}, PrecioUnd: {detalle.PrecioUnidad}";

        private string GetLogCabecera()
           => $"Id: {Entity.Id}, Doc: {Entity.NumeroDocumento}, IdCuenta: {$"{Entity.Cuenta?.Id} - {Entity.Cuenta?.Nombre}"}, Importe: {Entity.TotalImporte}";

        protected override async Task PreSaveEntity()
        {
            await base.PreSaveEntity();

            // The supplier, series and warehouse ids are overwritten only when a selection exists,
            // so clearing a selection keeps the old id.
            Entity.NumeroDocumento = NumeroDocumento;
            Entity.Cuenta = Cuenta;
            if (Cuenta != null)
                Entity.IdProveedor = Cuenta.Id;
            Entity.CompraSerie = CompraSerie;
            if (CompraSerie != null)
                Entity.IdSerie = CompraSerie.Id;
            if (AlmacenSelected != null)
                Entity.IdAlmacen = AlmacenSelected.Id;
            // Takes the date parts from Fecha and the time parts from Hora.
            Entity.Fecha = new DateTime(Fecha.Year, Fecha.Month, Fecha.Day, Hora.Hours, Hora.Minutes, Hora.Seconds);
            // At save time DocumentosDetalle is the source for the lines, and the entity's list is
            // rebuilt from it.
            Entity.ComprasDetalle = new ObservableCollection<CompraDetalle>(DocumentosDetalle.Cast<CompraDetalle>());
            Entity.IdEstado = OpcionesUsuario.IdEstadoDocumento.GetValueOrDefault();
            // True only when a series is set and its flag is true; with no series, taxes count as
            // not included.
            Entity.ImpuestosIncluidos = CompraSerie?.ImpuestosInclidos == true;
            Entity.Valorado = ValoradoFlag;

            // Valuing runs after every field above is copied, so the totals use the final lines
            // and tax setting.
            UtilsService.ValorarDocumento(Entity, Entity.ComprasDetalle);
        }
        protected override void AddItemDetailExecute(object param)
        {
            // Pushes the on-screen valued state onto the entity before the base opens the line.
            Entity.Valorado = ValoradoFlag;
            base.AddItemDetailExecute(param);
        }
        protected override void ItemDetailExecute(object param, bool esNuevo = false, object param2 = null)
        {
            Entity.Valorado = ValoradoFlag;
            // The caller's param2 is replaced by Entity, so the detail step always receives the
            // header.
            base.ItemDetailExecute(param, esNuevo, Entity);
        }

        private void AsignarValoresPorDefecto()
        {
            // Fills only an empty series; a series already loaded from the note is kept.
            if (CompraSerie == null && OpcionesUsuario != null)
            {
                CompraSerie = OpcionesUsuario.Serie;
            }
        }
        /// <summary>
        /// An async void command handler: errors are logged rather than returned, and FinishOcupado
        /// in the finally block clears the busy state even on failure.
        /// </summary>
        public async void TakeImageExecute()
        {
            try
            {
                InitOcupado();
                var cameraControl = new CameraControl();
                // A new GUID gives each photo a fresh name.
                var result = await cameraControl.TakePhoto(25, 100, "NubbixStock", Guid.NewGuid().ToString());

                if (!result.HasError)
                {
                    // On success both the preview and the stored path are set. On error only the
                    // message is logged and the current image stays.
                    this.Imagen = result.Image;
                    Entity.Imagen = result.ImagePath;
                }
                else
                {
                    GlobalValues.LOG.WriteLog(Rendara.XamarinLogBase.LevelLog.ERROR, typeof(NotaCompraViewModel).ToString(), nameof(TakeImageExecute), result.Message);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(NotaCompraViewModel).ToString(), nameof(TakeImageExecute), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }
        public override CompraDetalle CreateNewItemDetailFromProducto(Articulo articulo, string codigoBarras)
        {
            // The price comes from the article's stock row for the note's current warehouse: PPC
            // if set, else UPC, else 0, and 0 when there is no row. For example, PPC null with UPC
            // 2.40 gives 2.40.
            var almacenProducto = articulo?.AlmacenesProducto?.FirstOrDefault(w => w.IdAlmacen == Entity.IdAlmacen);
            decimal precioValoracion = default(decimal);

            if (almacenProducto != null)
            {
                if (almacenProducto.PPC.HasValue)
                    precioValoracion = almacenProducto.PPC.Value;
                else
                    precioValoracion = almacenProducto.UPC ?? 0;
            }

            ProductoServicio2N producto2N = null;
            // A barcode selects the article's variant with exactly that code; no barcode or no
            // match leaves the variant null.
            if (!string.IsNullOrEmpty(codigoBarras) && articulo.Productos2N != null && articulo.Productos2N.Any())
            {
                producto2N = articulo.Productos2N.FirstOrDefault(x => x.CodigoBarras == codigoBarras);
            }

            // New lines start at one unit with no discounts and copy the note's current warehouse
            // and person.
            return new CompraDetalle()
            {
                ProductoServicio = articulo,
                Unidades = 1m,
                DescuentoPorcentaje = decimal.Zero,
                DescuentoUnidad = decimal.Zero,
                Detalle = articulo.Nombre,
                IdCompraMaestro = Entity.Id,
                IdUnidadMedida = articulo.IdUnidadMedida.GetValueOrDefault(),
                UnidadMedida = articulo.UnidadesMedida,
                IdTipoImpuesto = articulo.IdTipoImpuesto.GetValueOrDefault(),
                TipoImpuesto = articulo.TipoImpuesto,
                IdAlmacen = Entity.IdAlmacen,
                IdProductoServicio = articulo.Id,
                IdPersona = Entity.IdPersona,
                PrecioUnidad = precioValoracion,
                IdProductoServicio2N = producto2N?.Id,
                ProductoServicio2N = producto2N
            };
        }

        protected async override Task<bool> SaveValidation()
        {
            // The base check runs first, but its result is returned only when all three checks
            // below pass. Each failing check shows its own message and returns false.
            var esValido = await base.SaveValidation();

            // Fails only when neither the note nor the user's options supply a warehouse, which is
            // the same fallback SaveEntity applies.
            if (Entity.IdAlmacen == 0 && (this.OpcionesUsuario == null || !this.OpcionesUsuario.IdAlmacen.HasValue))
            {
                this._dialogService.ShowError(Resources.AppResource.ErrorAlabaranAlmacen);
                return false;
            }
            // Checks Entity.NumeroDocumento, which PreSaveEntity fills from the bound
            // NumeroDocumento.
            if (string.IsNullOrWhiteSpace(Entity.NumeroDocumento))
            {
                this._dialogService.ShowError(Resources.AppResource.ErrorAlabaranNumeroDocumento);
                return false;
            }
            // A missing or zero state in the user's options is rejected; PreSaveEntity copies this
            // same value into Entity.IdEstado.
            if (this.OpcionesUsuario.IdEstadoDocumento.GetValueOrDefault() == 0)
            {
                this._dialogService.ShowError(Resources.AppResource.ErrorAlabaranEstadoDocumento);
                return false;
            }

            return esValido;
        }
    }
}
