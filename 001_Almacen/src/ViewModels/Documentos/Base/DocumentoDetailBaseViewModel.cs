using Almacen.Models;
using Almacen.Resources;
using Almacen.Services.UnidadMedida;
using Rendara.XamarinSqliteBase.Model;
using MoreLinq;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Almacen.ViewModels.Documentos.Base
{
    /// <summary>
    /// Base for the screen that edits one document line. It keeps product, warehouse, unit of
    /// measure, quantity, price and tax in step, and shows local stock for the chosen product and
    /// warehouse.
    /// </summary>
    public abstract class DocumentoDetailBaseViewModel<T> : ViewModels.Base.ViewModelWebServiceBase<T> where T : BaseItemNubbix, Rendara.StandardEntitiesBase.IEntidadDocumentoDetalle, new()
    {
        #region Variables

        private Articulo _producto;
        private ObservableCollection<Almacen.Models.Almacen> _almacenes;
        private Almacen.Models.Almacen _almacenSelected;
        private UnidadesMedida _unidadMedida;
        private int _unidades;
        private decimal _precioUnidad;
        private TipoImpuesto _tipoImpuesto;
        private decimal _descuentoPorcentaje;
        private decimal _descuentoUnidad;
        private OpcionesUsuario _opcionesUsuario;
        private bool _newEntity;
        private bool _visibleProducto2N;
        private bool _visibleToolbarStock;
        private bool _visibleStock;
        private decimal _stockProductoAlmacen;
        private string _formula;
        private decimal _factor;
        private UnidadMedidaConversion _unidadMedidaConversion;
        private decimal? _unidadesConversion;
        private bool _valorado = true;

        #endregion

        #region Propiedades Obligatorias Por el BaseItem

        public decimal? UnidadesConversion
        {
            get { return _unidadesConversion; }
            set { _unidadesConversion = value; OnPropertyChanged(); }
        }

        public bool Valorado
        {
            get { return _valorado; }
            set { _valorado = value; OnPropertyChanged(); }
        }

        protected override string NombreDialogoPermisos
        {
            get { return string.Empty; }
        }

        protected override int? IdGrupoPermisoNubbix
        {
            get { return GlobalValues.IdGrupoPermisos; }
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Indica si <see cref="Entity"/> es nuevo
        /// </summary>
        public bool NewEntity
        {
            get { return _newEntity; }
            set
            {
                _newEntity = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Producto del movimiento
        /// </summary>
        public Articulo Producto
        {
            get { return _producto; }
            set
            {
                SetProducto(value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Lista de <see cref="Almacen"/>
        /// </summary>
        public ObservableCollection<Almacen.Models.Almacen> Almacenes
        {
            get { return _almacenes; }
            set
            {
                _almacenes = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// <see cref="Almacen"/> seleccionado
        /// </summary>
        public Almacen.Models.Almacen AlmacenSelected
        {
            get { return _almacenSelected; }
            set
            {
                //Si es nuevo o no son el mismo almacén
                if (NewEntity || _almacenSelected != value)
                {
                    _almacenSelected = value;

                    if (AlmacenSelected != null)
                    {
                        var productoAlmacen = _producto?.AlmacenesProducto?.FirstOrDefault(w => w.IdAlmacen == AlmacenSelected.Id);

                        if (productoAlmacen != null)
                        {
                            // Prefers PPC, then UPC, then 0 when the product has no data for this
                            // warehouse.
                            PrecioUnidad = productoAlmacen.PPC ?? productoAlmacen.UPC ?? 0;
                        }
                        else
                        {
                            PrecioUnidad = 0;
                        }
                    }
                }
                else
                {
                    _almacenSelected = value;
                }

                if (value != null && this.Producto != null)
                {
                    VisibleStock = VisibleToolbarStock;
                    // Not awaited. Any error is logged inside ConsultarStock and never reaches
                    // this setter.
                    ConsultarStock(this.Producto.Id, value.Id);
                }
                else
                {
                    VisibleStock = false;
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unidad de medida de <see cref="Producto"/>
        /// </summary>
        public UnidadesMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set
            {
                //Si el valor que recibimos es diferente del actual, recalculamos la conversion
                if (_unidadMedida != value)
                {
                    //Si el valor es vacio o el UnidadMedidaConversion.IdUnidadMedidaDestino es difererente
                    if (_unidadMedidaConversion == null || value?.Id != _unidadMedidaConversion.IdUnidadMedidaDestino)
                    {
                        // Assigns through the property, so Formula, Factor and the conversion
                        // variables are refreshed as well.
                        UnidadMedidaConversion = CrearUnidadMedidaConversionDesdeUnidadMedida(value);
                    }
                }

                _unidadMedida = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(UnidadMedidaConversion));
            }
        }

        /// <summary>
        /// Unidades de <see cref="Producto"/>
        /// </summary>
        public int Unidades
        {
            get { return _unidades; }
            set
            {
                _unidades = value;

                // Keeps the converted quantity in step with the current Factor. Example: 3 units
                // with factor 2.5 gives 7.5. With Factor 0, the value when there is no conversion,
                // the result is 0.
                UnidadesConversion = value * Factor;


                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Precio por unidad de <see cref="Producto"/>
        /// </summary>
        public decimal PrecioUnidad
        {
            get { return _precioUnidad; }
            set
            {
                _precioUnidad = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Tipo impuesto de <see cref="Producto"/>
        /// </summary>
        public TipoImpuesto TipoImpuesto
        {
            get { return _tipoImpuesto; }
            set
            {
                _tipoImpuesto = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Descuento en porcentaje
        /// </summary>
        public decimal DescuentoPorcentaje
        {
            get { return _descuentoPorcentaje; }
            set
            {
                _descuentoPorcentaje = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Descuento en unidad
        /// </summary>
        public decimal DescuentoUnidad
        {
            get { return _descuentoUnidad; }
            set
            {
                _descuentoUnidad = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Opciones de las que dispone el <see cref="Usuario"/>
        /// </summary>
        public OpcionesUsuario OpcionesUsuario
        {
            get { return _opcionesUsuario; }
            set
            {
                _opcionesUsuario = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Indica si se visualiza la opción de <see cref="Producto2N"/>
        /// </summary>
        public bool VisibleProducto2N
        {
            get { return _visibleProducto2N; }
            set
            {
                _visibleProducto2N = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Producto escogido de <see cref="Producto"/>
        /// </summary>
        public ProductoServicio2N Producto2N
        {
            get { return _producto2N; }
            set
            {
                var copy = _producto2N;
                _producto2N = value;

                // Queries stock again only when the variant reference changes and a warehouse is
                // chosen. If Producto is null, the product Id 0 is used; with no variant Id,
                // ConsultarStock then finds nothing to query.
                if (AlmacenSelected != null && copy != value)
                {
                    ConsultarStock(this.Producto?.Id ?? 0, AlmacenSelected.Id);
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Formula establecida en <see cref="UnidadMedidaConversion"/>
        /// </summary>
        public string Formula
        {
            get { return _formula; }
            set
            {
                _formula = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Factor de la conversión establecida en <see cref="UnidadMedida"/>
        /// </summary>
        public decimal Factor
        {
            get { return _factor; }
            set
            {
                _factor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Variables de la fórmula de <see cref="UnidadMedidaConversion"/>
        /// </summary>
        public ObservableCollection<VariableValorConversion> VariablesValorConversiones
        {
            get { return _variablesValorConversiones; }
            set
            {
                _variablesValorConversiones = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unidad de medida de conversión
        /// </summary>
        public UnidadMedidaConversion UnidadMedidaConversion
        {
            get { return _unidadMedidaConversion; }
            set
            {
                var tieneCambios = false;

                if (_unidadMedidaConversion != value)
                {
                    tieneCambios = true;
                }

                // Formula and Factor are set first, from the conversion itself.
                // CargarVariablesValorConversion may then clear Formula and set it again from the
                // same conversion.
                _unidadMedidaConversion = value;
                //Si value es diferente de nulo recupera el valor, si no devuelve un string vacio
                Formula = value?.FormulaConversion ?? string.Empty;
                //Si value es diferente de nulo recupera el valor, si no devuelve cero
                Factor = value?.Factor ?? decimal.Zero;

                // Blocks the caller until the variables are loaded, so the change notifications
                // below fire with the list already built. Variables are also reloaded when the
                // conversion has no destination unit, even if the reference did not change.
                Task.Run(async () =>
                {
                    if (tieneCambios || _unidadMedidaConversion?.UnidadMedidaDestino == null)
                    {
                        await CargarVariablesValorConversion(_unidadMedidaConversion);
                    }
                }).Wait();

                OnPropertyChanged(nameof(VariablesValorConversiones));
                OnPropertyChanged(nameof(UnidadMedidaConversion));
            }
        }

        /// <summary>
        /// Starts as an empty variant, not null. Its Id is expected to be 0, which makes the stock
        /// lookups fall back to the product until a real variant is chosen.
        /// </summary>
        private ProductoServicio2N _producto2N = new ProductoServicio2N();

        private ObservableCollection<VariableValorConversion> _variablesValorConversiones = new ObservableCollection<VariableValorConversion>();

        #endregion

        /// <summary>
        /// Servicio de <see cref="UnidadMedidaConversion"/>
        /// </summary>
        protected readonly IUnidadMedidaConversionService UnidadMedidaConversionService;

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentoDetailBaseViewModel() : base()
        {
            UnidadMedidaConversionService = Rendara.XamarinViewModelsBase.Locator.Instance.Resolve<IUnidadMedidaConversionService>();
        }

        #region Comandos

        /// <summary>
        /// Stock del producto
        /// </summary>
        public ICommand StockProductoCommand { get; set; }

        /// <summary>
        /// Generar factor de conversión a partir de formula y variables
        /// </summary>
        public ICommand CalcularFactorConversionCommand { get; set; }

        /// <summary>
        /// Creación de comandos
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();

            // The lambda does not await, and StockProductoCommandExecute is async void, so the
            // command finishes before navigation does.
            StockProductoCommand = new Command(async (obj) => StockProductoCommandExecute(obj));

            CalcularFactorConversionCommand = new Command(() => CalcularFactorConversionExecute());
        }

        #endregion

        #region Funciones

        /// <summary>
        /// Proceso de cargado previo a la preparación del <see cref="Entity"/>
        /// </summary>
        /// <returns></returns>
        public override async Task ProcessData()
        {
            await base.ProcessData();

            // Only the first character of Mensaje matters: 'N' marks a new line. Any other first
            // character marks an existing one. A null or empty message leaves NewEntity as it was.
            if (this.Mensaje != null && !string.IsNullOrEmpty(this.Mensaje.ToString()))
            {
                if (this.Mensaje.ToString()[0] == 'N')
                {
                    NewEntity = true;
                }
                else
                {
                    NewEntity = false;
                }
            }

            try
            {
                var almacenes = await SqliteService.GetItemsAsync<Almacen.Models.Almacen>();

                Almacenes = new ObservableCollection<Almacen.Models.Almacen>(almacenes);

                var opcionesUsuario = await SqliteService.GetItemsWithChildrenAsync<OpcionesUsuario>();

                OpcionesUsuario = opcionesUsuario?.FirstOrDefault();
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoDetailBaseViewModel<T>).ToString(), "ProcessData", e);
            }
        }

        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            try
            {
                // Stock is offered only if the user option allows it and the web service
                // connection check succeeds. With no stored options, it stays hidden.
                var opcionUsuario = (await SqliteService.GetItemsAsync<OpcionesUsuario>()).FirstOrDefault()?.ConsultarStock ?? false;

                if (opcionUsuario)
                {
                    opcionUsuario = await WebService.ComprobarConexion();
                }

                VisibleToolbarStock = opcionUsuario;

                if (this.Producto != null && AlmacenSelected != null)
                {
                    await ConsultarStock(this.Producto.Id, AlmacenSelected.Id);

                    //Hacemos visible el stock si las consultas están activas
                    VisibleStock = VisibleToolbarStock;
                }
                else
                {
                    VisibleStock = false;
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoDetailBaseViewModel<T>).ToString(), "PostLoadEntity", e);

                // Hides the toolbar stock option after any failure while loading, including a
                // failed connection check.
                VisibleToolbarStock = false;
            }
        }

        /// <summary>
        /// Realizar proceso cuando la unidad de medida cambia
        /// </summary>
        /// <param name="newIdUndMedida"></param>
        /// <returns></returns>
        private async Task UnidadMedidaChanged(int? newIdUndMedida)
        {
            InitOcupado();

            try
            {
                await CargarUnidadMedidaConversion(newIdUndMedida);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Visibilidad del stock en la barra superior
        /// </summary>
        public bool VisibleToolbarStock
        {
            get { return _visibleToolbarStock; }
            set
            {
                _visibleToolbarStock = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Visibilidad del stock
        /// </summary>
        public bool VisibleStock
        {
            // Returns _visibleToolbarStock, not _visibleStock, so the value assigned here is
            // stored but not read back by this getter.
            get { return _visibleToolbarStock; }
            set
            {
                _visibleStock = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stock del producto en el almacen
        /// </summary>
        public decimal StockProductoAlmacen
        {
            get { return _stockProductoAlmacen; }
            set
            {
                _stockProductoAlmacen = value;
                OnPropertyChanged();
            }
        }

        #region Confirmaciones

        /// <summary>
        /// Confirmaciones previa a la navegación hacia atrás
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ConfirmBackNavigation()
        {
            // After Dispose, navigation back goes ahead without asking.
            if (Disposed)
            {
                return true;
            }

            return await _dialogService.ShowConfirmAsync(AppResource.ConfirmacionNavegacionAtras, AppResource.Alert, AppResource.Aceptar, AppResource.Cancelar);
        }

        #endregion

        /// <summary>
        /// Acciones cuando el producto cambia
        /// </summary>
        /// <param name="newValue"></param>
        private void SetProducto(Articulo newValue)
        {
            try
            {
                // Looks up Producto2N again only for a new entity whose product actually changes.
                // On an existing entity a product set to the same reference, to the entity's own
                // product, or to one with the same Id keeps the loaded Producto2N. The call blocks
                // on Task.Run, so the setter returns only after Producto2N is set.
                if (!((_producto == newValue || !NewEntity) && (NewEntity || newValue == null || newValue.Id == Entity.IdProductoServicio || _producto?.Id == newValue.Id)))
                {
                    Task.Run(async () => Producto2N = await GetProducto2NLastCargadoAlmacen(newValue)).Wait();
                }

                //Si es nuevo o el _producto y el newValue, son diferentes
                if ((NewEntity && (_producto == null || _producto != newValue))
                    //O el no es nuevo y el _producto y el newValue, son distintos
                    || (!NewEntity && newValue != null && _producto != null && _producto != newValue && _producto.Id != newValue.Id))
                {
                    _producto = newValue;

                    if (AlmacenSelected != null)
                    {
                        var productoAlmacen = _producto.AlmacenesProducto?.FirstOrDefault(w => w.IdAlmacen == AlmacenSelected.Id);

                        if (productoAlmacen != null)
                        {
                            PrecioUnidad = productoAlmacen.PPC ?? productoAlmacen.UPC ?? 0;
                        }
                        else
                        {
                            PrecioUnidad = 0;
                        }
                    }

                    TipoImpuesto = _producto.TipoImpuesto;

                    UnidadMedida = _producto.UnidadesMedida;
                }
                else
                {
                    //Establecemos siempre el producto
                    _producto = newValue;
                }

                if (_producto != null && AlmacenSelected != null)
                {
                    // Not awaited, so StockProductoAlmacen may update after this setter has
                    // returned. Uses newValue.Id, which equals _producto.Id here because _producto
                    // was just set to newValue.
                    ConsultarStock(newValue.Id, AlmacenSelected.Id);
                }

                // Sets VisibleStock true whenever both product and warehouse are present. This
                // overrides the value set in AlmacenSelected, which depends on
                // VisibleToolbarStock.
                ManageStockVisibility();

                ManageProducto2NVisibility();
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoDetailBaseViewModel<T>).ToString(), "SetProducto", e);
            }
        }

        /// <summary>
        /// Obtiene el <see cref="ProductoServicio2N"/> cargado previamente
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private async Task<ProductoServicio2N> GetProducto2NLastCargadoAlmacen(Articulo newValue)
        {
            try
            {
                ProductoServicio2N producto2N = null;

                // 0 stands for no warehouse. With no warehouse, the in-stock search is skipped.
                var idAlmacen = AlmacenSelected?.Id ?? 0;

                //Si hay almacén seleccionado, se busca el último ProductoServicio2N con stock en él
                if (idAlmacen != 0)
                {
                    var productosServicio2NConStock = await SqliteService.GetItemsAsync<AlmacenProductoServicio2N>(w => w.IdAlmacen == idAlmacen && w.Stock > 0);

                    var idsProductos2NConStock = productosServicio2NConStock.Select(w => w.IdProductoServicio2N);

                    // From the product's variants with positive stock in this warehouse, takes the
                    // one with the highest Id. A clone is returned, so edits do not change the
                    // product's own list.
                    producto2N = newValue?.Productos2N?.Where(w => idsProductos2NConStock.Contains(w.Id)).OrderByDescending(o => o.Id).FirstOrDefault()?.Clone() as ProductoServicio2N;
                }

                if (producto2N == null)
                {
                    // Fallback: the variant with the highest Id regardless of stock. Returns null
                    // if the product has no variants.
                    if (newValue?.Productos2N != null && newValue.Productos2N.Any())
                    {
                        producto2N = newValue?.Productos2N?.OrderByDescending(o => o.Id).FirstOrDefault()?.Clone() as ProductoServicio2N;
                    }
                }

                return producto2N;
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoDetailBaseViewModel<T>).ToString(), "GetProducto2NLastCargadoAlmacen", e);

                return null;
            }
        }

        /// <summary>
        /// Implementación del guardado de <see cref="Entity"/>
        /// </summary>
        /// <returns></returns>
        protected override Task<bool> SaveEntity()
        {
            //Guardamos el log
            SaveLog();

            // Nothing is written to storage here; only the log is saved. The result is always
            // success.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Guarda un log si es necesario
        /// </summary>
        protected abstract void SaveLog();

        /// <summary>
        /// Implementación del borrado de <see cref="Entity"/>
        /// </summary>
        /// <returns></returns>
        protected override Task<bool> RemoveEntity()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Gestiona la visibilidad de <see cref="Producto2N"/>
        /// </summary>
        private void ManageProducto2NVisibility()
        {
            if (_producto != null && !string.IsNullOrEmpty(_producto.Concepto1_2N))
            {
                VisibleProducto2N = true;
            }
            else
            {
                VisibleProducto2N = false;
            }
        }

        /// <summary>
        /// Gestiona la visibilidad de <see cref="VisibleStock"/>
        /// </summary>
        private void ManageStockVisibility()
        {
            if (_producto != null && AlmacenSelected != null)
            {
                VisibleStock = true;
            }
            else
            {
                VisibleStock = false;
            }
        }

        /// <summary>
        /// Proceso a realizar cuando se ejecuta <see cref="StockProductoCommand"/>
        /// </summary>
        /// <param name="obj"></param>
        private async void StockProductoCommandExecute(object obj)
        {
            if (Producto2N != null && Producto2N.Id != 0)
            {
                await _navigationService.NavigateToItemAsync<ViewModels.Stock.StockProducto2NViewModel>(Producto2N.Id);
            }
            else if (Producto != null)
            {
                await _navigationService.NavigateToItemAsync<ViewModels.Stock.StockProductoViewModel>(Producto.Id);
            }
        }

        /// <summary>
        /// Consultar el stock en el producto de un almacén
        /// </summary>
        /// <param name="idProducto"></param>
        /// <param name="idAlmacen"></param>
        /// <returns></returns>
        private async Task ConsultarStock(int idProducto, int idAlmacen)
        {
            try
            {
                //Consulta el stock en el ProductoServicio2N del almacén
                if (Producto2N != null && Producto2N.Id != 0 && idAlmacen != 0)
                {
                    var almacenProductoServicio2N = await SqliteService.GetItemsAsync<AlmacenProductoServicio2N>(w =>
                                w.IdAlmacen == idAlmacen && w.IdProductoServicio2N == Producto2N.Id);

                    StockProductoAlmacen = almacenProductoServicio2N?.FirstOrDefault()?.Stock ?? 0;
                }
                else if (idProducto != 0 && idAlmacen != 0)
                {
                    var productoAlmacen = await SqliteService.GetItemsAsync<AlmacenProducto>(w =>
                                w.IdAlmacen == idAlmacen && w.IdProducto == idProducto);

                    StockProductoAlmacen = productoAlmacen?.FirstOrDefault()?.Stock ?? 0;
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoDetailBaseViewModel<T>).ToString(), "ConsultarStock", e);
            }
        }

        /// <summary>
        /// Cargar <see cref="UnidadMedidaConversion"/> a partir del Id de la <see cref="UnidadMedidaConversion"/> y <see cref="UnidadMedidaDestino"/>
        /// </summary>
        /// <param name="idUnidadMedidaConversion"></param>
        /// <returns></returns>
        protected async Task<UnidadMedidaConversion> CargarUnidadMedidaConversion(int? idUnidadMedidaConversion)
        {
            UnidadMedidaConversion result = null;
            // Clears variables and formula before loading, so the screen never shows the old
            // conversion's fields while the new one loads.
            VariablesValorConversiones = new ObservableCollection<VariableValorConversion>();
            Formula = string.Empty;

            try
            {
                //si la unidad de medida de conversión es el valor por defecto y la unidad de medida de venta no es null
                if ((idUnidadMedidaConversion ?? 0) == 0 && UnidadMedida != null)
                {
                    //Crear la UnidadMedidaConversion apartir de la Unidad de medida de venta
                    result = CrearUnidadMedidaConversionDesdeUnidadMedida(UnidadMedida);
                }

                if ((idUnidadMedidaConversion ?? 0) != 0)
                {
                    result = await SqliteService.GetItemWithChildrenAsync<UnidadMedidaConversion>(idUnidadMedidaConversion ?? 0, true);
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoDetailBaseViewModel<T>).ToString(), "CargarUnidadMedidaConversion", e);
            }

            return result;
        }

        /// <summary>
        /// Carga las variables y el factor de la <see cref="UnidadMedidaConversion"/>
        /// </summary>
        /// <param name="unidadMedidaConversion"></param>
        /// <returns></returns>
        protected async Task CargarVariablesValorConversion(UnidadMedidaConversion unidadMedidaConversion)
        {
            VariablesValorConversiones = new ObservableCollection<VariableValorConversion>();
            Formula = string.Empty;

            try
            {
                if (unidadMedidaConversion != null)
                {
                    // Copies the conversion's own Factor. A null conversion leaves Factor
                    // unchanged and both lists cleared.
                    Factor = unidadMedidaConversion.Factor;

                    //Si tiene formula de conversión, se buscan las variables que están presentes en la formula
                    //y se añaden a la lista de variables a completar
                    if (unidadMedidaConversion.TieneFormulaConversion == true)
                    {
                        Formula = unidadMedidaConversion.FormulaConversion;

                        // Each variable named in the formula starts at "0" and waits for the user
                        // to fill it in. The formula path leaves UnidadesConversion untouched
                        // until the formula is evaluated.
                        var variables = UnidadMedidaConversionService.GetVariablesFromText(Formula);

                        foreach (var variable in variables)
                        {
                            VariablesValorConversiones.Add(new VariableValorConversion()
                            {
                                Nombre = variable,
                                Valor = "0"
                            });
                        }
                    }
                    else
                    {
                        // Factor-only conversion: recomputes right away. Example: 4 units with
                        // factor 12 gives 48.
                        UnidadesConversion = Unidades * Factor;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoDetailBaseViewModel<T>).ToString(), "CargarUnidadMedidaConversion", e);
            }
        }

        /// <summary>
        /// Proceso a realizar cuando se ejecuta <see cref="CalcularFactorConversionCommand"/>
        /// </summary>
        protected virtual async void CalcularFactorConversionExecute()
        {
            try
            {
                InitOcupado();

                // The formula result is truncated to an int, so a result of 7.9 becomes 7. Setting
                // Unidades first recomputes UnidadesConversion with Factor, and the next line then
                // overwrites it with the bare count.
                Unidades = (int)UnidadMedidaConversionService.GetCantidadFromFormula(VariablesValorConversiones, Formula);
                UnidadesConversion = Unidades;
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoDetailBaseViewModel<T>).ToString(), "CalcularFactorConversionExecute", e);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Crea una instancia de UnidadMedidaConversion a partir de una instancia de UnidadesMedida
        /// </summary>
        /// <param name="unidadMedida"></param>
        /// <returns></returns>
        public UnidadMedidaConversion CrearUnidadMedidaConversionDesdeUnidadMedida(UnidadesMedida unidadMedida)
        {
            // An identity conversion: origin and destination are the same unit, factor 1, no
            // formula. A null unit gives null.
            if (unidadMedida != null)
                return new UnidadMedidaConversion()
                {
                    Nombre = unidadMedida.Nombre,
                    Factor = 1,
                    TieneFormulaConversion = false,
                    IdUnidadMedidaDestino = unidadMedida.Id,
                    IdUnidadMedidaOrigen = unidadMedida.Id,
                    UnidadMedidaDestino = unidadMedida,
                    UnidadMedidaOrigen = unidadMedida
                };
            else
                return null;
        }

        /// <summary>
        /// Liberar recursos del ViewModel
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            _producto = null;

            _producto2N = null;

            _almacenes = null;

            _almacenSelected = null;

            _unidadMedida = null;

            _tipoImpuesto = null;

            _opcionesUsuario = null;
        }

        /// <summary>
        /// Validaciones pertinentes previa a guardar un <see cref="Entity"/>
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> SaveValidation()
        {
            bool validacion = false;

            // Checks run in order and stop at the first failure, so only one alert is shown. Tax
            // is required only for valued lines (Valorado). Negative quantities pass; only 0 is
            // rejected.
            if (this.Producto == null)
            {
                await _dialogService.ShowAlertAsync(AppResource.DocumentoBaseDetalleErrorProducto, AppResource.Error, AppResource.Aceptar);
            }
            else if (AlmacenSelected == null)
            {
                await _dialogService.ShowAlertAsync(AppResource.DocumentoBaseDetalleErrorAlmacen, AppResource.Error, AppResource.Aceptar);
            }
            else if (UnidadMedida == null)
            {
                await _dialogService.ShowAlertAsync(AppResource.DocumentoBaseDetalleErrorUnidadMedida, AppResource.Error, AppResource.Aceptar);
            }
            else if (Unidades == 0)
            {
                await _dialogService.ShowAlertAsync(AppResource.DocumentoBaseDetalleErrorUnidades, AppResource.Error, AppResource.Aceptar);
            }
            else if (Valorado && TipoImpuesto == null)
            {
                await _dialogService.ShowAlertAsync(AppResource.DocumentoBaseDetalleErrorTipoImpuesto, AppResource.Error, AppResource.Aceptar);
            }
            else
            {
                validacion = true;
            }

            return validacion;
        }

        /// <summary>
        /// Validacines previas a borrar un <see cref="Entity"/>
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> RemoveValidation()
        {
            // Deletion goes ahead only if the user confirms. Cancel returns false.
            if (!await _dialogService.ShowConfirmAsync(AppResource.DocumentoDetallePreguntaEliminarDetalle, AppResource.Aviso, AppResource.OkLabel, AppResource.CancelLabel))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
