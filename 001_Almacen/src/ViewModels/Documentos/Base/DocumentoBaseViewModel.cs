/*
 * Drives the editing screen for a document with a header and a list of detail lines, where T is
 * the document entity, D the detail entity and VM the view model opened to edit one detail.
 * Details are added or edited by navigating to another view model and waiting for its reply on a
 * MessagingCenter subscription named by a per-request message string. The string also tells the
 * reply handler whether to add, replace or remove a line. Barcodes reach the same flow either from
 * the barcode reader page or through CompletedLecturaAction; both resolve a product and open a new
 * detail built from it. After every reply the document is revalued from DocumentosDetalle and the
 * total properties are refreshed. Saving requires a series, an account and at least one detail,
 * and writes a log through the derived class's SaveLog.
 */
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Producto;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModelsBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Almacen.ViewModels.Documentos.Base
{
    /// <summary>
    /// Base para la visualización de documentos
    /// </summary>
    public abstract class DocumentoBaseViewModel<T, D, VM> : ViewModelWebServiceBase<T> where T : BaseItemQuatera, IEntidadDocumento, new() where D : BaseItemQuatera, new() where VM : ViewModelWebServiceBase<D>
    {
        #region Variables
        private string _numeroDocumento;
        private Models.Serie _compraSerie;
        private Models.Proveedor _cuenta;

        private DateTime _fecha;
        private TimeSpan _hora;
        /// <summary>
        /// Holds the tapped detail only while the setter runs; the setter clears it again.
        /// </summary>
        private object _documentoDetalleSelected;
        /// <summary>
        /// Detail lines shown in the list; message indices sent to VM are positions in this
        /// collection, so its order must not change while a detail edit is pending.
        /// </summary>
        private ObservableCollection<IEntidadDocumentoDetalle> _documentosDetalle;
        private decimal _totalImporte;
        private decimal _totalBaseImponible;

        //Cabecera del mensaje para indicar una solicitud de documento nuevo
        private const char CONST_MENSAJE_NUEVO = 'N';

        //Task que se ejecuta cuando finaliza el proceso de lectura del código de barras
        private Func<string, Task<object>> _completedLecturaAction;

        //Opciones de este usuario
        private OpcionesUsuario _opcionesUsuario;

        //Caracteres del mensaje interno usado en MessageCenter. Los 6 primeros caracteres
        //contienen un número que indica el número de documento de detalle a editar.
        //Se ha usado un número alto para que no supongan problemas habituales el número de documento
        private const short LEN_DOC_EDITAR = 6;

        private bool _enabledScanner;
        #endregion Variables
        #region Propiedades

        /// <summary>
        /// Set in PostLoadEntity from the user's options, not from the document.
        /// </summary>
        public bool EnabledScanner
        {
            get
            {
                return _enabledScanner;
            }
            set
            {
                _enabledScanner = value;
                OnPropertyChanged("EnabledScanner");
            }
        }
        /// <summary>
        /// The constructor sets this to CompletedLecturaExecute; the setter lets it be replaced
        /// with another handler that receives each read barcode.
        /// </summary>
        public Func<string, Task<object>> CompletedLecturaAction
        {
            get => _completedLecturaAction;
            set
            {
                _completedLecturaAction = value;
                OnPropertyChanged("CompletedLecturaAction");
            }
        }
        public Models.Serie CompraSerie
        {
            get => _compraSerie;
            set
            {
                _compraSerie = value;
                OnPropertyChanged("CompraSerie");
            }
        }
        public string NumeroDocumento
        {
            get => _numeroDocumento;
            set
            {
                _numeroDocumento = value;
                OnPropertyChanged("NumeroDocumento");
            }
        }
        public Models.Proveedor Cuenta
        {
            get => _cuenta;
            set
            {
                _cuenta = value;
                OnPropertyChanged("Cuenta");
            }
        }
        /// <summary>
        /// Selecting a line opens it for editing through ItemDetailExecute and then resets the
        /// field to null before raising the change. The bound list is left with no selection, so
        /// tapping the same line again fires the setter again.
        /// </summary>
        public object DocumentoDetalleSelected
        {
            get => _documentoDetalleSelected;
            set
            {
                _documentoDetalleSelected = value;
                if (_documentoDetalleSelected != null)
                {
                    ItemDetailExecute(_documentoDetalleSelected);
                    _documentoDetalleSelected = null;
                }
                OnPropertyChanged("DocumentoDetalleSelected");
            }
        }
        public ObservableCollection<IEntidadDocumentoDetalle> DocumentosDetalle
        {
            get { return _documentosDetalle; }
            set
            {
                _documentosDetalle = value;
                OnPropertyChanged("DocumentosDetalle");
            }
        }
        public decimal TotalImporte
        {
            get => _totalImporte;
            set
            {
                _totalImporte = value;
                OnPropertyChanged("TotalImporte");
            }
        }
        public decimal TotalBaseImponible
        {
            get => _totalBaseImponible;
            set
            {
                _totalBaseImponible = value;
                OnPropertyChanged("TotalBaseImponible");
            }
        }
        public DateTime Fecha
        {
            get => _fecha;
            set
            {
                _fecha = value;
                OnPropertyChanged("Fecha");
            }
        }
        public TimeSpan Hora
        {
            get => _hora;
            set
            {
                _hora = value;
                OnPropertyChanged("Hora");
            }
        }
        public OpcionesUsuario OpcionesUsuario
        {
            get => _opcionesUsuario;
            set
            {
                _opcionesUsuario = value;
                OnPropertyChanged("OpcionesUsuario");
            }
        }
        #endregion Propiedades
        #region Constructor
        /// <summary>
        /// Wires the barcode callback at construction so it is set before any view binds to it.
        /// </summary>
        public DocumentoBaseViewModel() : base()
        {
            CompletedLecturaAction = CompletedLecturaExecute;
        }
        #endregion Constructor
        #region Metodos
        #region Comandos
        /// <summary>
        /// Comando para añadir un item a los detalles de este documento. 
        /// </summary>
        public ICommand AddItemDetalle { get; set; }

        /// <summary>
        /// Base commands are created first; AddItemDetalle then opens the barcode reader rather
        /// than a blank detail.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();
            AddItemDetalle = new Command(AddItemDetailExecute);
        }

        #endregion Comandos

        /// <summary>
        /// Este modelo precerga unos datos del sistema. Puede ser sobreescrito por los modelos derivados
        /// </summary>
        /// <returns></returns>
        public override async Task ProcessData()
        {
            // The base data is loaded before the user options are read.
            await base.ProcessData();

            try
            {
                // Only the first stored options row is used; with no rows, or when the read fails
                // and is logged, OpcionesUsuario keeps its previous value, which starts as null.
                var opcionesUsuario = await SqliteService.GetItemsWithChildrenAsync<OpcionesUsuario>();
                //Sólo debería de haber uno
                OpcionesUsuario = opcionesUsuario?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoBaseViewModel<T, D, VM>).ToString(), "ProcessData", ex);
            }
        }

        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            // With no options, or UsarLector null, the scanner is disabled.
            if (OpcionesUsuario != null)
            {
                EnabledScanner = OpcionesUsuario.UsarLector ?? false;
            }
            else
            {
                EnabledScanner = false;
            }
            //Valoramos el documento para mostrar los datos correctos
            TotalBaseImponible = Entity.TotalBaseImponible ?? 0.0m;
            // Null totals on the loaded entity are shown as zero.
            TotalImporte = Entity.TotalImporte ?? 0.0m;
        }
        /// <summary>
        /// Si hay algo editado y guardado en el sistema, preguntamos si queremos abandonar, sino se van los datos modificados.
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ConfirmBackNavigation()
        {
            //Si no hay entidad ya hemos abandonado este documento mediante el borrado
            if (Disposed) return true;
         
            // Otherwise leaving is allowed only when the user accepts the confirmation dialog.
            return await _dialogService.ShowConfirmAsync(AppResource.ConfirmacionNavegacionAtras, AppResource.Alert, AppResource.Aceptar, AppResource.Cancelar);
        }
        /// <summary>
        /// Procesamos el valor de codigo de barras leido por la cámara
        /// </summary>
        /// <param name="codigobarras"></param>
        /// <returns></returns>
        public virtual async Task<object> CodigoBarrasLeido(string codigobarras)
        {
            object ObjetoDevuelto = null;

            return await Task.Run(async () =>
            {
                return ObjetoDevuelto;
            });

        }
        #region Metodos privados
        /// <summary>
        /// Acción del comando AddItemDetalle. Abre el lector de códigos de barras y llama al detalle con el artículo leído.
        /// </summary>
        /// <param name="param"></param>
        protected virtual async void AddItemDetailExecute(object param)
        {
            // Opens the barcode reader and handles its single reply on a message named by a fresh
            // GUID.
            string mensaje;
            try
            {
                // A new GUID per call keeps each request's reply apart from any earlier request
                // still subscribed.
                mensaje = Guid.NewGuid().ToString();

                MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, mensaje);
                // The subscription is registered before navigating so a reply sent as soon as the
                // reader finishes is not lost.
                MessagingCenter.Subscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, mensaje, async (cvm, listaCustomParams) =>
                {
                    // Unsubscribing first makes the handler run at most once per request.
                    MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, List<CustomParam>>(this, mensaje);

                    // The reply is a list of named parameters; a missing name or a value of
                    // another type yields null here.
                    var articulo = (listaCustomParams.FirstOrDefault(w => w.ParamName == MessageNames.ARTICULO)?.Params) as Articulo;
                    var codigoBarras = (listaCustomParams.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS)?.Params) as string;

                    // A resolved product opens a new detail directly; otherwise a barcode that is
                    // not an empty string is looked up as a product first.
                    if (articulo != null)
                    {
                        ItemDetailExecuteFromProducto(articulo, codigoBarras);
                    }
                    else
                    {
                        if (codigoBarras != string.Empty)
                        {
                            await CrearDetalleDesdeCodigoBarras(codigoBarras);
                        }
                    }
                });

                // The reader receives the reply message name as the value of a parameter named
                // ARTICULO.
                var customParam = new CustomParam()
                {
                    ParamName = MessageNames.ARTICULO,
                    Params = mensaje,
                };

                await _navigationService.NavigateToAsync<LectorCodigoBarrasViewModel>(customParam, true);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoBaseViewModel<T, D, VM>).ToString(), "AddItemDetailExecute", ex);
            }
            finally
            {
                FinishOcupado();
            }
        }
        /// <summary>
        /// Muestra un detalle del documento
        /// </summary>
        /// <param name="param">Si viene un detalle le manda ese. Si no, le manda un detalle nuevo</param>
        protected virtual async void ItemDetailExecute(object param, bool esNuevo = false, object param2 = null)
        {
            // Opens VM for one detail and applies its reply to DocumentosDetalle when VM answers
            // on the message named here.
            string mensaje = string.Empty;

            try
            {
                InitOcupado();


                // Editing needs a non-empty list, a D instance and esNuevo false; barcode-created
                // details pass esNuevo true so they are always added.
                if (DocumentosDetalle.Any() && param != null && param is D && !esNuevo)
                {
                    mensaje = CrearMensajeDetalleDocumentoEditar(param);
                }
                else
                {
                    // A new detail's message starts with the CONST_MENSAJE_NUEVO character, while
                    // an edit message starts with a six-digit index, so the first character alone
                    // tells the two cases apart.
                    mensaje = CONST_MENSAJE_NUEVO + Guid.NewGuid().ToString();

                    // A command parameter that is null or not a D is replaced by a blank detail
                    // from CreateNewItemDetail.
                    if (param == null || !(param is D))
                    {
                        param = CreateNewItemDetail();
                    }
                }

                // Clears any handler still registered under this name before adding the new one,
                // so a reply is never handled twice.
                MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje);

                MessagingCenter.Subscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje, (cvm, itemDevuelto) =>
                {
                    // Removed first so this handler runs only for the first reply on this name.
                    MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje);

                    //Solo realizamos la valoración del detalle si no es el proceso de eliminación
                    if (itemDevuelto != null && itemDevuelto is IEntidadDocumentoDetalle)
                    {
                        // Deletion replies carry null and are not valued. Only detail entities are
                        // recalculated before they go into the list, on the units over the conversion
                        // factor as ValorarLineaCompraDetalle does (2 boxes of 12 at 1.50 give 3, not 36).
                        var detalle = (IEntidadDocumentoDetalle)itemDevuelto;
                        // Keeps the entered units so they can be put back once the line has been
                        // valued.
                        var unidades = detalle.Unidades;
                        // Details without a unit of measure use a factor of 1, so their units are
                        // unchanged during valuation.
                        detalle.Unidades = unidades / ((itemDevuelto as Models.Interface.IEntidadDocumentoDetalleUnidadMedida)?.FactorConversion ?? 1);
                        itemDevuelto = UtilsService.ValorarDetalle(Entity as IEntidadDocumento, detalle, null, null, null);
                        // Puts back the entered units on the detail object, e.g. 24 stays 24 after
                        // being valued as 2 with a factor of 12.
                        detalle.Unidades = unidades;
                    }

                    // New detail: a non-null reply is appended and a null reply adds nothing.
                    if (mensaje[0] == CONST_MENSAJE_NUEVO)
                    {
                        if (itemDevuelto != null)
                        {
                            DocumentosDetalle.Add(itemDevuelto as IEntidadDocumentoDetalle);
                        }
                    }
                    else
                    {
                        if (itemDevuelto != null)
                        {
                            // Edit: the first LEN_DOC_EDITAR characters give the list position,
                            // e.g. "000003…" replaces item 3, and a null reply removes that item
                            // instead.
                            DocumentosDetalle[System.Convert.ToInt32(mensaje.Substring(0, LEN_DOC_EDITAR))] = itemDevuelto as IEntidadDocumentoDetalle;
                        }
                        else
                        {
                            //Eliminamos el detalle
                            DocumentosDetalle.RemoveAt(System.Convert.ToInt32(mensaje.Substring(0, LEN_DOC_EDITAR)));
                        }
                    }

                    // The whole document is revalued from the current lines after every reply,
                    // including removals, and the totals are copied for display.
                    Entity = UtilsService.ValorarDocumento(Entity as IEntidadDocumento, DocumentosDetalle) as T;

                    TotalBaseImponible = Entity.TotalBaseImponible ?? 0.0m;
                    TotalImporte = Entity.TotalImporte ?? 0.0m;
                    // Raised again so bindings refresh even when only an item inside the
                    // collection was replaced.
                    OnPropertyChanged("DocumentosDetalle");
                });

                // VM receives the detail, the optional extra parameter and the message name that
                // this subscription waits on.
                await _navigationService.NavigateToAsync<VM>(param as D, param2, mensaje);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoBaseViewModel<T, D, VM>).ToString(), "ItemDetailExecute", ex);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Crea un detalle nuevo del tipo que le indica el hijo
        /// </summary>
        /// <returns></returns>
        protected virtual D CreateNewItemDetail()
        {
            // Default blank detail; derived classes can override it to prefill fields.
            return new D();
        }

        /// <summary>
        /// Averigua si en la lista de detalles tenemos el item a editar y crea un mensaje con su número
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        protected virtual string CrearMensajeDetalleDocumentoEditar(object param)
        {
            // Searches the list by reference, not by value, so only the instance held in
            // DocumentosDetalle matches; returns an empty string when none does.
            string msg = string.Empty;

            try
            {
                // The loop stops at the first match because msg is then no longer empty.
                for (int x = 0; x < DocumentosDetalle.Count && string.IsNullOrEmpty(msg); x++)
                {
                    if (ReferenceEquals(DocumentosDetalle[x], param as D))
                    {
                        // The index is zero-padded to LEN_DOC_EDITAR digits and followed by a
                        // GUID, e.g. index 12 gives "000012" plus the GUID.
                        msg = x.ToString().PadLeft(LEN_DOC_EDITAR, '0') + Guid.NewGuid().ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoBaseViewModel<T, D, VM>).ToString(), "CrearMensajeDetalleDocumentoEditar", ex);
            }
            return msg;
        }



        /// <summary>
        /// Para procesar el resultado de la lectura del código de barras
        /// </summary>
        /// <param name="codigoBarras"></param>
        /// <returns></returns>
        protected async virtual Task<object> CompletedLecturaExecute(string codigoBarras)
        {
            // The default barcode callback: it shows the busy state while the barcode is looked up
            // and a detail is opened.
            try
            {
                InitOcupado();

                await CrearDetalleDesdeCodigoBarras(codigoBarras);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoBaseViewModel<T, D, VM>).ToString(), "CompletedLecturaExecute", ex);
            }
            finally
            {
                FinishOcupado();
            }

            // Returns true in every case, because failures are logged and not rethrown.
            return true;
        }

        private async Task CrearDetalleDesdeCodigoBarras(string codigoBarras, bool calcularDigitoControl = true)
        {
            string mensaje;
            string codigoBarrasConDigito;

            try
            {
                // By default the check digit is computed from the scanned code, and that result is
                // used both for the lookup and for the new detail.
                codigoBarrasConDigito = calcularDigitoControl ? new CodigoBarrasConDigitoControl().CalcularDigitoControl(codigoBarras) : codigoBarras;
                mensaje = Guid.NewGuid().ToString();

                MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>(this, mensaje);
                // The product check replies with the Articulo found; the reply opens a new detail
                // built from it and the same barcode.
                MessagingCenter.Subscribe<ProductoComprobarExistencia, Articulo>(this, mensaje, (cvm, articulo) =>
                {
                    MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>(this, mensaje);

                    ItemDetailExecuteFromProducto(articulo, codigoBarrasConDigito);
                });

                // The product check receives the reply message name and the barcode as named
                // parameters.
                var containerAsignable = new List<CustomParam>()
                {
                    new CustomParam()
                    {
                        ParamName = Constantes.CODIGO_EXISTENCIA_PRODUCTO,
                        Params = mensaje,
                    },
                    new CustomParam()
                    {
                        ParamName = MessageNames.CODIGO_BARRAS,
                        Params = codigoBarrasConDigito,
                    },
                };


                var cvm = new ProductoComprobarExistencia();

                // The subscription above is already in place, so a reply sent while
                // ComprobarProducto runs is received.
                await cvm.ComprobarProducto(containerAsignable);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(DocumentoBaseViewModel<T, D, VM>).ToString(), "CrearDetalleDesdeCodigoBarras", ex);
            }
        }

        private void ItemDetailExecuteFromProducto(Articulo articulo, string codigoBarras)
        {
            // Always treated as a new line, so scanning the same product twice adds two details.
            D item = CreateNewItemDetailFromProducto(articulo, codigoBarras);

            ItemDetailExecute(item, true);
        }

        /// <summary>
        /// Derived classes build the detail for a scanned product, receiving the barcode that was
        /// used, with its check digit when one was computed.
        /// </summary>
        public abstract D CreateNewItemDetailFromProducto(Articulo articulo, string codigoBarras);

        protected override async Task PreSaveEntity()
        {
            await base.PreSaveEntity();
        }

        protected override async Task<bool> SaveEntity()
        {
            // SaveLog runs after the base save whether it returned true or false.
            bool returnValue = await base.SaveEntity();

            SaveLog();

            return returnValue;
        }

        protected abstract void SaveLog();

        /// <summary>
        /// Si hay algún dato incoherente no se guardará
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> SaveValidation()
        {
            // Checks run in order (series, account, details) and only the first failure is shown
            // to the user.
            bool validacion = false;

            //Validación de serie, proveedor y detalles
            if (CompraSerie == null)
            {
                await _dialogService.ShowAlertAsync(AppResource.DocumentoBaseErrorSerie, AppResource.Error, AppResource.Aceptar);

            }
            else if (Cuenta == null)
            {
                await _dialogService.ShowAlertAsync(AppResource.DocumentoBaseErrorProveedor, AppResource.Error, AppResource.Aceptar);
            }
            else if (!DocumentosDetalle.Any())
            {
                await _dialogService.ShowAlertAsync(AppResource.DocumentoBaseErrorDetalles, AppResource.Error, AppResource.Aceptar);
            }
            else
            {
                validacion = true;
            }

            return validacion;
        }

        /// <summary>
        /// Removal goes ahead only when the user confirms; cancelling returns false.
        /// </summary>
        protected override async Task<bool> RemoveValidation()
        {
            //Preguntamos si queremos eliminar el documento
            if (!await _dialogService.ShowConfirmAsync(AppResource.DocumentoPreguntaEliminar, AppResource.Aviso, AppResource.OkLabel, AppResource.CancelLabel)) return false;

            return true;
        }
        #endregion Metodos privados
        #endregion Metodos
    }
}
