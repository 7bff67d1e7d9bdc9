using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Producto;
using Rendara.XamarinNavigationServiceBase;
using Xamarin.Forms;

namespace Almacen.ViewModels.Inventario
{
    /// <summary>
    /// The page of one line of the inventory session. It is opened with a list of CustomParam:
    /// MENSAJE_INVENTARIOITEM, the line, and, after a scan, CodigoBarras, the code read. Saving
    /// stores the line and removing deletes it; either way INVENTARIO_ITEM_SAVED tells the
    /// inventory to load its lines again. A line already on the server (IdNubbix
    /// ID_NUBBIX_COMPLETADO) is only shown.
    /// </summary>
    public class InventarioItemViewModel : ViewModelWebServiceBase<InventarioSesionDetalle>
    {
        private Articulo _productoServicio;
        private ProductoServicio2N _productoServicio2N;
        private bool _visibleProductoServicio2N;
        private bool _visibleToolbarStock;
        private decimal _stockProductoAlmacen;
        private bool _enable;
        private string _conteoPrevioString;
        private string _numeroConteoString;
        private DateTime _fecha;
        private DateTime _hora;
        private string _cantidad;
        private string _codigoBarras;
        private int _idAlmacen;

        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        public ICommand Salvar => SaveCommand;

        public ICommand Eliminar => RemoveCommand;

        public ICommand ReadCodigoBarras { get; set; }

        public ICommand NewProduct { get; set; }

        public Articulo ProductoServicio
        {
            get => _productoServicio;
            set
            {
                // Compared by Id, not by reference: another instance of the same product neither
                // clears the variant nor reloads the data. Null to null counts as no change.
                var cambia = _productoServicio?.Id != value?.Id;
                _productoServicio = value;
                OnPropertyChanged();
                VisibleProductoServicio2N = !string.IsNullOrEmpty(value?.Concepto1_2N);
                if (cambia)
                {
                    // A variant is kept only if it belongs to the new product. Clearing it before
                    // CargarDatosProducto keeps the old variant out of the counts and stock; the
                    // variant setter also reloads.
                    if (ProductoServicio2N != null && ProductoServicio2N.IdProductoServicio != value?.Id)
                    {
                        ProductoServicio2N = null;
                    }
                    CargarDatosProducto();
                }
            }
        }

        public ProductoServicio2N ProductoServicio2N
        {
            get => _productoServicio2N;
            set
            {
                // Compared by Id, as for ProductoServicio.
                var cambia = _productoServicio2N?.Id != value?.Id;
                _productoServicio2N = value;
                OnPropertyChanged();
                if (cambia)
                {
                    CargarDatosProducto();
                }
            }
        }

        public bool VisibleProductoServicio2N
        {
            get => _visibleProductoServicio2N;
            set { _visibleProductoServicio2N = value; OnPropertyChanged(); }
        }

        public bool VisibleToolbarStock
        {
            get => _visibleToolbarStock;
            set { _visibleToolbarStock = value; OnPropertyChanged(); }
        }

        public decimal StockProductoAlmacen
        {
            get => _stockProductoAlmacen;
            set { _stockProductoAlmacen = value; OnPropertyChanged(); }
        }

        public bool Enable
        {
            get => _enable;
            set { _enable = value; OnPropertyChanged(); }
        }

        public string ConteoPrevioString
        {
            get => _conteoPrevioString;
            set { _conteoPrevioString = value; OnPropertyChanged(); }
        }

        public string NumeroConteoString
        {
            get => _numeroConteoString;
            set { _numeroConteoString = value; OnPropertyChanged(); }
        }

        public DateTime Fecha
        {
            get => _fecha;
            set { _fecha = value; OnPropertyChanged(); }
        }

        public DateTime Hora
        {
            get => _hora;
            set { _hora = value; OnPropertyChanged(); }
        }

        public string Cantidad
        {
            get => _cantidad;
            set { _cantidad = value; OnPropertyChanged(); }
        }

        protected override void CreateCommands()
        {
            base.CreateCommands();
            ReadCodigoBarras = new Command(ReadCodigoBarrasExecute);
            NewProduct = new Command(NewProductExecute);
        }

        public override async Task ProcessData()
        {
            await base.ProcessData();
            var opciones = (await SqliteService.GetItemsAsync<OpcionesUsuario>()).FirstOrDefault();
            // The stock toolbar shows only if the user options allow stock queries and the
            // connection check succeeds. The check is skipped when the option is off, and with no
            // options row the toolbar stays hidden.
            VisibleToolbarStock = (opciones?.ConsultarStock ?? false) && await WebService.ComprobarConexion();
        }

