/*
 * Backs the product create/edit screen. It loads lookup lists (warehouses, groups, tax types,
 * stock units) from local SQLite in ProcessData and then matches them to the loaded Articulo in
 * PostLoadEntity. It lets the user collect barcodes and 2N variants from child screens, which
 * report back through MessagingCenter subscriptions made just before navigating. Saving validates
 * the form and checks the web service for a duplicate code. It then sends the product to the web
 * service and stores the returned article, its barcodes and its variants locally, deleting local
 * detail rows the user removed.
 */
using Almacen.Adapter;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Producto;
using Almacen.ViewModels.Stock;
using Rendara.AzureStorage;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace Almacen.ViewModels.Producto
{
    public class ProductoViewModel : ViewModelWebServiceBase<Articulo>
    {
        protected override string NombreDialogoPermisos => string.Empty;

        /// <summary>
        /// Permission group comes from the app-wide GlobalValues rather than from this screen.
        /// </summary>
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        private TipoImpuesto _tipoImpuestoSelected;
        private GrupoProducto _grupoSelected;
        private UnidadesMedida _unidadMedidaSelected;

        private ObservableCollection<TipoImpuesto> _tipoImpuestoList;
        private ObservableCollection<Models.Almacen> _almacenesList;
        private ObservableCollection<GrupoProducto> _gruposList;
        private ObservableCollection<UnidadesMedida> _unidadesMedidaList;
        private ObservableCollection<CodigoBarras> _codigosBarrasList;
        private CodigoBarras _barCodeSelected;

        /// <summary>
        /// Fallback unit id. PostLoadEntity compares it with Id when an edited product has no unit,
        /// but with IdNubbix for a new product.
        /// </summary>
        private const int DEFAULT_UNIDAD_MEDIDA = 12;

        private bool _visibilityRecuento;
        private bool _borrarProducto2NVisible;
        /// <summary>
        /// Barcode passed in when the screen opens for a scanned code. A non-blank value also makes
        /// SaveProducto send CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO after a successful save.
        /// </summary>
        private string _newBarCode;
        private bool _visibleToolbarStock;

        /// <summary>
        /// Starts as an empty collection, so BorrarProducto2N and ProcessDetails work even when the
        /// loaded product has no variants.
        /// </summary>
        private ObservableCollection<ProductoServicio2N> _productos2N = new ObservableCollection<ProductoServicio2N>();
        private ProductoServicio2N _selectedProducto2N;

        public ObservableCollection<TipoImpuesto> TipoImpuestoList { get => _tipoImpuestoList; set { _tipoImpuestoList = value; OnPropertyChanged("TipoImpuestoList"); } }
        public TipoImpuesto TipoImpuestoSelected { get => _tipoImpuestoSelected; set { _tipoImpuestoSelected = value; OnPropertyChanged("TipoImpuestoSelected"); } }
        public ObservableCollection<Models.Almacen> AlmacenesList { get => _almacenesList; set { _almacenesList = value; OnPropertyChanged("AlmacenesList"); } }
        public ObservableCollection<GrupoProducto> GruposList { get => _gruposList; set { _gruposList = value; OnPropertyChanged("GruposList"); } }
        public GrupoProducto GrupoSelected { get => _grupoSelected; set { _grupoSelected = value; OnPropertyChanged("GrupoSelected"); } }
        public ObservableCollection<UnidadesMedida> UnidadesMedidaList { get => _unidadesMedidaList; set { _unidadesMedidaList = value; OnPropertyChanged("UnidadesMedidaList"); } }
        public ObservableCollection<CodigoBarras> CodigosBarrasList { get => _codigosBarrasList; set { _codigosBarrasList = value; OnPropertyChanged("CodigosBarrasList"); } }
        public UnidadesMedida UnidadMedidaSelected { get => _unidadMedidaSelected; set { _unidadMedidaSelected = value; OnPropertyChanged("UnidadMedidaSelected"); } }
        public bool VisibilityRecuento { get => _visibilityRecuento; set { _visibilityRecuento = value; OnPropertyChanged("VisibilityRecuento"); } }
        public bool BorrarProducto2NVisible { get => _borrarProducto2NVisible; set { _borrarProducto2NVisible = value; OnPropertyChanged("BorrarProducto2NVisible"); } }
        public CodigoBarras BarCodeSelected { get => _barCodeSelected; set { _barCodeSelected = value; OnPropertyChanged("BarCodeSelected"); } }
        public bool VisibleToolbarStock { get => _visibleToolbarStock; set { _visibleToolbarStock = value; OnPropertyChanged("VisibleToolbarStock"); } }


        public ObservableCollection<ProductoServicio2N> Productos2N
        {
            get => _productos2N;
            set
            {
                _productos2N = value;
                OnPropertyChanged(nameof(Productos2N));
            }
        }
        public ProductoServicio2N SelectedProducto2N
        {
            get => _selectedProducto2N;
            set
            {
                _selectedProducto2N = value;
                OnPropertyChanged(nameof(SelectedProducto2N));
            }
        }
        public ICommand SaveProductoCommand { get; set; }
        public ICommand ReadCodigoBarras { get; set; }
        public ICommand AddItemCommand { get; set; }
        public ICommand DeleteBarCode { get; set; }
        public ICommand StockProductoCommand { get; set; }

        public IAsyncCommand AddProducto2NCommand { get; set; }
        public ICommand BorrarProducto2NCommand { get; set; }
        /// <summary>
        /// Commands are rebuilt after the base ones. The async void handlers catch and log their
        /// own errors, except StockProductoCommandExecute.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();
            SaveProductoCommand = new Command(NewArticulo);
            AddItemCommand = new Command(AddBarCode);
            DeleteBarCode = new Command(DeleteBarCodeSelected);
            StockProductoCommand = new Command(StockProductoCommandExecute);
            AddProducto2NCommand = new AsyncCommand(AddProducto2N);
            BorrarProducto2NCommand = new Command(BorrarProducto2N);
        }

        /// <summary>
        /// Removes the selected variant only from the in-memory list; a null or absent selection
        /// does nothing. The stored row is deleted later by SaveProductos2N when the product is
        /// saved.
        /// </summary>
        private void BorrarProducto2N()
        {

            if (SelectedProducto2N != null && Productos2N.Contains(SelectedProducto2N))
            {
                Productos2N.Remove(SelectedProducto2N);
            }

        }

        /// <summary>
        /// Requires Concepto1_2N. The variant screen opens prefilled with the product's 2N
        /// concepts, date and Id, with the flags SAVE_PRODUCTO_2N_NUBBIX set to false and
        /// SEND_SAVED_PRODUCTO_2N set to true.
        /// </summary>
        private async Task AddProducto2N()
        {
            if (String.IsNullOrEmpty(Entity.Concepto1_2N))
            {
                await _dialogService.ShowAlertAsync(
                AppResource.DebeIndicarConcepto2N,
                AppResource.Alert,
                AppResource.Aceptar);
                return;
            }

            ProductoServicio2NExtension prod = new ProductoServicio2NExtension()
            { 
                Concepto = Entity.Concepto1_2N,
                Concepto2 = Entity.Concepto2_2N,
                ConceptoFecha= Entity.ConceptoFecha2N,
                IdProductoServicio= Entity.Id
            };


            // A fresh GUID is used as the message name, so only the reply from this particular
            // navigation is captured. The subscription is made before navigating so the reply
            // cannot arrive unheard.
            string key = Guid.NewGuid().ToString();
            CapturarProducto2N(key);

            await _navigationService.NavigateToAsync<Producto2NViewModel>(prod, new List<CustomParam>() { new CustomParam("SAVE_PRODUCTO_2N_NUBBIX", false), new CustomParam("SEND_SAVED_PRODUCTO_2N", true) }, key, true, false);
        }

        /// <summary>
        /// Captura el producto 2N devuelto por la vista de alta para añadirlo a la lista.
        /// </summary>
        private void CapturarProducto2N(string message)
        {
            //Para evitar una llamada doble/multiple, desuscribimos.
            MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, message);
            // The handler unsubscribes first, so one reply adds at most one item. Replies that are
            // not ProductoServicio2N are ignored.
            MessagingCenter.Subscribe<IViewModelBase, IEntidadDominioBaseConId>(this, message, async (cvm, itemDevuelto) =>
            {
                MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, message);

                if (itemDevuelto is ProductoServicio2N p)
                {
                    Productos2N.Add(p);
                }
            });
        }



        /// <summary>
        /// A non-int parameter means a new product. It may be a CustomParam list carrying a scanned
        /// barcode under MessageNames.CODIGO_BARRAS.
        /// </summary>
        public override async Task LoadEntity(object parameter)
        {
            // The product's key (from the products list) opens that product.
            if (parameter is int)
            {
                await base.LoadEntity(parameter);
                return;
            }
            //se siguen cargando los valores por defecto
            await SetDefaultValues();

            List<CustomParam> @params = parameter as List<CustomParam>;
            // A missing list, missing parameter or non-string value all leave _newBarCode null,
            // and no barcode is preset.
            _newBarCode = @params?.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string;

            if (!string.IsNullOrWhiteSpace(_newBarCode))
            {
                CodigoBarras codigo = new CodigoBarras
                {
                    Codigo = _newBarCode,
                    IdArticulo = Entity.Id

                };

                // The scanned code goes into both the visible list and the entity, so it is shown
                // and also saved.
                CodigosBarrasList = new ObservableCollection<CodigoBarras>() { codigo };
                this.Entity.CodigosBarras = new List<CodigoBarras>() { codigo };

            }

        }

        /// <summary>
        /// The four lookup loads run one after another. PostLoadEntity selects from these lists, so
        /// they need to be filled before it runs.
        /// </summary>
        public override async Task ProcessData()
        {
            await base.ProcessData();

            await LoadAlmacenes();
            await LoadGrupos();
            await LoadTipoImpuesto();
            await LoadUnidadesMedida();

            // The count button is shown when at least one stored InventarioSesion has a non-zero
            // Id.
            List<InventarioSesion> lista = await SqliteService.GetItemsAsync<InventarioSesion>(i => i.Id != 0);

            VisibilityRecuento = lista.Any();

            //inicializamos lista codigos de barras
            CodigosBarrasList = new ObservableCollection<CodigoBarras>();
        }

        /// <summary>
        /// For an edited product, selections are resolved from the loaded lookup lists. A
        /// FirstOrDefault with no match leaves that selection null, which SaveProducto later
        /// rejects for group and tax.
        /// </summary>
        public override async Task PostLoadEntity()
        {
            //si estoy editando un registro, actualizo los campos necesarios
            if (Entity.Id != 0)
            {
                try
                {
                    TipoImpuestoSelected = TipoImpuestoList.FirstOrDefault(i => i.Id == Entity.IdTipoImpuesto);
                    GrupoSelected = GruposList.FirstOrDefault(g => g.Id == Entity.IdGrupoProducto);

                    // Example: IdUnidadMedida null or 0 selects the unit whose Id is 12;
                    // IdUnidadMedida 5 selects the unit with Id 5.
                    if (Entity.IdUnidadMedida.GetValueOrDefault() == 0)
                    {
                        UnidadMedidaSelected = UnidadesMedidaList.FirstOrDefault(u => u.Id == DEFAULT_UNIDAD_MEDIDA);
                    }
                    else
                    {
                        UnidadMedidaSelected = UnidadesMedidaList.FirstOrDefault(u => u.Id == Entity.IdUnidadMedida.GetValueOrDefault());
                    }

                    //cargamos los codigos de barras asociados al articulo
                    List<CodigoBarras> list = await SqliteService.GetItemsAsync<CodigoBarras>(cb => cb.IdArticulo == this.Entity.Id);
                    // The stored barcodes replace the visible list, and a copy becomes
                    // Entity.CodigosBarras.
                    CodigosBarrasList = new ObservableCollection<CodigoBarras>(list);
                    this.Entity.CodigosBarras = new List<CodigoBarras>(CodigosBarrasList);

                }
                catch (Exception ex)
                {
                    // Any failure here is only logged, leaving whatever selections were already
                    // set.
                    GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), nameof(PostLoadEntity), ex);
                }
            }
            else
            {
                // A new product defaults to the unit whose IdNubbix equals 12 and may delete
                // variants.
                UnidadMedidaSelected = UnidadesMedidaList.FirstOrDefault(u => u.IdNubbix == DEFAULT_UNIDAD_MEDIDA);
                BorrarProducto2NVisible = true;
            }

            try
            {
                // Only the first stored OpcionesUsuario row is consulted; with no rows the stock
                // button stays hidden.
                List<OpcionesUsuario> op = await SqliteService.GetItemsAsync<OpcionesUsuario>(null);
                bool checkStockFromNubbix = op.FirstOrDefault()?.ConsultarStock == true;

                if (checkStockFromNubbix)
                {
                    // Even with the option enabled, the button appears only if the connection
                    // check succeeds. Any exception hides it.
                    checkStockFromNubbix = await WebService.ComprobarConexion();
                }

                VisibleToolbarStock = checkStockFromNubbix;

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), nameof(PostLoadEntity), ex);
                VisibleToolbarStock = false;
            }
            // Runs for both new and edited products, after the stock check.
            LoadProductos2N();
        }

        /// <summary>
        /// Replaces the visible variants only when the entity has some. Otherwise the current
        /// collection is kept, which is empty unless the user added variants already.
        /// </summary>
        private void LoadProductos2N()
        {
            try
            {
                if (this.Entity.Productos2N != null && this.Entity.Productos2N.Any())
                {
                    Productos2N = new ObservableCollection<ProductoServicio2N>(this.Entity.Productos2N);
                }

            }
            catch (Exception ex)
            {

                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), nameof(LoadProductos2N), ex);
            }
        }

        /// <summary>
        /// Opens the stock screen for the current entity Id, which is 0 for an unsaved product.
        /// </summary>
        private async void StockProductoCommandExecute(object obj)
        {
            await _navigationService.NavigateToItemAsync<StockProductoViewModel>(Entity.Id);
        }

        /// <summary>
        /// Copies the form selections into the entity before saving. A null selection stores null
        /// for that id. Descripcion mirrors Nombre and Coste is set to 0.
        /// </summary>
        private async void NewArticulo(object obj)
        {
            try
            {
                InitOcupado(AppResource.Cargando);

                Entity.Descripcion = Entity.Nombre;
                Entity.Coste = 0;
                Entity.IdGrupoProducto = GrupoSelected?.Id;
                Entity.IdTipoImpuesto = TipoImpuestoSelected?.Id;
                Entity.IdUnidadMedida = UnidadMedidaSelected?.Id;
                Entity.UnidadMedida = UnidadMedidaSelected?.Nombre;

                await SaveProducto();

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "NewArticulo", ex);
            }
            finally
            {
                // The busy indicator is cleared whether the save succeeded, was rejected or threw.
                FinishOcupado();
            }
        }

        /// <summary>
        /// Opens the barcode screen with the current entity under the name "Articulo". The reply
        /// handler is registered before navigating.
        /// </summary>
        private async void AddBarCode(object obj)
        {
            try
            {
                InitOcupado();

                CustomParam customParam = new CustomParam()
                {
                    ParamName = "Articulo",
                    Params = Entity
                };

                CapturarMensajeUpdateListaCodigosBarras();

                await _navigationService.NavigateToAsync<CodigoBarrasViewModel>(customParam, null, null, true, false);

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "AddBarCode", ex);
            }
            finally
            {
                FinishOcupado();
            }

        }

        /// <summary>
        /// The message name is fixed, unlike the GUID used for variants. Unsubscribing first keeps
        /// repeated taps from stacking several handlers that would each add the same code.
        /// </summary>
        private void CapturarMensajeUpdateListaCodigosBarras()
        {
            //para no repetir la llamada nos desuscribimos.
            MessagingCenter.Unsubscribe<CodigoBarrasViewModel, CodigoBarras>(this, MessageNames.CODIGO_BARRAS_ADDED);

            MessagingCenter.Subscribe<CodigoBarrasViewModel, CodigoBarras>(this, MessageNames.CODIGO_BARRAS_ADDED, (cvm2, codigoBarras) =>
            {
                //para no repetir la llamada nos desuscribimos.
                MessagingCenter.Unsubscribe<CodigoBarrasViewModel, CodigoBarras>(this, MessageNames.CODIGO_BARRAS_ADDED);

                try
                {
                    // Only codes not yet stored (Id 0) are added. They are linked to the current
                    // entity Id, which is 0 for a new product until SaveCodigosBarras sets it
                    // after save.
                    if (codigoBarras.Id == 0)
                    {
                        codigoBarras.IdArticulo = this.Entity.Id;
                        CodigosBarrasList.Add(codigoBarras);

                        // Raised by hand although the collection itself notifies, so bindings on
                        // the property are refreshed too.
                        OnPropertyChanged(nameof(CodigosBarrasList));
                    }
                }
                catch (Exception ex)
                {
                    // The user sees an error and the failure is logged.
                    _dialogService.ShowError(AppResource.ErrorUpdateListaCodigoBarras);
                    GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "CapturarMensajeUpdateListaCodigosBarras", ex);
                }
            });
        }

        /// <summary>
        /// Needs a selected code and a confirmation. The code is removed only from the visible
        /// list; SaveCodigosBarras deletes it from the database when the product is saved.
        /// </summary>
        private async void DeleteBarCodeSelected(object obj)
        {
            try
            {
                if (BarCodeSelected == null)
                {
                    _dialogService.ShowError(AppResource.ErrorRemoveBarCode);
                    return;
                }

                bool ask = await _dialogService.ShowConfirmAsync(
                    AppResource.AskBorrarCodigoBarras,
                    AppResource.Aviso,
                    AppResource.Aceptar,
                    AppResource.CancelLabel);

                if (!ask)
                {
                    return;
                }

                CodigosBarrasList.Remove(BarCodeSelected);
                OnPropertyChanged("CodigosBarrasList");
                // The selection is cleared so a second tap cannot target the removed code.
                BarCodeSelected = null;

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "DeleteBarCodeSelected", ex);
            }
        }

        /// <summary>
        /// Only administrators may save. Checks run in this order: name, then group, then tax type;
        /// the first failure shows its message and stops.
        /// </summary>
        private async Task SaveProducto()
        {

            if (!GlobalValues.EsAdministrador)
            {
                _dialogService.ShowError(AppResource.ErrorAdministrador);
                return;
            }

            try
            {
                if (Entity != null)
                {
                    if (string.IsNullOrWhiteSpace(Entity.Nombre))
                    {
                        _dialogService.ShowError(AppResource.ErrorNombreProducto);
                        return;
                    }

                    if (GrupoSelected == null)
                    {
                        _dialogService.ShowError(AppResource.ErrorGrupoProducto);
                        return;
                    }

                    if (TipoImpuestoSelected == null)
                    {
                        _dialogService.ShowError(AppResource.ErrorTipoImpuestoVacio);
                        return;
                    }

                    // The web save is attempted only when no product with this code already exists
                    // on the service.
                    bool guardarOk = !await ExisteProductoNubbix();

                    if (guardarOk)
                    {
                        guardarOk = await SaveProductoNubbixYBBDD();

                    }

                    if (guardarOk)
                    {
                        // Navigation back happens before the message is sent. Whoever receives
                        // CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO gets the saved Entity, which carries
                        // the local and server ids.
                        await _navigationService.NavigateBackAsync();

                        if (!string.IsNullOrWhiteSpace(_newBarCode))
                        {
                            MessagingCenter.Send(this, MessageNames.CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO, Entity);
                        }
                    }
                }

                else
                    _dialogService.ShowError(AppResource.ReviseInfoProducto);

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "SaveProducto", ex);
            }
        }

        /// <summary>
        /// devuelve true si el producto YA existe, en caso contrario devolverá false
        /// </summary>
        private async Task<bool> ExisteProductoNubbix()
        {
            bool existeProducto = false;
            try
            {
                //si es un producto nuevo (id=0)
                if (Entity.Id == 0 && !string.IsNullOrEmpty(Entity.Codigo))
                {
                    if (await WebService.ComprobarConexion())
                    {
                        // A non-null article from the service means the code is taken. The user is
                        // alerted and the caller stops.
                        Articulo p = await WebService.GetCheckExisteProducto(this.Entity.Codigo, string.Empty);

                        if (p != null)
                        {
                            await _dialogService.ShowAlertAsync(AppResource.ExisteCodigoProducto, AppResource.Alert, AppResource.Aceptar);
                            existeProducto = true;
                        }
                    }
                    else
                    {
                        _dialogService.ShowError(AppResource.ComprobarProducto);
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(GetType().ToString(), nameof(ExisteProductoNubbix), ex);
            }

            return existeProducto;
        }

        /// <summary>
        /// Returns true only when every step succeeds. The steps are: copy details into the entity,
        /// build the service payload, reject a locally duplicated code, save on the service,
        /// rebuild the local article from the reply, then store it with its barcodes and variants.
        /// Any exception shows ErrorGuardarProducto and returns false.
        /// </summary>
        private async Task<bool> SaveProductoNubbixYBBDD()
        {
            try
            {

                AdapterArticulo adapterArticulo = new AdapterArticulo();

                Articulo articuloToNubbix = new Articulo();
                // The stored product keeps its local row (a new one has Id 0 and gets one).
                Articulo articuloFromNubbix = new Articulo { Id = Entity.Id };

                // Must run before FillEntidadToNubbix so the payload includes the current barcodes
                // and variants.
                ProcessDetails();


                await adapterArticulo.FillEntidadToNubbix(Entity, articuloToNubbix);

                //intentamos realizar la consulta sqlite
                List<Articulo> listaArticulos = new List<Articulo> (await SqliteService.GetItemsAsync<Articulo>(a => a.Codigo == this.Entity.Codigo));

                // A local article with the same Codigo blocks the save only when this entity has
                // no IdNubbix. Example: a new product with code "A1" while "A1" is stored locally
                // is rejected. An edited product with IdNubbix 40 matching its own stored row
                // passes.
                if (listaArticulos.Count() > 0 && Entity.IdNubbix.GetValueOrDefault() == 0)
                {
                    _dialogService.ShowError(string.Format(AppResource.ErrorCodigoRepetido + articuloToNubbix.Codigo));
                    return false;
                }

                // A null reply from the service counts as a failed save, and nothing local is
                // written.
                Articulo articuloNubbix = await WebService.SaveProducto(articuloToNubbix);


                if (articuloNubbix == null)
                {
                    _dialogService.ShowError(AppResource.ErrorGuardarProducto);
                    return false;
                }

                await adapterArticulo.FillEntidadToBBDD(articuloNubbix, articuloFromNubbix);

                if (articuloFromNubbix == null)
                {

                    _dialogService.ShowError(AppResource.ErrorGuardarCodigoBarras);

                    return false;

                }

                // From here on, Entity is the article rebuilt from the service reply. The barcodes
                // and variants saved next are read from it, so they rely on what FillEntidadToBBDD
                // copied.
                Entity = articuloFromNubbix;

                await SqliteService.SaveItemAsync(Entity);

                await SaveCodigosBarras();
                await SaveProductos2N();


                return true;
            }
            catch (Exception ex)
            {

                _dialogService.ShowError(AppResource.ErrorGuardarProducto);
                GlobalValues.LOG.WriteLogErr(GetType().ToString(), nameof(SaveProductoNubbixYBBDD), ex);
            }

            return false;

        }

        /// <summary>
        /// Converts each variant returned for the product into a local row linked to Entity.Id and
        /// saves them all. It then deletes stored variants of this product whose Ids are no longer
        /// present.
        /// </summary>
        private async Task SaveProductos2N()
        {
            AdapterProductoServicio2N adapter = new AdapterProductoServicio2N();
            List<ProductoServicio2N> prod2NToBBDD = new List<ProductoServicio2N>();

            //Obtenemos los códigos de base de datos para posteriormente, si es necesario, borrar los que no esten en el listado.
            List<ProductoServicio2N> dbModel = await SqliteService.GetItemsAsync<ProductoServicio2N>(x=>x.IdProductoServicio == this.Entity.Id);
            // dbModel was read before the save, so these are the Ids that existed beforehand.
            IEnumerable<int> idsBBDD = dbModel.Select(x => x.Id);

            foreach (ProductoServicio2N p in Entity.Productos2N)
            {

                // A variant already stored (same server id) keeps its local row.
                ProductoServicio2N prod2N = new ProductoServicio2N { Id = dbModel.FirstOrDefault(x => x.IdNubbix == p.Id)?.Id ?? 0 };
                await adapter.FillEntidadToBBDD(p, prod2N);

                prod2NToBBDD.Add(prod2N);
            }
            // The entity's list is replaced by the local rows, so the Id comparison below uses
            // local Ids.
            Entity.Productos2N = prod2NToBBDD;

            await SqliteService.SaveItemsAsync(Entity.Productos2N);

            //Si los ids solicitados ahora se reducen...
            if (idsBBDD.Count() != Entity.Productos2N.Count())
            {
                //Detectamos aquellos que estan en la datatabase y no están presentes en la petición.
                IEnumerable<int> idsToRemove = idsBBDD.Where(x => !this.Entity.Productos2N.Select(o => o.Id).Contains(x));

                //Eliminamos de la database todos los ids que están pero no están en la petición.
                await SqliteService.DeleteItemsAsync<ProductoServicio2N>(o => idsToRemove.Contains(o.Id), false);
            }
        }

        /// <summary>
        /// Links every code in Entity.CodigosBarras to Entity.Id and saves them. It then re-reads
        /// the stored codes and deletes those the user removed.
        /// </summary>
        private async Task SaveCodigosBarras()
        {

            //update IdArticulo with Articulo.Id; a code already stored for the article keeps its local row

            List<CodigoBarras> guardados = await SqliteService.GetItemsAsync<CodigoBarras>(cb => cb.IdArticulo == this.Entity.Id);
            // Codes are matched by their text. A code already stored keeps its local Id, and any
            // other gets Id 0.
            Entity.CodigosBarras.ForEach(e => { e.IdArticulo = this.Entity.Id; e.Id = guardados.FirstOrDefault(g => g.Codigo == e.Codigo)?.Id ?? 0; });

            await SqliteService.SaveItemsAsync(Entity.CodigosBarras);

            //Obtenemos los códigos de base de datos para posteriormente, si es necesario, borrar los que no esten en el listado.
            ObservableCollection<CodigoBarras> list = new ObservableCollection<CodigoBarras>(await SqliteService.GetItemsAsync<CodigoBarras>(cb => cb.IdArticulo == this.Entity.Id));

            //Si la response tiene los mismos códigos que en la database no hacemos nada, pero si los códigos son distintos es que han borrado códigos.
            if (list.Count() != Entity.CodigosBarras.Count())
            {
                //Detectamos aquellos que estan en la database y no están presentes en la petición.
                List<CodigoBarras> codigosToRemove = list.Where(c => !this.CodigosBarrasList.Select(x => x.Codigo).Contains(c.Codigo)).ToList();

                //Eliminamos de la database todos los ids que están pero no están en la petición.
                await SqliteService.DeleteItemsAsync(codigosToRemove, false);
            }
        }

        /// <summary>
        /// Copies the visible barcode and variant collections into plain lists on the entity, which
        /// the adapters and save methods read.
        /// </summary>
        private void ProcessDetails()
        {
            this.Entity.CodigosBarras = CodigosBarrasList.ToList();
            this.Entity.Productos2N = Productos2N.ToList();
        }

        /// <summary>
        /// True only if a stored Articulo has the same Id and Equals reports it equal to the
        /// current entity. Lookup errors are logged and give false.
        /// </summary>
        private async Task<bool> ExisteProductoBBDD()
        {
            bool existeProducto = false;
            try
            {
                Articulo articulo = (await SqliteService.GetItemsAsync<Articulo>(p => p.Id == this.Entity.Id)).FirstOrDefault();

                if (articulo != null)
                {
                    if (this.Entity.Equals(articulo))
                    {
                        existeProducto = true;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "ExisteProductoBBDD", ex);
            }

            return existeProducto;
        }

        /// <summary>
        /// Each Load method replaces its whole collection. A failure is logged and leaves the
        /// previous collection, which may still be null.
        /// </summary>
        private async Task LoadTipoImpuesto()
        {
            try
            {
                List<TipoImpuesto> list = await SqliteService.GetItemsAsync<TipoImpuesto>();

                TipoImpuestoList = new ObservableCollection<TipoImpuesto>(list);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "LoadTipoImpuesto", ex);
            }
        }
        private async Task LoadAlmacenes()
        {
            try
            {
                List<Models.Almacen> list = await SqliteService.GetItemsAsync<Models.Almacen>();

                AlmacenesList = new ObservableCollection<Models.Almacen>(list);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "LoadAlmacenes", ex);
            }
        }
        private async Task LoadGrupos()
        {
            try
            {
                List<GrupoProducto> list = await SqliteService.GetItemsAsync<GrupoProducto>();

                GruposList = new ObservableCollection<GrupoProducto>(list);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "LoadGrupos", ex);
            }
        }

        private async Task LoadUnidadesMedida()
        {
            try
            {
                // Only units with UsoEstocaje set are offered. The default-unit lookups in
                // PostLoadEntity therefore find nothing when unit 12 lacks that flag.
                List<UnidadesMedida> list = await SqliteService.GetItemsAsync<UnidadesMedida>(u => u.UsoEstocaje == true);

                UnidadesMedidaList = new ObservableCollection<UnidadesMedida>(list);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "LoadUnidadesMedida", ex);
            }
        }
    }
}
