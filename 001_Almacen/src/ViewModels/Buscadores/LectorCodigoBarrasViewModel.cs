using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsExtendido;
using Xamarin.Forms;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// The camera reader page. It is opened with a CustomParam whose Params is the message to
    /// answer on. With ParamName ARTICULO the code read is looked up among the local products and
    /// the answer is a list of CustomParam (ARTICULO: the product or null, CODIGO_BARRAS: the
    /// code); the product may also be picked from the list of products (ListaProductos), and then
    /// the code is empty (the answer goes when the list has gone back to this page). With any other ParamName the answer is the code read. The page goes
    /// back before it answers, so the opener may open another page.
    /// </summary>
    public class LectorCodigoBarrasViewModel : ViewModelBase
    {
        private CustomParam _parametro;
        private bool _visible;
        private bool _articuloElegido;
        private Articulo _articulo;

        public ICommand ReadCodigoBarras { get; set; }

        public ICommand ListaProductos { get; set; }

        public ICommand CancelCodigoBarras { get; set; }

        /// <summary>True when the page answers with a product, so the list of products is offered.</summary>
        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                OnPropertyChanged();
            }
        }

        private string MensajeRespuesta => _parametro?.Params as string;

        private bool RespondeArticulo => string.Equals(_parametro?.ParamName, MessageNames.ARTICULO, StringComparison.OrdinalIgnoreCase);

        protected override void CreateCommands()
        {
            base.CreateCommands();
            ReadCodigoBarras = new Command<string>(async codigo => await ReadCodigoBarrasExecute(codigo), codigo => !string.IsNullOrWhiteSpace(codigo));
            ListaProductos = new Command(ListaProductosExecute);
            CancelCodigoBarras = new Command(async () => await _navigationService.NavigateBackAsync());
        }

        public override async Task InitAsync(object navigationData)
        {
            await base.InitAsync(navigationData);
            _parametro = navigationData as CustomParam;
            Visible = RespondeArticulo;
        }

        private async Task ReadCodigoBarrasExecute(string codigo)
        {
            try
            {
                InitOcupado();
                if (RespondeArticulo)
                {
                    var articulo = await new ProductoComprobarExistencia().GetProducto(null, codigo);
                    await Responder(articulo, codigo);
                }
                else
                {
                    await _navigationService.NavigateBackAsync();
                    if (MensajeRespuesta != null)
                    {
                        MessagingCenter.Send(this, MensajeRespuesta, codigo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG?.WriteLogErr(typeof(LectorCodigoBarrasViewModel).ToString(), nameof(ReadCodigoBarrasExecute), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }

        private async void ListaProductosExecute()
        {
            try
            {
                var mensaje = Guid.NewGuid().ToString();
                MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(this, mensaje);
                MessagingCenter.Subscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(this, mensaje, (buscador, articulo) =>
                {
                    MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(this, mensaje);
                    _articulo = articulo;
                    _articuloElegido = true;
                });
                await _navigationService.NavigateToAsync<BuscadorArticulosViewModel>(null, null, mensaje);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG?.WriteLogErr(typeof(LectorCodigoBarrasViewModel).ToString(), nameof(ListaProductosExecute), ex);
            }
        }

        public override async void OnAppearing()
        {
            base.OnAppearing();
            if (_articuloElegido)
            {
                _articuloElegido = false;
                await Responder(_articulo, string.Empty);
            }
        }

        private async Task Responder(Articulo articulo, string codigo)
        {
            await _navigationService.NavigateBackAsync();
            if (MensajeRespuesta != null)
            {
                MessagingCenter.Send(this, MensajeRespuesta, new List<CustomParam>
                {
                    new CustomParam(MessageNames.ARTICULO, articulo),
                    new CustomParam(MessageNames.CODIGO_BARRAS, codigo)
                });
            }
        }
    }
}