        public override Task LoadEntity(object parameter)
        {
            var parametros = parameter as List<CustomParam>;
            // The scanned code is kept for NewProductExecute. Only the MENSAJE_INVENTARIOITEM
            // parameter reaches the base as the entity; with no list or no such parameter the base
            // gets null.
            _codigoBarras = parametros?.FirstOrDefault(p => p.ParamName == "CodigoBarras")?.Params as string;
            return base.LoadEntity(parametros?.FirstOrDefault(p => p.ParamName == "MENSAJE_INVENTARIOITEM")?.Params);
        }

        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();
            // The warehouse comes from the session. This must come before the product is set,
            // because the product setter runs CargarDatosProducto, which reads _idAlmacen. An
            // unknown session gives 0.
            _idAlmacen = (await SqliteService.GetItemsAsync<InventarioSesion>(s => s.Id == Entity.IdInventarioSesion)).FirstOrDefault()?.IdAlmacen ?? 0;
            Enable = Entity.IdNubbix != GlobalValues.ID_NUBBIX_COMPLETADO;
            // An unset Fecha (a new line) starts at the current time. Hora takes the same value,
            // and only its time of day is used when saving.
            Fecha = Entity.Fecha == default(DateTime) ? DateTime.Now : Entity.Fecha;
            Hora = Fecha;
            Cantidad = Entity.Cantidad.ToString();
            ProductoServicio = Entity.ProductoServicio ?? (await SqliteService.GetItemsWithChildrenAsync<Articulo>(a => a.Id == Entity.IdProductoServicio)).FirstOrDefault();
            ProductoServicio2N = Entity.ProductoServicio2N ?? (Entity.IdProductoServicio2N.HasValue ? await SqliteService.GetItemWithChildrenAsync<ProductoServicio2N>(Entity.IdProductoServicio2N.Value) : null);
            OnPropertyChanged("Id");
        }

        protected override async Task PreSaveEntity()
        {
            await base.PreSaveEntity();
            Entity.ProductoServicio = ProductoServicio;
            // Object and id are both stored; with no product the id is 0.
            Entity.IdProductoServicio = ProductoServicio?.Id ?? 0;
            Entity.ProductoServicio2N = ProductoServicio2N;
            Entity.IdProductoServicio2N = ProductoServicio2N?.Id;
            Entity.NombreProducto = ProductoServicio?.Nombre;
            // Date from Fecha and time of day from Hora. For example, a Fecha at midnight and a
            // Hora of 09:30 give that day at 09:30.
            Entity.Fecha = Fecha.Date + Hora.TimeOfDay;
        }

        protected override async Task<bool> SaveValidation()
        {
            // A line already on the server is rejected with no message.
            if (!Enable)
            {
                return false;
            }
            if (ProductoServicio == null)
            {
                await _dialogService.ShowAlertAsync(AppResource.EspecificarArticulo, AppResource.Error, AppResource.Aceptar);
                return false;
            }
            // TryParse uses the current culture. In an en-US culture "2,5" reads as 25, because
            // the comma is a group separator.
            if (!decimal.TryParse(Cantidad, out var cantidad))
            {
                await _dialogService.ShowAlertAsync(AppResource.NUdsIncorrecto, AppResource.Error, AppResource.Aceptar);
                return false;
            }
            // The quantity reaches the entity only when every check passes.
            Entity.Cantidad = cantidad;
            return true;
        }

        protected override void SendSaveMessage(string mensaje)
        {
            MessagingCenter.Send(this, MessageNames.INVENTARIO_ITEM_SAVED, Entity);
        }

        protected override async Task<bool> RemoveValidation()
        {
            // The confirmation is asked only when the line is editable.
            return Enable && await _dialogService.ShowConfirmAsync(AppResource.AskEliminarMsg, AppResource.Aviso, AppResource.OkLabel, AppResource.CancelLabel);
        }

        protected override async Task<bool> RemoveEntity()
        {
            await base.RemoveEntity();
            // The message goes out only after the base removal has run.
            SendSaveMessage(Mensaje);
            return true;
        }

