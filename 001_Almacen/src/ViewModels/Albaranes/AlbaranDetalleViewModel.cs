/*
 * Edits one purchase delivery note header (CompraMaestro) and its lines (CompraDetalle) stored
 * through SqliteService. Loading runs in two stages: LoadEntity fills Entity and the line list,
 * then PostLoadEntity reads user options, warehouses, series and suppliers and preselects them
 * from the entity or from the option defaults. Saving copies the pickers into Entity, validates,
 * optionally revalues, and writes the header before the lines. Adding or opening a line always
 * saves the header first, then moves to the barcode reader or the product form. Replies from those
 * pages come back as MessagingCenter messages whose handlers unsubscribe themselves after the
 * first reply.
 */
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.Services.Audio;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Inventario;
using Almacen.ViewModels.Producto;
using Rendara.XamarinLogBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;
using Rendara.XamarinViewModelsExtendido;
using Almacen.ViewModels.Proveedor;
using SQLite;
using SQLiteNetExtensions.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Almacen.ViewModels.Albaranes
{
    /// <summary>
    /// Every command reads or writes the CompraMaestro held in the base class's Entity, and most of
    /// them dereference it directly, so Entity has to be loaded before any command runs.
    /// </summary>
    public class AlbaranDetalleViewModel : ViewModelWebServiceBase<CompraMaestro>
    {
        /// <summary>
        /// One instance is reused for every unknown barcode. Its answer is never taken from the
        /// awaited call: a handler is subscribed first on the message name passed inside the
        /// parameters, and the result arrives there.
        /// </summary>
        private readonly ProductoComprobarExistencia _productoComprobado;

        public AlbaranDetalleViewModel() : base()
        {
            _productoComprobado = new ProductoComprobarExistencia();
        }

        private OpcionesUsuario _opcionesUsuario;
        private ObservableCollection<Models.Serie> _series;
        private ObservableCollection<Almacen.Models.Almacen> _almacenes;
        private List<Almacen.Models.Proveedor> _proveedores;
        private bool _imgFlag;
        private ImageSource _imagen;
        private CustomParam _inputParam;
        private ObservableCollection<CompraDetalle> _comprasDetalles;
        private CompraDetalle _compraDetalleSelected;
        private decimal _valorBI;
        private decimal _valorTotal;
        private bool _usarLector;
        /// <summary>
        /// Starts true so a load by id re-reads the lines from the database. LoadEntity(object)
        /// overrides it from Parameter for one load and then sets it back to true.
        /// </summary>
        private bool _refrescarDetalles = true;
        private string _codigoBarras;
        private bool _valoradoFlag;
        private Models.Serie _serieSelected;
        private Almacen.Models.Almacen _almacenSelected;
        private Almacen.Models.Proveedor _proveedorSelected;

        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoQuatera => GlobalValues.IdGrupoPermisos;

        public bool ValoradoFlag
        {
            get { return _valoradoFlag; }
            set
            {
                _valoradoFlag = value;
                OnPropertyChanged(nameof(ValoradoFlag));
            }
        }

        public OpcionesUsuario OpcionesUsuario
        {
            get { return _opcionesUsuario; }
            set
            {
                _opcionesUsuario = value;
                OnPropertyChanged(nameof(OpcionesUsuario));
            }
        }

        public List<Almacen.Models.Proveedor> Proveedores
        {
            get { return _proveedores; }
            set
            {
                _proveedores = value;
                OnPropertyChanged(nameof(Proveedores));
            }
        }

        public Almacen.Models.Proveedor ProveedorSelected
        {
            get { return _proveedorSelected; }
            set
            {
                _proveedorSelected = value;

                OnPropertyChanged(nameof(ProveedorSelected));
            }
        }

        public ObservableCollection<Models.Serie> Series
        {
            get
            {
                return _series;
            }
            set
            {
                _series = value;
                OnPropertyChanged(nameof(Series));
            }
        }

        public Models.Serie SerieSelected
        {
            get { return _serieSelected; }
            set
            {
                _serieSelected = value;

                OnPropertyChanged(nameof(SerieSelected));
            }
        }

        public ObservableCollection<Almacen.Models.Almacen> Almacenes
        {
            get
            {
                return _almacenes;
            }
            set
            {
                _almacenes = value;
                OnPropertyChanged(nameof(Almacenes));
            }
        }

        public Almacen.Models.Almacen AlmacenSelected
        {
            get { return _almacenSelected; }
            set
            {
                _almacenSelected = value;

                OnPropertyChanged(nameof(AlmacenSelected));
            }
        }

        public ICommand SearchProveedor { get; set; }

        public ICommand Guardar { get; set; }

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

        public ImageSource Imagen
        {
            get
            {
                return _imagen;
            }
            set
            {
                _imagen = value;
                // Keeps ImgFlag true exactly when an image is set, so the two never disagree.
                // Assigning null clears both.
                this.ImgFlag = _imagen != null;
                OnPropertyChanged(nameof(Imagen));
            }
        }

        public ICommand TakeImageCommand { get; set; }

        public CustomParam InputParam
        {
            get
            {
                return _inputParam; 
            }
            set
            {
                _inputParam = value;
                OnPropertyChanged(nameof(InputParam));
            }
        }

        /// <summary>
        /// Date and time are edited separately but share Entity.Fecha. The setter keeps the time
        /// read from Hora and replaces only the day, so picking another day keeps a stored
        /// 14:30:05. Fractional seconds are dropped because only whole seconds are rebuilt. Without
        /// an Entity, both getters return the current time and the setters only raise the
        /// notification.
        /// </summary>
        public DateTime Fecha 
        {
            get 
            {
                return Entity == null ? DateTime.Now : Entity.Fecha;
            }
            set 
            {
                if (Entity != null)
                Entity.Fecha = new DateTime(value.Year, value.Month, value.Day, Hora.Hour, Hora.Minute, Hora.Second);

                OnPropertyChanged(nameof(Fecha));
            }
        }

        /// <summary>
        /// Mirror of Fecha: it keeps the day read from Fecha and replaces hour, minute and second,
        /// so a new time never moves the note to another day.
        /// </summary>
        public DateTime Hora
        {
            get
            {
                return Entity == null ? DateTime.Now : Entity.Fecha;
            }
            set
            {
                if (Entity != null)
                    Entity.Fecha = new DateTime(Fecha.Year, Fecha.Month, Fecha.Day, value.Hour, value.Minute, value.Second);

                OnPropertyChanged(nameof(Hora));
            }
        }

        public ICommand AddLinea { get; set; }

        /// <summary>
        /// Selecting a non-null line opens it right away through ClickOnListaComprasDetalles, which
        /// is async void, so the setter returns before the save and navigation finish. Setting null
        /// only clears the selection. That happens after the navigation, or when validation fails,
        /// so the same row can be tapped again.
        /// </summary>
        public CompraDetalle ComrpaDetalleSelected 
        {
            get { return _compraDetalleSelected; }
            set 
            {
                _compraDetalleSelected = value;

                OnPropertyChanged(nameof(ComrpaDetalleSelected));

                if (_compraDetalleSelected != null)
                {
                    ClickOnListaComprasDetalles(ComrpaDetalleSelected);
                }
            }
        }

        public ObservableCollection<CompraDetalle> ComprasDetalles { 
            get 
            {
                return _comprasDetalles;
            }
            set
            {
                _comprasDetalles = value;

                OnPropertyChanged(nameof(ComprasDetalles));
            }
        }

        public decimal ValorBI 
        { 
            get 
            {
                return _valorBI;
            } 
            set 
            {
                _valorBI = value;
                OnPropertyChanged(nameof(ValorBI));
            }
        }

        public decimal ValorTotal 
        { 
            get 
            {
                return _valorTotal;
            }
            set
            {
                _valorTotal = value;
                OnPropertyChanged(nameof(ValorTotal));
            }
        }

        public bool UsarLector
        {
            get
            { 
                return _usarLector;
            }
            set 
            {
                _usarLector = value;

                OnPropertyChanged(nameof(UsarLector));
            }
        }

        public ICommand CompletadaLecturaCodigoBarras { get; private set; }

        public string CodigoBarras
        {
            get { return _codigoBarras; }
            set
            {
                _codigoBarras = value;
                OnPropertyChanged(nameof(CodigoBarras));
            }
        }

        /// <summary>
        /// Read by CargarDetalleAlbaran. True re-reads the lines from SQLite by IdCompraMaestro.
        /// False revalues the lines already attached to the in-memory entity.
        /// </summary>
        public bool RefrescarDetalles
        {
            get { return _refrescarDetalles; }
            set
            {
                _refrescarDetalles = value;
                OnPropertyChanged(nameof(RefrescarDetalles));
            }
        }

        public ICommand Delete { get; set; }

        /// <summary>
        /// The barcode command's CanExecute reads UsarLector, which LoadOpcionesUsuarioAsync sets
        /// from the stored user options.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();

            SearchProveedor = new Command(SearchProveedorExecute);

            Guardar = new Command(GuardarExecute);

            TakeImageCommand = new Command(TakeImageExecute);

            AddLinea = new Command(AddLineaExecute);

            CompletadaLecturaCodigoBarras = new Command(CompletadaLecturaCodigoBarrasExecute, () => UsarLector);

            Delete = new Command(DeleteExecute);
        }
        
        /// <summary>
        /// Parameter, the base-class property and not the argument, selects where the lines come
        /// from. A bool true re-reads them, while null or false revalues the entity's own lines. A
        /// non-bool Parameter makes the cast throw before anything loads.
        /// </summary>
        public override async Task LoadEntity(object parameter)
        {
            RefrescarDetalles = Parameter != null ? (bool)Parameter : false;
            
            try
            {
                // A failure of the base load is ignored so CargarDetalleAlbaran still runs on
                // whatever Entity currently holds.
                await base.LoadEntity(parameter);
            }
            catch (Exception e)
            {

            }

            await CargarDetalleAlbaran();

            // Reset so that a later load by id, or a load without a flag, goes back to re-reading
            // the lines from the database.
            RefrescarDetalles = true;
                
        }

        /// <summary>
        /// With RefrescarDetalles at its default of true, this path always replaces the line list
        /// with rows read from SQLite.
        /// </summary>
        public override async Task LoadEntity(int id)
        {
            await base.LoadEntity(id);

            await CargarDetalleAlbaran();
        }

        /// <summary>
        /// Leaves ComprasDetalles untouched when Entity or its ComprasDetalle is null. Every other
        /// outcome replaces the whole collection, so the list view rebinds instead of receiving
        /// item-level changes. Errors are logged, not rethrown.
        /// </summary>
        private async Task CargarDetalleAlbaran()
        {
            try
            {
                if (Entity != null && Entity.ComprasDetalle != null)
                {
                    if (RefrescarDetalles)
                    {
                        // Matches lines by foreign key only, so lines edited in memory but not yet
                        // saved are not part of the result.
                        List<CompraDetalle> lista = await SqliteService.GetItemsWithChildrenAsync<CompraDetalle>((w) => w.IdCompraMaestro == this.Entity.Id, false);
                        ComprasDetalles = new ObservableCollection<CompraDetalle>(lista);
                    }
                    else
                    {
                        // Revaluation path: the lines are valued through
                        // ValorarLineasConGastosPorte, and the returned header replaces Entity.
                        // The visible list is then built from that header's lines, and nothing is
                        // read from the database.
                        CalculoValoracionAlbaran calculoValoracionAlbaran = new CalculoValoracionAlbaran(SqliteService);

                        CompraMaestro compraM = await calculoValoracionAlbaran.ValorarLineasConGastosPorte(this.Entity);

                        this.Entity = compraM;

                        ComprasDetalles = new ObservableCollection<CompraDetalle>(this.Entity.ComprasDetalle);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(CargarDetalleAlbaran), e);
            }
        }

        public override async Task ProcessData()
        {
            await base.ProcessData();
        }

        /// <summary>
        /// The four loads must finish before any selection, because each selection searches one of
        /// those lists. A non-zero id on the entity wins; a 0 falls back to OpcionesUsuario. For
        /// example, a new note with IdSerie 0 and options IdSerie 3 preselects series 3. Suppliers
        /// have no default. Entity must not be null here.
        /// </summary>
        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            await LoadOpcionesUsuarioAsync();
            await LoadAlmacenesAsync();
            await LoadSeriesAsync();
            await LoadProveedoresAsync();

            // An id that is not in the list, or a list that failed to load, leaves the selection
            // null through FirstOrDefault and the null-conditional operator.
            if (Entity.IdProveedor != 0)                    
                ProveedorSelected = Proveedores?.FirstOrDefault(w => w.Id == Entity.IdProveedor);

            if (Entity.IdSerie != 0)
            {
                SerieSelected = Series?.FirstOrDefault(w => w.Id == Entity.IdSerie);
            }
            else if (OpcionesUsuario != null)
            {
                SerieSelected = Series?.FirstOrDefault(w => w.Id == OpcionesUsuario.IdSerie);
            }

            if (Entity.IdAlmacen != 0)
            {
                AlmacenSelected = Almacenes?.FirstOrDefault(w => w.Id == Entity.IdAlmacen);
            }
            else if (OpcionesUsuario != null)
            {
                AlmacenSelected = Almacenes?.FirstOrDefault(w => w.Id == OpcionesUsuario.IdAlmacen);
            }

            // Copied last so the switch and the preview match the entity that was just loaded. The
            // Imagen setter also refreshes ImgFlag.
            ValoradoFlag = Entity.Valorado;

            Imagen = Entity.Imagen;
        }

        /// <summary>
        /// A new GUID is used as the message name, so only the search page opened by this call can
        /// answer it. The handler unsubscribes itself on the first reply. A null reply leaves the
        /// current supplier. The busy state ends when NavigateToAsync returns, not when the reply
        /// arrives.
        /// </summary>
        public async void SearchProveedorExecute()
        {
            try
            {
                InitOcupado(AppResource.Cargando);

                string mensaje = Guid.NewGuid().ToString();

                MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Almacen.Models.Proveedor, ProveedorViewModel>, Almacen.Models.Proveedor>(this, mensaje);
                MessagingCenter.Subscribe<BuscadorBaseViewModel<Almacen.Models.Proveedor, ProveedorViewModel>, Almacen.Models.Proveedor>(this, mensaje, async (cvm, proveedor) =>
                {
                    MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Almacen.Models.Proveedor, ProveedorViewModel>, Almacen.Models.Proveedor>(this, mensaje);

                    if ((object)proveedor != null)
                    {
                        ProveedorSelected = proveedor;

                        // Written to the entity at once. PreGuardarEntidad writes it again from
                        // ProveedorSelected on the next save.
                        Entity.IdProveedor = ProveedorSelected.Id;
                    }

                });

                await _navigationService.NavigateToAsync<BuscadorProveedorViewModel>(true, null, mensaje);
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(SearchProveedorExecute), e);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Checks in a fixed order and shows only the first failure: supplier, series, warehouse,
        /// then a document number that is null, empty or whitespace, then a state from
        /// OpcionesUsuario that is null or 0. It runs after PreGuardarEntidad, so it sees the ids
        /// just copied from the pickers. A null OpcionesUsuario raises an exception at the last
        /// check, which GuardarAlbaran logs and treats as not saved.
        /// </summary>
        private bool ValidacionesAlbaran()
        {
            bool eredu = false;

            if (Entity.IdProveedor == 0)
            {
                _dialogService.ShowError(AppResource.ErrorAlabaranProveedor);
            }
            else if (Entity.IdSerie == 0)
            {
                _dialogService.ShowError(AppResource.ErrorAlabaranSerie);
            }
            else if (Entity.IdAlmacen == 0)
            {
                _dialogService.ShowError(AppResource.ErrorAlabaranAlmacen);
            }
            else if (string.IsNullOrWhiteSpace(Entity.NumeroDocumento))
            {
                _dialogService.ShowError(AppResource.ErrorAlabaranNumeroDocumento);
            }
            else if ((OpcionesUsuario.IdEstadoDocumento ?? 0) == 0) 
            {
                _dialogService.ShowError(AppResource.ErrorAlabaranEstadoDocumento);
            }
            else
            {
                eredu = true;
            }
            
            return eredu;
        }

        /// <summary>
        /// Moves UI state into Entity. A null picker keeps the entity's existing id, so a note
        /// keeps its saved warehouse even if the lookup found nothing. ImpuestosIncluidos falls
        /// back to false when no series is selected. If OpcionesUsuario is null the last line
        /// throws; the error is logged, the earlier assignments remain, and validation still runs.
        /// </summary>
        private void PreGuardarEntidad()
        {
            try
            {
                if (ProveedorSelected != null)
                    Entity.IdProveedor = ProveedorSelected.Id;

                if (SerieSelected != null)
                    Entity.IdSerie = SerieSelected.Id;

                if (AlmacenSelected != null)
                    Entity.IdAlmacen = AlmacenSelected.Id;

                if (ComprasDetalles != null)
                    Entity.ComprasDetalle = ComprasDetalles;

                Entity.Valorado = ValoradoFlag;

                Entity.ImpuestosIncluidos = SerieSelected?.ImpuestosInclidos ?? false;

                Entity.IdEstado = OpcionesUsuario.IdEstadoDocumento ?? 0;
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(PreGuardarEntidad), e);
            }
        }

        /// <summary>
        /// Save sequence: copy the pickers, validate, optionally revalue, save the header, then
        /// stamp every line and save the lines. Lines are stamped only after the header save, so
        /// they get whatever Id that save leaves on Entity. Returns false on failed validation or
        /// any exception. A failed validation also clears the line selection.
        /// </summary>
        private async Task<bool> GuardarAlbaran()
        {
            bool guardado = false;

            try
            {
                PreGuardarEntidad();

                if (ValidacionesAlbaran())
                {
                    try
                    {
                        // Two valuation passes run in order. ValorarLineasConGastosPorte works on
                        // the lines, then ValorarLineaCompraMaestro works on the header. Each
                        // returns the entity that replaces Entity, so the second pass receives the
                        // result of the first.
                        if (Entity.Valorado)
                        {
                            CalculoValoracionAlbaran calculoValoracionAlbaran = new CalculoValoracionAlbaran(SqliteService);

                            CompraMaestro compraM = await calculoValoracionAlbaran.ValorarLineasConGastosPorte(this.Entity);

                            this.Entity = compraM;

                            compraM = await calculoValoracionAlbaran.ValorarLineaCompraMaestro(this.Entity, false);

                            this.Entity = compraM;

                            calculoValoracionAlbaran = null;

                        }

                        await SqliteService.SaveItemAsync(Entity);

                        if (Entity.ComprasDetalle != null)
                        {
                            foreach (var item in Entity.ComprasDetalle)
                            {
                                item.IdCompraMaestro = Entity.Id;
                                // Every line takes the header's warehouse, so changing the
                                // warehouse on the header moves all lines on the next save.
                                item.IdAlmacen = Entity.IdAlmacen;
                            }

                            await SqliteService.SaveItemsAsync(Entity.ComprasDetalle);
                        }

                        guardado = true;
                    }
                    catch (Exception e)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(GuardarAlbaran), e);
                    }
                }
                else
                {
                    ComrpaDetalleSelected = null;
                }
            }
            catch(Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(GuardarAlbaran), e);
            }

            return guardado;
        }

        /// <summary>
        /// Only a successful save broadcasts COMPRA_MAESTRO_EDITED with the saved entity and
        /// returns to the previous page. On failure the page stays, and any validation error has
        /// already been shown.
        /// </summary>
        public async void GuardarExecute()
        {
            try
            {
                InitOcupado(AppResource.Guardando);

                bool guardado = await GuardarAlbaran();

                if (guardado)
                {
                    MessagingCenter.Send(this, MessageNames.COMPRA_MAESTRO_EDITED, Entity);

                    await _navigationService.NavigateBackAsync();
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(GuardarExecute), e);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// A note with Id 0 has never been stored and is refused; the early return still passes
        /// through finally, so the busy state ends. After confirmation the lines are deleted by
        /// IdCompraMaestro before the header. The broadcast then carries null instead of an entity.
        /// </summary>
        private async void DeleteExecute(object obj)
        {
            try
            {
                InitOcupado(AppResource.Eliminando);

                if (Entity.Id == 0)
                {
                    _dialogService.ShowError(AppResource.ErrorEliminarAlbaran);

                    return;
                }

                bool result = await ComprobarEliminar();

                if (result)
                {
                    await SqliteService.DeleteItemsAsync<CompraDetalle>((d) => d.IdCompraMaestro == this.Entity.Id);
                    await SqliteService.DeleteItemAsync<CompraMaestro>(Entity.Id);

                    MessagingCenter.Send(this, MessageNames.COMPRA_MAESTRO_EDITED, (CompraMaestro)null);

                    await _navigationService.NavigateBackAsync();
                }

            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(DeleteExecute), e);
            }
            finally
            {
                FinishOcupado();
            }
        }

        private async Task<bool> ComprobarEliminar()
        {
            return await _dialogService.ShowConfirmAsync(AppResource.EliminarCompraMessage, AppResource.Aviso, AppResource.OkLabel, AppResource.CancelLabel);
        }

        /// <summary>
        /// Only a successful capture changes anything. The preview shows the image and
        /// Entity.Imagen takes the file path, which reaches the database on the next save. On error
        /// the helper's message is logged and both stay as they were.
        /// </summary>
        public async void TakeImageExecute()
        {
            try
            {
                InitOcupado();

                Almacen.Helpers.ImageResult TakedImageResult = await new CameraControl().TakePhoto(25, 100, "QuateraStock", Guid.NewGuid().ToString());

                if (!TakedImageResult.HasError)
                {
                    Imagen = TakedImageResult.Image;
                    Entity.Imagen = TakedImageResult.ImagePath;
                }
                else
                {
                    GlobalValues.LOG.WriteLog(LevelLog.ERROR, typeof(AlbaranDetalleViewModel).ToString(), nameof(TakeImageExecute), TakedImageResult.Message);
                }

            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(TakeImageExecute), e);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// A line needs a stored header, so the note is validated and saved first. The reader page
        /// then gets the reply message name in Params. The reply handler is registered before
        /// navigating, so it is already in place when the reader answers.
        /// </summary>
        protected async void AddLineaExecute()
        {
            try
            {
                InitOcupado();

                bool guardado = await GuardarAlbaran();

                if (guardado)
                {
                    CustomParam cp = new CustomParam
                    {
                        ParamName = "ARTICULO",
                        Params = MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_ALBARAN_DETALLE
                    };

                    CapturarMensajeLectorCodigoBarras();

                    await _navigationService.NavigateToAsync<LectorCodigoBarrasViewModel>(cp,true);
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(AddLineaExecute), e);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Handles a code typed or scanned on this page into CodigoBarras. Without a selected
        /// warehouse it shows a warning and plays the error sound. PONER_FOCO is sent in every
        /// case, including after a failed lookup, because it sits in the outer finally.
        /// </summary>
        private async void CompletadaLecturaCodigoBarrasExecute()
        {
            try
            {
                if (AlmacenSelected != null)
                {
                    try
                    {
                        InitOcupado(AppResource.BuscandoProducto);

                        Articulo articulo = await BuscarArticulo();

                        if (articulo != null)
                        {
                            await NavigateToAlbaranProductoFormViewModel(articulo);
                        }
                    }
                    catch (Exception e)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(CompletadaLecturaCodigoBarrasExecute), e);
                    }
                    finally
                    {
                        FinishOcupado();
                    }
                }
                else
                {
                    _dialogService.ShowError(AppResource.WarnSelAlmacen);

                    DependencyService.Get<IAudio>().PlayError();
                }

            }
            finally
            {
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);
            }


        }

        /// <summary>
        /// Two-step lookup: the barcode row gives IdArticulo, then the article is read with its
        /// children. If either step yields nothing, an error is shown and
        /// ProductoComprobarExistencia is asked to resolve the code. Its reply arrives on the
        /// INFRAROJOS message, whose handler opens the product form. This method then returns null,
        /// so the caller does nothing more itself.
        /// </summary>
        private async Task<Articulo> BuscarArticulo()
        {
            Articulo eredu = null;

            try
            {
                CodigoBarras codigoBarrasEncontrado = await SearchArticuloByCodigoBarras(CodigoBarras);

                CodigoBarras codigoBarrasObtenido = codigoBarrasEncontrado;

                if (codigoBarrasObtenido != null && codigoBarrasObtenido.IdArticulo != 0)
                {
                    List<Articulo> articulo;

                    try
                    {
                        articulo = await SqliteService.GetItemsWithChildrenAsync<Articulo>(w => w.Id == codigoBarrasObtenido.IdArticulo, true);

                        eredu = articulo.FirstOrDefault();
                    }
                    catch (Exception e)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(BuscarArticulo), e);
                    }
                }

                if (eredu == null)
                {
                    _dialogService.ShowError(AppResource.CodNoAsociadoArticulo);

                    DependencyService.Get<IAudio>().PlayError();

                    var param = new List<CustomParam>()
                    {
                        new CustomParam
                        {
                            ParamName = Almacen.Helpers.Constantes.CODIGO_EXISTENCIA_PRODUCTO,
                            Params = MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS
                        },
                        new CustomParam
                        {
                            ParamName = MessageNames.CODIGO_BARRAS,
                            Params = CodigoBarras
                        }
                    };

                    // Subscribed before the check starts, so the handler exists by the time
                    // ProductoComprobarExistencia replies.
                    CapturarMensajeProductoExistenteInfrarojos();

                    await _productoComprobado.ComprobarProducto(param);
                }
            }
            catch(Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(Almacen.ViewModels.Inventario.InventarioViewModel).ToString(), nameof(BuscarArticulo), e);
            }

            return eredu;
        }

        private void CapturarMensajeProductoExistenteInfrarojos()
        {
            MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>(this, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS);
            
            MessagingCenter.Subscribe<ProductoComprobarExistencia, Articulo>(this, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS, async (cvm, articulo) =>
            {
                MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>(this, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS);
                
                await NavigateToAlbaranProductoFormViewModel(articulo);
            });
        }

        /// <summary>
        /// The entered code is first completed by CalcularDigitoControl, and the completed string
        /// must equal Codigo exactly.
        /// </summary>
        private async Task<CodigoBarras> SearchArticuloByCodigoBarras(string codigoBarras) 
        { 
            List<CodigoBarras> codigosEncontrados = null;

            try
            {
                CodigoBarrasConDigitoControl codigoBarrasConDigitoControl = new CodigoBarrasConDigitoControl();

                string codigoBarrasCompleto = codigoBarrasConDigitoControl.CalcularDigitoControl(codigoBarras);

                codigosEncontrados = await SqliteService.GetItemsWithChildrenAsync<CodigoBarras>(cb => cb.Codigo == codigoBarrasCompleto, false);
            }
            catch(Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioItemViewModel).ToString(), nameof(SearchArticuloByCodigoBarras), e);
            }

            // Returns the first match only when it points to an article. No rows, an IdArticulo of
            // 0, or an exception all give null.
            return codigosEncontrados != null && codigosEncontrados.Count > 0 && codigosEncontrados[0].IdArticulo != 0 ? codigosEncontrados[0] : null;
        }

        /// <summary>
        /// Unsubscribing first leaves a single handler even if this runs twice before a reply, and
        /// the handler removes itself so it fires at most once. A reply with an Articulo under
        /// ARTICULO opens the form directly. Otherwise the CODIGO_BARRAS entry is stored and
        /// checked, with the answer coming back on the ALBARAN message.
        /// </summary>
        private void CapturarMensajeLectorCodigoBarras()
        {
            MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_ALBARAN_DETALLE);
            
            MessagingCenter.Subscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_ALBARAN_DETALLE, async (cvm, listaCustomParams) =>
            {
                MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_ALBARAN_DETALLE);

                Articulo articulo = listaCustomParams.FirstOrDefault(w => w.ParamName == MessageNames.ARTICULO)?.Params as Articulo;

                if (articulo != null)
                {
                    await NavigateToAlbaranProductoFormViewModel(articulo);
                }
                else
                {
                    CodigoBarras = listaCustomParams.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string;

                    // A missing CODIGO_BARRAS entry gives null, which is not string.Empty, so null
                    // also reaches the existence check; only an empty string skips it.
                    if (CodigoBarras != string.Empty)
                    {
                        var param = new List<CustomParam>()
                        {
                            new CustomParam
                            {
                                ParamName = Almacen.Helpers.Constantes.CODIGO_EXISTENCIA_PRODUCTO,
                                Params = MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_ALBARAN
                            },
                            new CustomParam
                            {
                                ParamName = MessageNames.CODIGO_BARRAS,
                                Params = CodigoBarras
                            }
                        };

                        CapturarMensajeProductoExistente();

                        await _productoComprobado.ComprobarProducto(param);
                    }
                }
            });
        }

        /// <summary>
        /// Same one-shot pattern for the ALBARAN reply: the article found or created by
        /// ProductoComprobarExistencia goes straight to the product form.
        /// </summary>
        private void CapturarMensajeProductoExistente()
        {
            MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>(this, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_ALBARAN);
            
            MessagingCenter.Subscribe<ProductoComprobarExistencia, Articulo>(this, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_ALBARAN, async (cvm, articulo) =>
            {
                MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>(this, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_ALBARAN);

                await NavigateToAlbaranProductoFormViewModel(articulo);
            });
        }

        /// <summary>
        /// Unit price comes from the AlmacenProducto row for the entity's warehouse and this
        /// article: PPC if set, else UPC, else 0. For example, PPC null and UPC 4.50 gives 4.50,
        /// and no row gives 0. The warehouse used is Entity.IdAlmacen, not AlmacenSelected.
        /// </summary>
        private async Task<CompraDetalle> NuevoCompraDetalle(Articulo articulo)
        {
            var resultadoALmacen = await SqliteService.GetItemsAsync<AlmacenProducto>(w => w.IdAlmacen == Entity.IdAlmacen && w.IdProducto == articulo.Id);

            var productoALmacenObtenido = resultadoALmacen?.FirstOrDefault();

            decimal pu = 0;

            if (productoALmacenObtenido != null)
            {
                pu = productoALmacenObtenido.PPC != null ? (decimal)productoALmacenObtenido.PPC : productoALmacenObtenido.UPC ?? 0;
            }

            // The new line is not saved here. It is only handed to the product form, linked to the
            // header id, warehouse and IdPersona, with tax type 0 when the article has none.
            return new CompraDetalle
            {
                IdCompraMaestro = Entity.Id,
                Detalle = articulo.Nombre,
                IdTipoImpuesto = articulo.IdTipoImpuesto ?? 0,
                IdAlmacen = Entity.IdAlmacen,
                IdProductoServicio = articulo.Id,
                ProductoServicio = articulo,
                IdPersona = Entity.IdPersona,
                PrecioUnidad = pu
            };
        }

        /// <summary>
        /// When the product form reports a save, the returned header is reloaded through
        /// LoadEntity(object) and PostLoadEntity. Whether the lines are re-read or revalued then
        /// depends on Parameter, as in that overload. A null reply changes nothing.
        /// </summary>
        private void CapturarMensajeAlbaranProductoForm()
        {
            MessagingCenter.Unsubscribe<AlbaranProductoFormViewModel,CompraMaestro>(this, MessageNames.COMPRA_DETALLE_SAVED);
            
            MessagingCenter.Subscribe<AlbaranProductoFormViewModel, CompraMaestro>(this, MessageNames.COMPRA_DETALLE_SAVED, async (cvm, CompraMaestro) =>
            {
                MessagingCenter.Unsubscribe<AlbaranProductoFormViewModel, CompraMaestro>(this, MessageNames.COMPRA_DETALLE_SAVED);

                if (CompraMaestro != null)
                {
                    await LoadEntity(CompraMaestro);
                    await PostLoadEntity();
                }
            });
        }

        private void CapturarMensajeBuscadorProductos()
        {
            MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Articulo, Producto.ProductoViewModel>, Articulo>(this, MessageNames.BUSCADOR_ARTICULO_SELECCIONADO);
            
            MessagingCenter.Subscribe<BuscadorBaseViewModel<Articulo, Producto.ProductoViewModel>, Articulo>(this, MessageNames.BUSCADOR_ARTICULO_SELECCIONADO, async (cvm2, articuloSelected) =>
            {
                MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Articulo, Producto.ProductoViewModel>, Articulo>(this, MessageNames.BUSCADOR_ARTICULO_SELECCIONADO);

                if (!string.IsNullOrWhiteSpace(CodigoBarras))
                {
                    CodigoBarras codigoBarras = new CodigoBarras
                    {
                        Codigo = CodigoBarras,
                        IdArticulo = articuloSelected.Id

                    };

                    GuardarProductoConCodigoBarras guardarProductoConCodigoBarras = new GuardarProductoConCodigoBarras();

                    await guardarProductoConCodigoBarras.SaveProductoWithCodigoBarras(codigoBarras, articuloSelected);

                    await NavigateToAlbaranProductoFormViewModel(articuloSelected);
                }
            });
        }

        /// <summary>
        /// Builds the unsaved line, subscribes for the form's save reply before navigating, and
        /// copies ValoradoFlag into Entity.Valorado so the form receives the switch state even
        /// without a save.
        /// </summary>
        private async Task NavigateToAlbaranProductoFormViewModel(Articulo articulo)
        {
            CompraDetalle compraDetalle = await NuevoCompraDetalle(articulo);

            CapturarMensajeAlbaranProductoForm();

            Entity.Valorado = ValoradoFlag;

            await _navigationService.NavigateToAsync<AlbaranProductoFormViewModel>(compraDetalle, Entity);
        }

        /// <summary>
        /// Takes the first stored options row. An empty table gives null. An error leaves the
        /// previous value, and UsarLector is still derived from that value, falling back to false.
        /// </summary>
        private async Task LoadOpcionesUsuarioAsync()
        {
            List<OpcionesUsuario> res;

            try
            {
                res = await SqliteService.GetItemsAsync<OpcionesUsuario>();
                OpcionesUsuario = res.FirstOrDefault();
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(LoadOpcionesUsuarioAsync), e);
            }

            UsarLector = OpcionesUsuario?.UsarLector ?? false;
        }

        private async Task LoadAlmacenesAsync()
        {
            try
            {
                var res = await SqliteService.GetItemsAsync<Almacen.Models.Almacen>();
                Almacenes = new ObservableCollection<Almacen.Models.Almacen>(res);
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(LoadAlmacenesAsync), e);
            }
        }

        private async Task LoadSeriesAsync()
        {
            try
            {
                var res = await SqliteService.GetItemsAsync<Models.Serie>();
                Series = new ObservableCollection<Models.Serie>(res);
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(LoadSeriesAsync), e);
            }
        }

        /// <summary>
        /// Keeps the plain list from the service, unlike the warehouse and series lists, which are
        /// wrapped in an ObservableCollection.
        /// </summary>
        private async Task LoadProveedoresAsync()
        {
            try
            {
                Proveedores = await SqliteService.GetItemsAsync<Almacen.Models.Proveedor>();
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranDetalleViewModel).ToString(), nameof(LoadProveedoresAsync), e);
            }

        }

        /// <summary>
        /// Re-reads the user options each time the page appears, so changes to the stored options,
        /// including UsarLector, apply after returning from another page.
        /// </summary>
        public override async void OnAppearing()
        {
            base.OnAppearing();

            await LoadOpcionesUsuarioAsync();
        }

        /// <summary>
        /// Opening an existing line also saves and validates the header first. The line object
        /// itself goes to the form together with Entity. The selection is cleared once the
        /// navigation call returns, and the null assignment does not reopen anything. A failed save
        /// leaves the page as it is.
        /// </summary>
        public async void ClickOnListaComprasDetalles(CompraDetalle item)
        {
            try
            {
                InitOcupado();

                if (item != null)
                {
                    bool guardado = await GuardarAlbaran();

                    if (guardado)
                    {
                        CapturarMensajeAlbaranProductoForm();

                        Entity.Valorado = ValoradoFlag;

                        await _navigationService.NavigateToAsync<AlbaranProductoFormViewModel>(item, Entity);

                        ComrpaDetalleSelected = null;
                    }
                }         


            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ListaAlbaranesViewModel).ToString(), nameof(ClickOnListaComprasDetalles), e);
            }
            finally
            {
                FinishOcupado();
            }
        }
    }
}
