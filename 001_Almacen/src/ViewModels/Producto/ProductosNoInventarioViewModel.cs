/*
 * Drives a search screen that asks the web service for a product list in a chosen warehouse,
 * optionally filtered by date, group and family, and turns the result into lines of an inventory
 * session. ProcessData fills the filter lists and user options from the local SQLite store.
 * PostLoadEntity takes the newest stored InventarioSesion, preselects and may lock its warehouse,
 * and clears the date. The Buscar command checks the connection, maps each returned product onto
 * its local Articulo, builds one zero-quantity line per product, and navigates on with Entity.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.ViewModels.Base;
using Almacen.Views.Producto;
using Rendara.XamarinViewModels.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Almacen.ViewModels.Producto
{
    /// <summary>
    /// Entity, the InventarioSesion being built, is shared state: SetDefaultValues picks or creates
    /// it, GetInventarioSesion sets its IdInventario, and BuscarProductos fills its lines and
    /// warehouse before passing it to the next view model.
    /// </summary>
    public class ProductosNoInventarioViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        #region CAMPOS

        private ObservableCollection<GrupoProducto> _gruposList;
        private ObservableCollection<FamiliaProducto> _familiasList;
        /// <summary>
        /// Holds the local Articulo records from the last search, not the server objects, so
        /// FillInventarioDetalle reads local ids from it.
        /// </summary>
        private ObservableCollection<Models.Articulo> _productosList;
        private ObservableCollection<Models.Almacen> _almacenesList;
        /// <summary>
        /// Rebuilt on every search; a List copy of its contents is what ends up in
        /// Entity.InventariosSesionDetalle.
        /// </summary>
        private ObservableCollection<InventarioSesionDetalle> _inventarioSesionDetalleList;

        /// <summary>
        /// Null means no date filter and is passed to the web query as null.
        /// </summary>
        private DateTime? _fechaSelected;
        private Models.Almacen _almacenSelected;
        private GrupoProducto _grupoProductoSelected;
        private FamiliaProducto _familiaSelected;

        /// <summary>
        /// Not null once LoadOpcionesUsuarioAsync has run, because a new OpcionesUsuario is used
        /// when none can be read.
        /// </summary>
        private OpcionesUsuario _opcionesUsuario;
        /// <summary>
        /// Set only by GetInventarioSesion: false when the newest session's warehouse is found in
        /// AlmacenesList, true when the session has no warehouse or no session exists.
        /// </summary>
        private bool _enable;

        #endregion

        #region PROPIEDADES

        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        public DateTime? FechaSelected
        {
            get => _fechaSelected;
            set
            {
                _fechaSelected = value;
                OnPropertyChanged(nameof(FechaSelected));
            }
        }

        public ObservableCollection<GrupoProducto> GruposList
        {
            get => _gruposList;
            set
            {
                _gruposList = value;
                OnPropertyChanged(nameof(GruposList));
            }
        }

        public ObservableCollection<FamiliaProducto> FamiliasList
        {
            get => _familiasList;
            set
            {
                _familiasList = value;
                OnPropertyChanged(nameof(FamiliasList));
            }
        }

        public ObservableCollection<Models.Almacen> AlmacenesList
        {
            get => _almacenesList;
            set
            {
                _almacenesList = value;
                OnPropertyChanged(nameof(AlmacenesList));
            }
        }

        public GrupoProducto GrupoProductoSelected
        {
            get => _grupoProductoSelected;
            set
            {
                _grupoProductoSelected = value;
                OnPropertyChanged(nameof(GrupoProductoSelected));
            }
        }

        public FamiliaProducto FamiliaSelected
        {
            get => _familiaSelected;
            set
            {
                _familiaSelected = value;
                OnPropertyChanged(nameof(FamiliaSelected));
            }
        }

        public ObservableCollection<Models.Articulo> ProductosList
        {
            get => _productosList;
            set
            {
                _productosList = value;
                OnPropertyChanged(nameof(ProductosList));
            }
        }

        public Models.Almacen AlmacenSelected
        {
            get => _almacenSelected;
            set
            {
                _almacenSelected = value;
                OnPropertyChanged(nameof(AlmacenSelected));
            }
        }

        public ObservableCollection<InventarioSesionDetalle> InventarioSesionDetallesList
        {
            get => _inventarioSesionDetalleList;
            set
            {
                _inventarioSesionDetalleList = value;
                OnPropertyChanged(nameof(InventarioSesionDetallesList));
            }
        }

        public bool Enable
        {
            get => _enable;
            set
            {
                _enable = value;
                OnPropertyChanged(nameof(Enable));
            }
        }

        public ICommand Buscar { get; set; }

        /// <summary>
        /// Each delete command clears one filter by setting its selection to null; Buscar runs
        /// BuscarProductos.
        /// </summary>
        public ICommand AlmacenDeleteCommand { get; set; }

        public ICommand FamiliaDeleteCommand { get; set; }

        public ICommand GrupoDeleteCommand { get; set; }

        public ICommand FechaDeleteCommand { get; set; }

        #endregion

        #region CONSTRUCTOR

        public ProductosNoInventarioViewModel()
        {
        }

        #endregion

        #region INITS

        public async override Task ProcessData()
        {
            await base.ProcessData();

            // AlmacenesList must be filled before GetInventarioSesion and SelectAlmacenOpciones
            // look warehouses up in it; if LoadAlmacenes fails it stays null and
            // GetInventarioSesion then makes no selection.
            await LoadGrupos();
            await LoadFamilias();
            await LoadAlmacenes();

            // Created empty here because BuscarProductos and FillInventarioDetalle call Clear on
            // these collections instead of replacing them.
            ProductosList = new ObservableCollection<Models.Articulo>();
            InventarioSesionDetallesList = new ObservableCollection<InventarioSesionDetalle>();

            await LoadOpcionesUsuarioAsync();
        }

        public async override Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            await GetInventarioSesion();

            // The date filter starts empty each time the entity is loaded, even if a previous
            // search used one.
            FechaSelected = null;
        }

        /// <summary>
        /// Falls back to the warehouse in the user options; an IdAlmacen of null or 0 leaves
        /// AlmacenSelected unchanged, and an id with no match in AlmacenesList sets it to null.
        /// </summary>
        private void SelectAlmacenOpciones()
        {
            if (_opcionesUsuario != null && _opcionesUsuario.IdAlmacen.GetValueOrDefault() != 0)
            {
                AlmacenSelected = AlmacenesList.FirstOrDefault(a => a.Id == _opcionesUsuario.IdAlmacen.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Reuses the stored session with the highest Id as Entity, so stored ids 3, 7 and 5 give
        /// session 7. Only when none is stored does the base create Entity, which then gets the
        /// current time, the user's associated person, empty notes and the device segment. On any
        /// error it logs and calls the base defaults without setting those fields.
        /// </summary>
        public async override Task SetDefaultValues()
        {
            try
            {
                List<InventarioSesion> inventarioSesionList = await SqliteService.GetItemsWithChildrenAsync<InventarioSesion>(null, false);
                if (inventarioSesionList != null && inventarioSesionList.Count() > 0)
                {
                    Entity = inventarioSesionList.OrderByDescending(w => w.Id).FirstOrDefault();
                }
                else
                {
                    await base.SetDefaultValues();

                    Entity.FechaInicio = DateTime.Now;
                    Entity.IdPersona = GlobalValues.Tokenusuario.Erp.PersonaAsociada;
                    Entity.Notas = string.Empty;
                    Entity.IdSegmento = GlobalValues.NUMERODISPOSITIVOFRONTAL;
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), nameof(SetDefaultValues), ex);
                await base.SetDefaultValues();
            }
        }

        protected override void CreateCommands()
        {
            base.CreateCommands();

            Buscar = new Command(BuscarProductos);
            AlmacenDeleteCommand = new Command(AlmacenSelectedNullExecute);
            FamiliaDeleteCommand = new Command(FamiliaSelectedNullExecute);
            GrupoDeleteCommand = new Command(GrupoSelectedNullExecute);
            FechaDeleteCommand = new Command(FechaSelectedNullExecute);
        }

        private void FechaSelectedNullExecute(object obj)
        {
            FechaSelected = null;
        }

        private void GrupoSelectedNullExecute(object obj)
        {
            GrupoProductoSelected = null;
        }

        private void FamiliaSelectedNullExecute(object obj)
        {
            FamiliaSelected = null;
        }

        private void AlmacenSelectedNullExecute(object obj)
        {
            AlmacenSelected = null;
        }

        /// <summary>
        /// Runs as the command handler, so every exception is caught here and shown as an error
        /// instead of escaping. A warehouse is required; group, family and date are optional and
        /// sent as their IdNubbix or null.
        /// </summary>
        private async void BuscarProductos()
        {
            try
            {
                if (AlmacenSelected == null)
                {
                    _dialogService.ShowError(Resources.AppResource.SeleccioneAlmacen);
                    return;
                }

                InitOcupado(Resources.AppResource.GetProductos);

                // When offline only an alert is shown; ProductosList, the lines and Entity keep
                // their previous values.
                if (await WebService.ComprobarConexion())
                {
                    AdapterArticulo adaptadorArticulo = new AdapterArticulo();

                    //GET sin inventario y se guardan los ID (the server takes its own ids)
                    ObservableCollection<Models.Articulo> listado = new ObservableCollection<Models.Articulo>(await WebService.ConsultarProductosSinInventario(FechaSelected, AlmacenSelected?.IdNubbix,
                            GrupoProductoSelected?.IdNubbix, FamiliaSelected?.IdNubbix));

                    // Cleared only after the server call has returned, so a failing query leaves
                    // the previous results in place.
                    ProductosList.Clear();

                    foreach (Models.Articulo articulo in listado)
                    {
                        var idNubbix = articulo.Id;
                        Models.Articulo articuloSaveSql = (await SqliteService.GetItemsAsync<Models.Articulo>(a => a.IdNubbix == idNubbix)).FirstOrDefault() ?? new Models.Articulo();

                        // Each server record is copied through the adapter into the local Articulo
                        // of that server id (a fresh one if none is stored), so the lines carry local ids.
                        await adaptadorArticulo.FillEntidadToBBDD(articulo, articuloSaveSql);

                        ProductosList.Add(articuloSaveSql);
                    }

                    // Lines are built after the loop because they take IdProductoServicio from the
                    // local Articulo ids; ToList gives Entity its own list, so later changes to
                    // the observable collection do not reach it.
                    FillInventarioDetalle();
                    Entity.InventariosSesionDetalle = InventarioSesionDetallesList.ToList();
                    // Uses the local warehouse Id, while the server query above was given its
                    // IdNubbix.
                    Entity.IdAlmacen = AlmacenSelected.Id;

                    await _navigationService.NavigateToAsync<ListaProductosSinInventariarViewModel>(Entity);
                }
                else
                {
                    await _dialogService.ShowAlertAsync(Resources.AppResource.OfflineUploadItemsMsg, Resources.AppResource.OfflineLoginTitle, Resources.AppResource.Aceptar);
                }
            }
            catch (Exception ex)
            {
                _dialogService.ShowError(Resources.AppResource.ErrorProductosNoInventario);
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), nameof(BuscarProductos), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Builds one line per product in ProductosList order, each with quantity 0, manual cost 0,
        /// cost type CosteManual, inventory type PiezasTodas and empty notes; three products give
        /// three lines, and an empty search gives none.
        /// </summary>
        private void FillInventarioDetalle()
        {
            InventarioSesionDetallesList.Clear();

            foreach (Models.Articulo articulo in ProductosList)
            {
                InventarioSesionDetallesList.Add(new InventarioSesionDetalle
                {
                    IdProductoServicio = articulo.Id,
                    Cantidad = 0,
                    TipoCoste = (int?)GlobalValues.Enums.TipoCosteInventario.CosteManual,
                    CosteManual = 0,
                    NombreProducto = articulo.Nombre,
                    TipoInventario = (int?)GlobalValues.Enums.TipoInventario.PiezasTodas,
                    Notas = string.Empty
                });
            }
        }

        /// <summary>
        /// Ties the screen to the newest stored session. If that session has IdAlmacen &gt; 0 and
        /// AlmacenesList is loaded, its warehouse is selected and Enable is false when found. If
        /// the session has no warehouse, Enable is true and the user options choose one. Errors are
        /// logged and not rethrown, so loading continues with whatever was set before the failure.
        /// </summary>
        private async Task GetInventarioSesion()
        {
            try
            {
                List<InventarioSesion> inventarioSesionList = await SqliteService.GetItemsWithChildrenAsync<InventarioSesion>(null, false);

                if (inventarioSesionList != null && inventarioSesionList.Count() > 0)
                {
                    InventarioSesion inventarioSesion = inventarioSesionList.OrderByDescending(w => w.Id).FirstOrDefault();

                    // With AlmacenesList still null, neither AlmacenSelected nor Enable is changed
                    // on this branch.
                    if (inventarioSesion.IdAlmacen > 0)
                    {
                        if (AlmacenesList != null)
                        {
                            AlmacenSelected = AlmacenesList.FirstOrDefault(a => a.Id == inventarioSesion.IdAlmacen);
                            Enable = AlmacenSelected == null;
                        }
                    }
                    else
                    {
                        Enable = true;
                        SelectAlmacenOpciones();
                    }

                    // Links Entity to the stored session it was read from by that session's Id.
                    Entity.IdInventario = inventarioSesion.Id;
                }
                else
                {
                    // No session is stored, so a fresh Entity is created with defaults and
                    // IdInventario is left as the defaults set it.
                    await SetDefaultValues();

                    Enable = true;
                    SelectAlmacenOpciones();
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), nameof(GetInventarioSesion), ex);
            }
        }

        /// <summary>
        /// On a read failure the error is logged and GruposList keeps its previous value, which is
        /// null on first load; LoadFamilias and LoadAlmacenes behave the same way.
        /// </summary>
        private async Task LoadGrupos()
        {
            try
            {
                List<GrupoProducto> grupos = await SqliteService.GetItemsAsync<GrupoProducto>(null);
                GruposList = new ObservableCollection<GrupoProducto>(grupos);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), nameof(LoadGrupos), ex);
            }
        }

        private async Task LoadFamilias()
        {
            try
            {
                List<FamiliaProducto> familias = await SqliteService.GetItemsAsync<FamiliaProducto>(null);
                FamiliasList = new ObservableCollection<FamiliaProducto>(familias);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), nameof(LoadFamilias), ex);
            }
        }

        private async Task LoadAlmacenes()
        {
            try
            {
                List<Models.Almacen> almacenes = await SqliteService.GetItemsAsync<Models.Almacen>(null);
                AlmacenesList = new ObservableCollection<Models.Almacen>(almacenes);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), nameof(LoadAlmacenes), ex);
            }
        }

        /// <summary>
        /// Only the first stored OpcionesUsuario row is used; with no rows or a read error, a new
        /// OpcionesUsuario is used instead, so SelectAlmacenOpciones never sees null after this
        /// runs.
        /// </summary>
        private async Task LoadOpcionesUsuarioAsync()
        {
            List<OpcionesUsuario> opcionesUsuario = null;

            try
            {
                opcionesUsuario = await SqliteService.GetItemsAsync<OpcionesUsuario>(null);

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), nameof(LoadOpcionesUsuarioAsync), ex);
            }

            _opcionesUsuario = opcionesUsuario == null || opcionesUsuario.Count == 0 ? new OpcionesUsuario() : opcionesUsuario[0];
        }
        #endregion
    }
}
