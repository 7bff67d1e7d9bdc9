/*
 * Lets the user pick a supplier and, optionally, one of its purchase orders, then publishes the
 * result through MessagingCenter under MessageNames.MENSAJE_NUMERO_PEDIDO. The constructor loads
 * suppliers from the local SQLite store in the background. Choosing a supplier goes through a
 * search page whose reply arrives on a per-search token, after which that supplier's orders are
 * fetched from the web service and converted with AdapterPedidoCompraLista. Accepting merges the
 * selected order, or every loaded order when none is selected, into one order holding only lines
 * with units still pending. With no supplier, or no orders, a confirmation dialog appears, and
 * confirming it sends null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Almacen.Adapter;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Models.Lista;
using Almacen.Resources;
using Almacen.Services.WebService;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Proveedor;
using Rendara.XamarinDialogServiceBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinPermissionServiceBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsBase;
using Rendara.XamarinViewModelsExtendido;
using Rendara.XamarinViewModelsExtendido.CommandsEntity;
using Rendara.XamarinViewModelsExtendido.CommandsList;
using Newtonsoft.Json;
using Plugin.Multilingual;
using Xamarin.Forms;

namespace Almacen.ViewModels.Albaranes.Popup
{
    using Proveedor = Almacen.Models.Proveedor;

    public class PedidoViewModel : ViewModelBase
    {
        private string _numeroPedido;
        private List<Proveedor> _proveedores;
        private IWebService _webService;
        private Proveedor _proveedorSelected;
        private ISqliteService _sqliteService;
        private PedidoCompraLista _pedidoSelected;
        /// <summary>
        /// Holds the current supplier's orders. It is first set to the raw web-service list and
        /// then replaced by the adapter-converted copies. AceptExecute reads it when no single
        /// order is selected.
        /// </summary>
        private List<PedidoCompraLista> _listaPedidoCompraFromNubbix;

        public ICommand AceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand SearchProveedor { get; set; }

        public string NumeroPedido
        {
            get => _numeroPedido;
            set
            {
                _numeroPedido = value;
                OnPropertyChanged();
            }
        }

        public List<Proveedor> Proveedores
        {
            get => _proveedores;
            set
            {
                _proveedores = value;
                OnPropertyChanged();
            }
        }

        public Proveedor ProveedorSelected
        {
            get => _proveedorSelected;
            set
            {
                _proveedorSelected = value;
                OnPropertyChanged();
            }
        }

        public PedidoCompraLista PedidoSelected
        {
            get => _pedidoSelected;
            set
            {
                _pedidoSelected = value;
                OnPropertyChanged();
            }
        }
        public List<PedidoCompraLista> ListaPedidoCompraFromNubbix
        {
            get => _listaPedidoCompraFromNubbix;
            set
            {
                _listaPedidoCompraFromNubbix = value;
                OnPropertyChanged();
            }
        }

        protected override void CreateCommands()
        {
            base.CreateCommands();
            // Both can-execute predicates return true, so the buttons stay enabled and the
            // supplier check happens inside the handlers.
            AceptCommand = new Command(async () => await AceptExecute(), () => true);
            CancelCommand = new Command(async () => await CancelExecute(), () => true);
            SearchProveedor = new Command(SearchProveedorExecute);
        }

        public PedidoViewModel()
        {
            _webService = Locator.Instance.Resolve<IWebService>();
            _sqliteService = Locator.Instance.Resolve<ISqliteService>();
            // The load is fire-and-forget, so the constructor returns before Proveedores is
            // filled. A failure there is only logged and leaves the list null.
            Task.Run(async () => { await LoadProveedoresAsync(); });
        }


        private async Task CancelExecute()
        {
            await _navigationService.NavigateBackAsync();
        }

        private async Task LoadProveedoresAsync()
        {
            try
            {
                Proveedores = await _sqliteService.GetItemsAsync<Proveedor>();
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(PedidoViewModel).ToString(), "LoadProveedoresAsync", e);
            }
        }

        public async void SearchProveedorExecute()
        {
            try
            {
                InitOcupado(AppResource.Cargando);
                // A new GUID per search gives a message key that only this search's reply uses, so
                // a reply sent under another key does not reach this handler.
                var token = Guid.NewGuid().ToString();


                MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Proveedor, ProveedorViewModel>, Proveedor>(this, token);
                MessagingCenter.Subscribe<BuscadorBaseViewModel<Proveedor, ProveedorViewModel>, Proveedor>(this,
                    token,
                    async (cvm, proveedor) =>
                    {
                        // Unsubscribing on the first reply makes the handler run at most once per
                        // search.
                        MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Proveedor, ProveedorViewModel>, Proveedor>(this, token);

                        if (proveedor != null)
                        {
                            this.ProveedorSelected = proveedor;
                            // Clearing the selected order stops an order of the previous supplier
                            // from being accepted together with the new one.
                            this.PedidoSelected = null;
                            await LoadPedidosProveedor();
                        }
                    });

                // The same token is passed to the navigation, so the search page's reply can be
                // matched to the subscription above.
                await _navigationService.NavigateToAsync<BuscadorProveedorViewModel>(
                    true, null, token, true, false);
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(PedidoViewModel).ToString(), "SearchProveedorExecute", e);
            }
            finally
            {
                // The busy indicator ends when navigation completes, not when a supplier is
                // chosen. The subscription stays active after this method returns.
                FinishOcupado();
            }
        }

        private async Task LoadPedidosProveedor()
        {
            if (ProveedorSelected != null)
            {
                try
                {

                    InitOcupado();
                    AdapterPedidoCompraLista adaptadorPedido = new AdapterPedidoCompraLista();
                    // IdNubbix is nullable, and GetValueOrDefault passes 0 when it has no value.
                    var lista = await _webService.GetPedidoCompra(ProveedorSelected.IdNubbix.GetValueOrDefault(), string.Empty);
                    ListaPedidoCompraFromNubbix = lista;
                    var listaPedidosCompra = new List<PedidoCompraLista>();
                    // Orders are converted one at a time. Each raw entry is filled into a new
                    // PedidoCompraLista by the adapter and awaited before the next one starts.
                    foreach (var i in ListaPedidoCompraFromNubbix)
                    {
                        var pedidoCompra = new PedidoCompraLista();
                        await adaptadorPedido.FillEntidadToBBDD(i, pedidoCompra);
                        listaPedidosCompra.Add(pedidoCompra);

                    }
                    ListaPedidoCompraFromNubbix.Clear();
                    // Assigning the converted list through the property raises PropertyChanged
                    // again, so bound views show the converted orders.
                    ListaPedidoCompraFromNubbix = listaPedidosCompra;
                }
                catch (Exception e)
                {
                    GlobalValues.LOG.WriteLogErr(typeof(PedidoViewModel).ToString(), "AceptExecute", e);
                }
                finally
                {
                    FinishOcupado();
                }
            }
            else
            {
                // aviso
                if (await _dialogService.ConfirmationAction(
                    AppResource.PedidoProveedorDocumentoNoRellenado,
                    AppResource.PedidoWarn))
                {
                    // When no supplier is set and the user confirms the warning, null is sent on
                    // the order message to signal that no order was chosen.
                    MessagingCenter.Send(this, MessageNames.MENSAJE_NUMERO_PEDIDO, (PedidoCompraLista)null);
                }
            }


        }

        private async Task AceptExecute()
        {

            if (ProveedorSelected != null)
            {
                try
                {
                    InitOcupado();
                    AdapterPedidoCompraLista adaptadorPedido = new AdapterPedidoCompraLista();
                    PedidoCompraLista pedidoCompra = new PedidoCompraLista();
                    PedidoCompraLista pedidoCompraFromNubbix = null;
                    // The merge runs on a worker thread, and its result is passed back through the
                    // captured pedidoCompraFromNubbix.
                    await Task.Run(() =>
                   {
                       List<PedidoCompraLista> listaTemp = new List<PedidoCompraLista>();
                       // With no selected order, every loaded order is merged. For example, orders
                       // A and B become one order with A's header and the pending lines of both.
                       if (PedidoSelected == null)
                           listaTemp = ListaPedidoCompraFromNubbix;
                       else
                           listaTemp.Add(PedidoSelected);

                       if (listaTemp != null && listaTemp.Any())
                       {
                           // The JSON round trip builds a separate copy of the first order, so
                           // replacing its Detalles leaves the entries in the list unchanged.
                           pedidoCompraFromNubbix = JsonConvert.DeserializeObject<PedidoCompraLista>(JsonConvert.SerializeObject(listaTemp.FirstOrDefault()));
                           pedidoCompraFromNubbix.Detalles = new List<PedidoCompraDetalleLista>();
                           foreach (var detalle in listaTemp)
                           {
                               // Only lines with units still to deliver are kept. A line with
                               // Unidades 10 and UnidadesEntregadas 4 stays, while one with 10 and
                               // 10 is dropped. An order whose lines are all delivered is still
                               // sent, just with empty Detalles.
                               pedidoCompraFromNubbix.Detalles.AddRange(detalle.Detalles.Where(w => w.Unidades > w.UnidadesEntregadas));
                           }

                       }
                   });

                    // The merged order is null only when the source list was null or empty, which
                    // is when the "order not found" warning is shown.
                    if (pedidoCompraFromNubbix != null)
                    {
                        MessagingCenter.Send(this, MessageNames.MENSAJE_NUMERO_PEDIDO, pedidoCompraFromNubbix);
                    }
                    else
                    {
                        if (await _dialogService.ConfirmationAction(
                    AppResource.PedidoNoEncontrado,
                    AppResource.PedidoWarn))
                        {
                            MessagingCenter.Send(this, MessageNames.MENSAJE_NUMERO_PEDIDO, (PedidoCompraLista)null);
                        }
                    }
                }
                catch (Exception e)
                {
                    GlobalValues.LOG.WriteLogErr(typeof(PedidoViewModel).ToString(), "AceptExecute", e);
                }
                finally
                {
                    FinishOcupado();
                }
            }
            else
            {
                // This is the same warning as when loading orders without a supplier. Confirming
                // it sends null on the order message.
                if (await _dialogService.ConfirmationAction(
                    AppResource.PedidoProveedorDocumentoNoRellenado,
                    AppResource.PedidoWarn))
                {
                    MessagingCenter.Send(this, MessageNames.MENSAJE_NUMERO_PEDIDO, (PedidoCompraLista)null);
                }
            }
        }
    }
}