        /// <summary>
        /// The other lines of the session that count the same product (and variant), and the
        /// stock of the product in the session's warehouse.
        /// </summary>
        private async void CargarDatosProducto()
        {
            // As async void, any exception not caught here would escape the caller, so it is
            // logged instead.
            try
            {
                // With no entity or product, the counts are cleared and the stock shows 0.
                if (Entity == null || ProductoServicio == null)
                {
                    ConteoPrevioString = string.Empty;
                    NumeroConteoString = string.Empty;
                    StockProductoAlmacen = 0;
                    return;
                }
                var idProducto = ProductoServicio.Id;
                var idProducto2N = ProductoServicio2N?.Id;
                // SQLite narrows the rows by session and product; the rest is filtered in memory.
                // This line is left out. A null variant matches only lines without a variant.
                var lineas = (await SqliteService.GetItemsAsync<InventarioSesionDetalle>(d => d.IdInventarioSesion == Entity.IdInventarioSesion && d.IdProductoServicio == idProducto))
                    .Where(d => d.Id != Entity.Id && d.IdProductoServicio2N == idProducto2N).ToList();
                // For example, two other lines counting 3 and 4 give 7 units and a count of 2.
                ConteoPrevioString = lineas.Any() ? $"{AppResource.UnidadesRecontadas}: {lineas.Sum(d => d.Cantidad)}" : string.Empty;
                NumeroConteoString = lineas.Any() ? $"{AppResource.Recuento}: {lineas.Count} {AppResource.Veces}" : string.Empty;
                // With a variant, its stock in the session's warehouse is used; otherwise the
                // product's stock is used. A missing row or null Stock gives 0.
                StockProductoAlmacen = idProducto2N.HasValue
                    ? (await SqliteService.GetItemsAsync<AlmacenProductoServicio2N>(s => s.IdAlmacen == _idAlmacen && s.IdProductoServicio2N == idProducto2N.Value)).FirstOrDefault()?.Stock ?? 0
                    : (await SqliteService.GetItemsAsync<AlmacenProducto>(s => s.IdAlmacen == _idAlmacen && s.IdProducto == idProducto)).FirstOrDefault()?.Stock ?? 0;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG?.WriteLogErr(typeof(InventarioItemViewModel).ToString(), nameof(CargarDatosProducto), ex);
            }
        }

        private async void ReadCodigoBarrasExecute()
        {
            try
            {
                var mensaje = MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_INVENTARIO_ITEM_SESION_DETALLE;
                // Unsubscribing first keeps repeated taps from stacking handlers. The handler
                // unsubscribes itself, so it runs once per scan.
                MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, mensaje);
                MessagingCenter.Subscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, mensaje, (lector, respuesta) =>
                {
                    MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, mensaje);
                    var articulo = respuesta.FirstOrDefault(p => p.ParamName == MessageNames.ARTICULO)?.Params as Articulo;
                    // The code is stored even when no article matched, so a new product can be
                    // created with it.
                    _codigoBarras = respuesta.FirstOrDefault(p => p.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string;
                    if (articulo == null)
                    {
                        _dialogService.ShowError(AppResource.ProductNotFound);
                        return;
                    }
                    ProductoServicio = articulo;
                    // Set after ProductoServicio, whose setter may clear the variant. The variant
                    // is the article's one with this barcode; an empty code or no match gives
                    // null.
                    ProductoServicio2N = string.IsNullOrEmpty(_codigoBarras) ? null : articulo.Productos2N?.FirstOrDefault(p => p.CodigoBarras == _codigoBarras);
                });
                await _navigationService.NavigateToAsync<LectorCodigoBarrasViewModel>(new CustomParam(MessageNames.ARTICULO, mensaje));
            }
            catch (Exception ex)
            {
                GlobalValues.LOG?.WriteLogErr(typeof(InventarioItemViewModel).ToString(), nameof(ReadCodigoBarrasExecute), ex);
            }
        }

        private async void NewProductExecute()
        {
            try
            {
                // Same single-shot subscription as the barcode reader.
                MessagingCenter.Unsubscribe<ProductoViewModel, Articulo>(this, MessageNames.CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO);
                MessagingCenter.Subscribe<ProductoViewModel, Articulo>(this, MessageNames.CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO, (producto, articulo) =>
                {
                    MessagingCenter.Unsubscribe<ProductoViewModel, Articulo>(this, MessageNames.CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO);
                    ProductoServicio = articulo;
                });
                // Passes the last scanned code, which may be null.
                await _navigationService.NavigateToAsync<ProductoViewModel>(new List<CustomParam> { new CustomParam(MessageNames.CODIGO_BARRAS, _codigoBarras) });
            }
            catch (Exception ex)
            {
                GlobalValues.LOG?.WriteLogErr(typeof(InventarioItemViewModel).ToString(), nameof(NewProductExecute), ex);
            }
        }
    }
}
