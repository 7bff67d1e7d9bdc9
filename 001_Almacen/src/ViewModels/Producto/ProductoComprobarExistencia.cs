/*
 * Resolves a scanned barcode to an article, first in the local SQLite store and then through the
 * web service, storing any remote hit locally. A found article is published through
 * MessagingCenter under the message name the caller passed in the CODIGO_EXISTENCIA_PRODUCTO
 * parameter. When no article is found, administrators get a scanner modal. Its decision is caught
 * by a one-shot subscription and leads to creating a new product, attaching the barcode to an
 * existing article, or creating a 2N product, and each of these can end by sending an article
 * under that same caller message. Non-administrators only see an error. Subscriptions are removed
 * before each subscribe and again inside their handler, so each handler fires at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Almacen.Adapter;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Models.Enumerados;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Inventario;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;
using Rendara.XamarinViewModelsExtendido;
using Xamarin.Forms;

namespace Almacen.ViewModels.Producto
{
    public class ProductoComprobarExistencia : ViewModelWebServiceBase<Rendara.XamarinSqliteBase.Model.BaseItemNubbix>
    {
        /// <summary>
        /// Static, so every instance shares one subscriber object, created by the first constructor
        /// and reused afterwards. An Unsubscribe from a later instance therefore also drops a
        /// handler registered by an earlier one, together with the customParam that handler
        /// captured.
        /// </summary>
        private static object _messageSubscriber;
        protected override string NombreDialogoPermisos => string.Empty;
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;
        public ProductoComprobarExistencia()
        {
            _messageSubscriber = _messageSubscriber ?? new object();
        }

        /// <summary>
        /// The barcode is read from the MessageNames.CODIGO_BARRAS parameter, and the
        /// Constantes.CODIGO_EXISTENCIA_PRODUCTO parameter names the message that carries the
        /// resolved article back to the caller. It also gives that article, or null for an unknown code.
        /// </summary>
        public async Task<Articulo> ComprobarProducto(List<CustomParam> customParam)
        {
            // The "as string" cast yields null when the parameter is missing or not a string, and
            // GetProducto is then queried with a null code.
            var codigoBarras = customParam.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string;
            // Passing a null article means the local lookup returns null unless a barcode row or a
            // 2N row matches.
            var articulo = await GetProducto(null, codigoBarras);
            if (articulo == null && !string.IsNullOrEmpty(codigoBarras))
            {
                // The web service is asked only after a local miss and only for a non-empty code.
                articulo = await WebService.GetCheckExisteProducto(string.Empty, codigoBarras);
                // If storing the remote article fails, SaveArticuloFromNubbix returns null and the
                // flow falls through to the not-found branch below.
                if (articulo != null)
                {
                    // Lo guardamos en la BBDD
                    articulo = await SaveArticuloFromNubbix(articulo, codigoBarras);
                }
            }
            // Listeners must subscribe with ProductoComprobarExistencia as sender type, Articulo
            // as argument and the caller's message name.
            if (articulo != null)
            {
                // Lo enviamos mediante mensajes 
                MessagingCenter.Send(this, customParam.FirstOrDefault(w => w.ParamName == Constantes.CODIGO_EXISTENCIA_PRODUCTO)?.Params.ToString(), articulo);
            }
            else
            {
                // Preguntar si se quiere dar de alta un nuevo producto NO EXISTE
                if (GlobalValues.EsAdministrador)
                {
                    // The popup receives the message name it must use to report the user's
                    // decision.
                    var custParams = new List<CustomParam>();
                    custParams.Add(new CustomParam()
                    {
                        ParamName = "MODAL_ESCANER_NUEVO_CODIGO_BARRAS",
                        Params = MessageNames.MODAL_ESCANER_NUEVO_CODIGO_BARRAS
                    });
                    // The handler is registered before navigating so the popup's decision cannot
                    // arrive before anyone listens.
                    CapturarMensajeLecturaNuevoCodigoBarras(customParam);
                    await _navigationService.NavigateToPopupAsync<ModalEscanerViewModel>(custParams);
                }
                else
                {
                    _dialogService.ShowError(AppResource.ErrorAdministradorCodigoBarras);
                }


            }
            // On the administrator path this null is returned immediately. Any article produced
            // later by the modal reaches the caller only through the message.
            return articulo;
        }

        /// <summary>
        /// Copies the remote fields into a fresh entity through the adapter and saves it. The
        /// barcode row is built only after that save, so it takes the Id the article has at that
        /// point. Any exception is logged and turned into null.
        /// </summary>
        private async Task<Articulo> SaveArticuloFromNubbix(Articulo articuloNubbix, string codigoBarras)
        {
            try
            {
                var adapter = new AdapterArticulo();
                var articuloBBDD = new Articulo();
                await adapter.FillEntidadToBBDD(articuloNubbix, articuloBBDD);
                await SqliteService.SaveItemAsync(articuloBBDD);

                var codigoBarr = NewCodigoBarras(articuloBBDD, codigoBarras);
                await SqliteService.SaveItemAsync(codigoBarr);
                return articuloBBDD;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "SaveArticuloFromNubbix", ex);
                return null;
            }
        }

        /// <summary>
        /// Tries the barcode table first and then the ProductoServicio2N rows with that barcode. If
        /// neither matches, the article argument is returned unchanged, so a caller passing a
        /// non-null article gets it back on a miss.
        /// </summary>
        public async Task<Articulo> GetProducto(Articulo articulo, string codigoBarras)
        {
            var codigoBarrasObtenido = await ComprobarExistenciaCodigoBarras(codigoBarras);
            if (codigoBarrasObtenido == null)
            {
                // Unlike the other branch, this query has no try block, so its exceptions reach
                // the caller.
                var prod2NEncontrados = await SqliteService.GetItemsWithChildrenAsync<ProductoServicio2N>(w => w.CodigoBarras == codigoBarras);
                var prod2N = prod2NEncontrados.FirstOrDefault();
                if (prod2N != null)
                {
                    // The 2N row points to its article through IdProductoServicio.
                    var productoEncontrado = await SqliteService.GetItemsWithChildrenAsync<Articulo>(w => w.Id == prod2N.IdProductoServicio, true);
                    articulo = productoEncontrado.FirstOrDefault();
                }
            }
            else
            {
                try
                {
                    var productoEncontrado = await SqliteService.GetItemsWithChildrenAsync<Articulo>(w => w.Id == codigoBarrasObtenido.IdArticulo, true);
                    articulo = productoEncontrado.FirstOrDefault();
                }
                catch (Exception e)
                {
                    // After a failed query the article stays as it was passed in.
                    GlobalValues.LOG.WriteLogErr(typeof(ProductoComprobarExistencia).ToString(), "GetProducto", e);
                }
            }
            return articulo;
        }

        /// <summary>
        /// Returns the first matching barcode row or null. A failed query is logged and treated
        /// like no match, which sends GetProducto down its 2N path.
        /// </summary>
        private async Task<CodigoBarras> ComprobarExistenciaCodigoBarras(string codigoBarras)
        {
            List<CodigoBarras> codigosEncontrados = null;
            try
            {
                codigosEncontrados = await SqliteService.GetItemsWithChildrenAsync<CodigoBarras>(cb => cb.Codigo == codigoBarras);
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductoComprobarExistencia).ToString(), "ComprobarExistenciaCodigoBarras", e);
            }
            // Devolver el codigoBarras del articulo encontrado
            var codigoBarr = codigosEncontrados?.FirstOrDefault();
            return codigoBarr;
        }

        /// <summary>
        /// Builds an unsaved row linking the code to articulo.Id; callers persist it themselves.
        /// </summary>
        private CodigoBarras NewCodigoBarras(Articulo articulo, string codigoBarras)
        {
            var codigoBarr = new CodigoBarras()
            {
                Codigo = codigoBarras,
                IdArticulo = articulo.Id
            };
            return codigoBarr;
        }

        /// <summary>
        /// Unsubscribing first keeps a repeated unknown scan from stacking handlers. Decision
        /// values other than the three cases below are ignored.
        /// </summary>
        private void CapturarMensajeLecturaNuevoCodigoBarras(List<CustomParam> customParam)
        {
            MessagingCenter.Unsubscribe<ModalEscanerViewModel, ModalEscanerDecisionEnum>(_messageSubscriber, MessageNames.MODAL_ESCANER_NUEVO_CODIGO_BARRAS);
            MessagingCenter.Subscribe<ModalEscanerViewModel, ModalEscanerDecisionEnum>(_messageSubscriber, MessageNames.MODAL_ESCANER_NUEVO_CODIGO_BARRAS, async (cvm2, ModalDecision) =>
            {
                MessagingCenter.Unsubscribe<ModalEscanerViewModel, ModalEscanerDecisionEnum>(_messageSubscriber, MessageNames.MODAL_ESCANER_NUEVO_CODIGO_BARRAS);
                switch (ModalDecision)
                {
                    case ModalEscanerDecisionEnum.NuevoProducto:
                        await NuevoProducto(customParam);
                        break;
                    case ModalEscanerDecisionEnum.NuevoCodigoBarrasProductoExistente:
                        await NuevoCodigoBarras(customParam);
                        break;
                    case ModalEscanerDecisionEnum.NuevoProducto2N:
                        await NuevoProducto2N(customParam);
                        break;
                }
            });
        }

        #region modal producto

        /// <summary>
        /// Chains two screens under a fresh GUID message name so this flow cannot collide with
        /// others. An article is picked in the search screen, then a 2N record is edited for it,
        /// and the saved 2N item goes to Producto2NCreado. These subscriptions use this, not the
        /// shared subscriber.
        /// </summary>
        private async Task NuevoProducto2N(List<CustomParam> customParam)
        {
            try
            {
                // The busy state ends in the finally block once navigation to the search screen
                // returns, not when the whole chain completes.
                InitOcupado();
                var message = Guid.NewGuid().ToString();
                MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(this, message);
                MessagingCenter.Subscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(this, message, async (senderBusc, prodDevuelto) =>
                {
                    MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(this, message);
                    MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, message);
                    // Uses the same message name with different type arguments, which
                    // MessagingCenter keeps apart from the search subscription. It is registered
                    // before opening the 2N screen so its reply is not missed.
                    MessagingCenter.Subscribe<IViewModelBase, IEntidadDominioBaseConId>(this, message, async (sender2N, itemDevuelto) =>
                    {
                        MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, message);
                        // Only a returned ProductoServicio2N continues; other entities are
                        // ignored.
                        if (itemDevuelto is ProductoServicio2N prod2NDevuelto)
                        {
                            await Producto2NCreado(prod2NDevuelto, customParam);
                        }
                    });

                    // Preparamos los datos para pasarlos al M2N
                    // Abrimos el modal para que se guarde y se actualize la info
                    var codigoBarras = customParam.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string;
                    // The two flags ask the 2N screen to save the record and send it back on the
                    // given message.
                    await _navigationService.NavigateToAsync<Producto2NViewModel>(
                        GetProducto2N(prodDevuelto, codigoBarras),
                        new List<CustomParam>()
                        {
                            new CustomParam("SAVE_PRODUCTO_2N_NUBBIX", true), 
                            // Hay que enviar la informacion del producto guardado cuando hay una nueva operacion
                            new CustomParam("SEND_SAVED_PRODUCTO_2N", true)
                        },
                        message);
                });

                // The search screen gets no item or parameters, only the message name it must
                // reply on.
                await _navigationService.NavigateToAsync<BuscadorArticulosViewModel>(null, null, message);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "NuevoProducto2N", ex);
            }
            finally
            {
                FinishOcupado();
            }
        }



        /// <summary>
        /// Reloads the article named by the 2N record and relays it under the caller's message
        /// name. Nothing is sent when that name is empty, when the record has no positive
        /// IdProductoServicio, or when no article is found.
        /// </summary>
        private async Task Producto2NCreado(ProductoServicio2N prod2NDevuelto, List<CustomParam> customParam)
        {
            Articulo prod = null;
            var mensaje = customParam.FirstOrDefault(w => w.ParamName == Constantes.CODIGO_EXISTENCIA_PRODUCTO)?.Params.ToString();
            if (!string.IsNullOrEmpty(mensaje) && prod2NDevuelto?.IdProductoServicio > 0)
            {
                prod = await SqliteService.GetItemWithChildrenAsync<Articulo>(prod2NDevuelto.IdProductoServicio);
            }
            if (prod != null)
            {
                MessagingCenter.Send(this, mensaje, prod);
            }
        }

        /// <summary>
        /// Copies the article's Id and its 2N concept fields, plus the scanned code, into a new 2N
        /// item for the edit screen.
        /// </summary>
        private ProductoServicio2NExtension GetProducto2N(Articulo itemDevuelto, string codigoBarras)
        {
            var prod2N = new ProductoServicio2NExtension()
            {
                IdProductoServicio = itemDevuelto.Id,
                Concepto = itemDevuelto.Concepto1_2N,
                Concepto2 = itemDevuelto.Concepto2_2N,
                ConceptoFecha = itemDevuelto.ConceptoFecha2N,
                CodigoBarras = codigoBarras
            };
            return prod2N;
        }

        #endregion

        #region modal nuevo codigo barras

        /// <summary>
        /// The GUID name reaches the search screen twice, as the MENSAJE_BUSCADOR_ARTICULO
        /// parameter and as the navigation message, and the selected article comes back on it.
        /// </summary>
        private async Task NuevoCodigoBarras(List<CustomParam> customParam)
        {
            // abrimos un buscador de productos
            // seleccionamos uno
            // abrimos un modal que nos pregunta y cuando seleccionamos uno, nos agrega el codigo barras- mostrando el mensaje de agregado

            var mensaje = Guid.NewGuid().ToString();
            var messageCustomParam = new CustomParam()
            {
                ParamName = "MENSAJE_BUSCADOR_ARTICULO",
                Params = mensaje
            };
            MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(_messageSubscriber, mensaje);
            MessagingCenter.Subscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(_messageSubscriber, mensaje, async (cvm3, articuloSelected) =>
            {
                MessagingCenter.Unsubscribe<BuscadorBaseViewModel<Articulo, ProductoViewModel>, Articulo>(_messageSubscriber, mensaje);
                // With a blank scanned code the selected article is dropped and nothing is saved
                // or sent.
                if (!string.IsNullOrWhiteSpace(customParam.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string))
                {
                    try
                    {
                        InitOcupado();
                        // Aqui realizamos el proceso de guardar el nuevo codigo barras
                        var codigoBarrasNuevo = NewCodigoBarras(articuloSelected, customParam.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string);
                        // Saving the code and article is delegated to
                        // GuardarProductoConCodigoBarras. The caller's message is sent only if
                        // this call does not throw.
                        await new GuardarProductoConCodigoBarras().SaveProductoWithCodigoBarras(codigoBarrasNuevo, articuloSelected);

                        // Se envia el mensaje de nuevo codigo barras aniadido con el producto
                        MessagingCenter.Send(this, customParam.FirstOrDefault(w => w.ParamName == Constantes.CODIGO_EXISTENCIA_PRODUCTO)?.Params.ToString(), articuloSelected);
                    }
                    catch (Exception e)
                    {
                        // On failure no message reaches the caller, and the busy state is still
                        // cleared below.
                        GlobalValues.LOG.WriteLogErr(typeof(ProductoComprobarExistencia).ToString(), "ComprobarExistenciaCodigoBarras", e);
                    }
                    finally
                    {
                        FinishOcupado();
                    }
                }
            });
            await _navigationService.NavigateToAsync<BuscadorArticulosViewModel>(messageCustomParam, null, mensaje);
        }

        #endregion

        #region modal nuevo producto

        /// <summary>
        /// Waits for the product screen to report the article it created with the barcode, then
        /// relays that article under the caller's message name.
        /// </summary>
        private async Task NuevoProducto(List<CustomParam> customParam)
        {
            MessagingCenter.Unsubscribe<ProductoViewModel, Articulo>(_messageSubscriber, MessageNames.CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO);
            MessagingCenter.Subscribe<ProductoViewModel, Articulo>(_messageSubscriber, MessageNames.CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO, (cvm3, articulo) =>
            {
                MessagingCenter.Unsubscribe<ProductoViewModel, Articulo>(_messageSubscriber, MessageNames.CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO);
                MessagingCenter.Send(this, customParam.FirstOrDefault(w => w.ParamName == Constantes.CODIGO_EXISTENCIA_PRODUCTO)?.Params.ToString(), articulo);
            });
            var paramNewProd = new List<CustomParam>()
            {
                new CustomParam()
                {
                    // The scanned code is forwarded so the new product screen can attach it to the
                    // article it creates.
                    ParamName = MessageNames.CODIGO_BARRAS,
                    Params = customParam.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS)?.Params as string
                }
            };
            // Se pasa el codigo barras al nuevo producto 
            await _navigationService.NavigateToAsync<ProductoViewModel>(paramNewProd);
        }

        #endregion
    }
}
