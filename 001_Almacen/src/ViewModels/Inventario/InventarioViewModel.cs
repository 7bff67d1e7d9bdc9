/*
 * Runs the stock-count session screen. On load it reopens the newest local session with its lines,
 * or fills a new header with the current person, device and default warehouse. A scanned or typed
 * barcode is first looked up locally; a hit adds its quantity to the matching line, and a miss is
 * completed with a check digit and sent to ProductoComprobarExistencia, whose answer returns
 * through MessagingCenter and is saved by the same line-recording method. Reads are refused while
 * no warehouse is chosen or while too many lines of the session are not yet uploaded.
 * SetDefaultValues reads _opcionesUsuario, which LoadOpcionesUsuarioAsync fills in ProcessData, so
 * the default warehouse applies only once the options are loaded.
 */
using Acr.UserDialogs;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.Services.Audio;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Opciones;
using Almacen.ViewModels.Producto;
using Almacen.Views.Inventario;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Almacen.ViewModels.Inventario
{
    public partial class InventarioViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        /// <summary>
        /// Static, so every instance shares one subscriber key. Because each Capturar method
        /// unsubscribes before it subscribes, at most one handler per message name is registered
        /// under this key, and it is whichever one was registered last.
        /// </summary>
        private static object _messageSubscriber;
        /// <summary>
        /// Created once per view model. BuscarArticulo uses GetProducto for the local lookup and
        /// ComprobarProducto for the server check, whose reply comes back through MessagingCenter
        /// rather than as the return value.
        /// </summary>
        private readonly ProductoComprobarExistencia _productoComprobado;
        /// <summary>
        /// Shown one text per line by MostrarLineasErroneasExecute; emptied in ProcessData and when
        /// the user confirms deletion, each time together with HayLineasErroneas.
        /// </summary>
        private List<string> _lineasErroneas = new List<string>();
        private InventarioSesionDetalle _selectedItem;
        /// <summary>
        /// Read from SQLite in LoadOpcionesUsuarioAsync; it sets UsarLector, the default warehouse
        /// of a new header and whether a quantity prompt appears for each read.
        /// </summary>
        private OpcionesUsuario _opcionesUsuario;
        private string _codigoBarras;
        private bool _hayLineasErroneas;
        private ObservableCollection<Models.Almacen> _almacenesList;
        private Models.Almacen _almacenSeleccionado;
        /// <summary>
        /// Starts true in the constructor; PostLoadEntity sets it to true only when the session has
        /// no local Id yet.
        /// </summary>
        private bool _editCabecera;

        private string _responsable;

        public ICommand CompletadaLecturaCodigoBarras { get; private set; }
        public ICommand MostrarLineasErroneas { get; private set; }
        public ICommand AddLinea { get; set; }
        public IAsyncCommand UploadSesion { get; set; }
        public IAsyncCommand CloseInventario { get; set; }
        public ICommand ProductoSinInventario { get; set; }
        public ICommand MostrarInformacion { get; set; }

        private bool _mensajeConflictos;

        /// <summary>
        /// The CanExecute of the scan command depends on UsarLector, and that of the error list on
        /// HayLineasErroneas; their setters call ChangeCanExecute so bound buttons refresh.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();

            CompletadaLecturaCodigoBarras = new Command(CompletadaLecturaCodigoBarrasExecute, () => UsarLector);
            MostrarLineasErroneas = new Command(MostrarLineasErroneasExecute, () => HayLineasErroneas);
            AddLinea = new Command(AddLineaExecute);
            UploadSesion = new AsyncCommand(UploadSesionExecute);
            CloseInventario = new AsyncCommand(CloseInventarioExecute);
            ProductoSinInventario = new Command(ProductoSinInventarioExecute);
            MostrarInformacion = new Command(MostrarInformacionExecute);
        }

        protected override string NombreDialogoPermisos => string.Empty;
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;
        public DateTime FechaInicio
        {
            // With no Entity the getter returns the default DateTime value, and the setter does
            // nothing and raises no notification.
            get => null != Entity ? Entity.FechaInicio : new DateTime();
            set
            {
                if (Entity != null)
                {
                    Entity.FechaInicio = value;
                    OnPropertyChanged(nameof(FechaInicio));
                }
            }
        }

        /// <summary>
        /// Assigning a line opens it at once through OpenSelectedItem, which then sets the property
        /// back to null. That re-enters this setter with null, and OpenSelectedItem does nothing on
        /// null, so the list selection clears and the same line can be tapped again.
        /// </summary>
        public InventarioSesionDetalle SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
                OpenSelectedItem();
            }
        }


        public string CodigoBarras
        {
            get => _codigoBarras;
            set
            {
                _codigoBarras = value;
                OnPropertyChanged(nameof(CodigoBarras));
            }
        }

        public bool HayLineasErroneas
        {
            get => _hayLineasErroneas;
            // Private setter, so only this view model turns the error list on or off; every change
            // also refreshes MostrarLineasErroneas.
            private set
            {
                _hayLineasErroneas = value;
                OnPropertyChanged(nameof(HayLineasErroneas));
                (MostrarLineasErroneas as Command)?.ChangeCanExecute();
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

        public bool EditCabecera
        {
            get => _editCabecera;
            set
            {
                _editCabecera = value;
                OnPropertyChanged(nameof(EditCabecera));
            }
        }

        /// <summary>
        /// Writes straight through to Entity.IdAlmacen, so Entity must exist before this is set.
        /// Null stores 0, the value the scan and add-line commands treat as no warehouse chosen.
        /// </summary>
        public Models.Almacen AlmacenSeleccionado
        {
            get => _almacenSeleccionado;
            set
            {
                _almacenSeleccionado = value;

                if (_almacenSeleccionado == null)
                {
                    Entity.IdAlmacen = 0;
                }
                else
                {
                    Entity.IdAlmacen = value.Id;
                }

                OnPropertyChanged(nameof(AlmacenSeleccionado));
            }
        }

        private bool _usarLector;
        public bool UsarLector
        {
            get => _usarLector;
            set
            {
                // Changing this re-evaluates CompletadaLecturaCodigoBarras, which can only run
                // while the reader option is on.
                _usarLector = value;
                OnPropertyChanged(nameof(UsarLector));
                (CompletadaLecturaCodigoBarras as Command)?.ChangeCanExecute();
            }
        }
        public string Responsable
        {
            get => _responsable;
            set
            {
                _responsable = value;
                OnPropertyChanged(nameof(Responsable));
            }
        }

        public bool MensajeConflictos
        {
            get => _mensajeConflictos;
            set
            {
                _mensajeConflictos = value;
                OnPropertyChanged(nameof(MensajeConflictos));
            }
        }

        public InventarioViewModel()
        {
            EditCabecera = true;
            _productoComprobado = new ProductoComprobarExistencia();
            // Only the first instance creates the subscriber object; later instances reuse it.
            _messageSubscriber = _messageSubscriber ?? new object();
        }

        /// <summary>
        /// Reads all OpcionesUsuario rows and keeps the first. A failed read or an empty table
        /// falls back to a new OpcionesUsuario, so _opcionesUsuario is not null afterwards.
        /// </summary>
        private async Task LoadOpcionesUsuarioAsync(OpcionesViewModel opcionesViewModel)
        {
            List<OpcionesUsuario> opcionesUsuario = null;
            try { opcionesUsuario = await SqliteService.GetItemsAsync<OpcionesUsuario>(null); } catch (Exception er) { GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "LoadOpcionesUsuarioAsync", er); }

            // Example: a query that throws leaves opcionesUsuario null, so defaults are used and
            // UsarLector takes the default object's value.
            _opcionesUsuario = (opcionesUsuario == null || opcionesUsuario.Count == 0) ? new OpcionesUsuario() : opcionesUsuario[0];

            UsarLector = _opcionesUsuario?.UsarLector ?? false;
        }

        public override async Task SetDefaultValues()
        {
            try
            {
                // If any sessions exist locally, the one with the highest Id is resumed with its
                // lines. A new header is built only when the table is empty.
                var sesionesLocal = await SqliteService.GetItemsWithChildrenAsync<InventarioSesion>();
                if (sesionesLocal != null && sesionesLocal.Count() > 0)
                {
                    //Ordenamos las sesiones para obtener la última por ID
                    Entity = sesionesLocal.OrderByDescending(w => w.Id).FirstOrDefault();
                    await CargarDetallesSesion();
                }
                else
                {
                    // A new header: the base makes the record and its fields are filled here.
                    await base.SetDefaultValues();

                    // Must come after base.SetDefaultValues, because the setter writes
                    // Entity.IdAlmacen = 0 on the record the base has just made.
                    AlmacenSeleccionado = null;
                    this.Entity.FechaInicio = DateTime.Now;
                    // The person comes from the logged-in token, and the segment from the device
                    // number in GlobalValues.
                    this.Entity.IdPersona = GlobalValues.Tokenusuario.Erp.PersonaAsociada;
                    this.Entity.Notas = string.Empty;
                    this.Entity.IdSegmento = GlobalValues.NUMERODISPOSITIVOFRONTAL;

                    // Responsable is the name of the local Persona whose IdNubbix equals
                    // Entity.IdPersona, or null when no such row exists.
                    var personaResponsable = await SqliteService.GetItemsAsync<Persona>(p => p.IdNubbix == Entity.IdPersona);
                    Responsable = personaResponsable?.FirstOrDefault()?.Nombre;

                    //Si el usuario tiene un almacén asignado lo utilizamos
                    if (this._opcionesUsuario != null)
                    {
                        // A null or 0 option means no warehouse is assigned. The id is written to
                        // Entity directly, not through AlmacenSeleccionado; PostLoadEntity maps a
                        // non-zero IdAlmacen to the picker item.
                        if (this._opcionesUsuario.IdAlmacen != null && this._opcionesUsuario.IdAlmacen != 0)
                        {
                            this.Entity.IdAlmacen = this._opcionesUsuario.IdAlmacen ?? 0;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so Entity may be left partly filled.
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "SetDefaultValues", e);
            }
        }

        /// <summary>
        /// Loads the header by id, then its lines from SQLite, newest first, then the conflict
        /// flag. The final notification lets bindings on Entity pick up the new lines.
        /// </summary>
        public override async Task LoadEntity(int id)
        {
            await base.LoadEntity(id);
            await CargarDetallesSesion();
            CheckConflictosDetalles();
            OnPropertyChanged(nameof(Entity));

        }
        /// <summary>
        /// MensajeConflictos becomes true when any line has Conflicto set. A null line list leaves
        /// the flag unchanged.
        /// </summary>
        private void CheckConflictosDetalles()
        {
            try
            {
                if (Entity.InventariosSesionDetalle != null)
                {
                    if (Entity.InventariosSesionDetalle.Any(d => d.Conflicto))
                    {
                        MensajeConflictos = true;
                    }
                    else { MensajeConflictos = false; };
                }
            }
            catch (Exception er)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CheckConflictosDetalles", er);
            }
        }
        /// <summary>
        /// Entry point when a session object is passed in. Its lines are stored through
        /// ProductosNoInventario, and ReloadEntity then refreshes the screen from what was saved.
        /// </summary>
        public override async Task LoadEntity(object parameter)
        {
            await ProductosNoInventario(parameter);
            await ReloadEntity();
        }

        /// <summary>
        /// The parameter must be an InventarioSesion: any other value makes the cast null and the
        /// Id access throw. That exception is caught, logged and shown as the same error. An Id of
        /// 0 makes a new header here and requires the server session to be created; if it is not,
        /// the lines are not saved.
        /// </summary>
        private async Task ProductosNoInventario(object parameter)
        {
            try
            {
                var inventarioSesion = parameter as InventarioSesion;
                if (inventarioSesion.Id == 0)
                {
                    await base.SetDefaultValues();
                    Entity.IdAlmacen = inventarioSesion.IdAlmacen;
                    // The header the list made (start, person, device) goes with it.
                    Entity.FechaInicio = inventarioSesion.FechaInicio;
                    Entity.IdPersona = inventarioSesion.IdPersona;
                    Entity.IdSegmento = inventarioSesion.IdSegmento;
                    if (!await CrearSesionInventarioEnNubbix())
                    {
                        _dialogService.ShowError(AppResource.ErrorProductosNoInventariadosInventario);
                        return;
                    }
                }
                else
                {
                    await base.LoadEntity(inventarioSesion.Id);
                }

                // Every incoming line is pointed at Entity.Id, the local header that was just made
                // or loaded, before it is saved.
                inventarioSesion.InventariosSesionDetalle.ForEach(d => d.IdInventarioSesion = Entity.Id);
                // Names are filled on the incoming lines this method saves; the Entity's current
                // lines are put back afterwards.
                var detallesActuales = Entity.InventariosSesionDetalle;
                Entity.InventariosSesionDetalle = inventarioSesion.InventariosSesionDetalle;
                await CargarNombreProductos();
                Entity.InventariosSesionDetalle = detallesActuales;
                // Saves the incoming lines with their names filled in.
                await SqliteService.SaveItemsAsync(inventarioSesion.InventariosSesionDetalle);
            }
            catch (Exception er)
            {
                _dialogService.ShowError(AppResource.ErrorProductosNoInventariadosInventario);
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "ProductosNoInventario", er);
            }
        }

        /// <summary>
        /// Reads the lines whose IdInventarioSesion equals Entity.Id, with children, and orders
        /// them by descending Id so the latest reads come first. On failure it logs and falls back
        /// to base.SetDefaultValues.
        /// </summary>
        private async Task CargarDetallesSesion()
        {
            try
            {

                if (Entity != null)
                {
                    var inventarioSesion = Entity;

                    // Evaluated only when Entity is not null; the notification below is raised in
                    // either case.
                    var detalles = await SqliteService.GetItemsWithChildrenAsync<InventarioSesionDetalle>(w => w.IdInventarioSesion == Entity.Id, false);
                    inventarioSesion.InventariosSesionDetalle = detalles.OrderByDescending(w => w.Id).ToList();
                }
                OnPropertyChanged(nameof(Entity.InventariosSesionDetalle));
            }
            catch (Exception er)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CargarDetallesSesion", er);
                await base.SetDefaultValues();

            }
        }

        /// <summary>
        /// Order: base processing, then user options (UsarLector), then the warehouse list used by
        /// PostLoadEntity, then an empty error list.
        /// </summary>
        public override async Task ProcessData()
        {
            await base.ProcessData();
            await LoadOpcionesUsuarioAsync(null);
            await LoadAlmacenesAsync();
            _lineasErroneas.Clear();
            HayLineasErroneas = false;
        }

        public async override Task PostLoadEntity()
        {
            // Only a session without a local Id keeps the header editable.
            EditCabecera = Entity.Id == 0;

            if (Entity.IdAlmacen is not 0)
            {
                // FirstOrDefault gives null when the list is not loaded or holds no such id, and
                // the setter then writes 0 back. For example, IdAlmacen 5 with no warehouse 5 in
                // AlmacenesList becomes 0.
                AlmacenSeleccionado = AlmacenesList?.FirstOrDefault(a => a.Id == Entity.IdAlmacen);
                var personas = await SqliteService.GetItemsAsync<Persona>(p => p.IdNubbix == Entity.IdPersona);
                // The responsible person is looked up only when a warehouse is set.
                Responsable = personas.FirstOrDefault()?.Nombre;
            }

            CheckConflictosDetalles();
            OnPropertyChanged(nameof(FechaInicio));
            // Sends PONER_FOCO with this view model as sender after every load.
            MessagingCenter.Send(this, MessageNames.PONER_FOCO);

        }

        /// <summary>
        /// Shows the fixed explanation of conflicting lines that goes with the MensajeConflictos
        /// flag.
        /// </summary>
        private async void MostrarInformacionExecute(object obj)
        {
            await _dialogService.ShowAlertAsync(AppResource.MensajeConflictoModal, AppResource.InformacionConflictos, AppResource.Aceptar);
        }

        /// <summary>
        /// The busy indicator stays on for the whole navigation and is always released in finally.
        /// </summary>
        private async void ProductoSinInventarioExecute()
        {
            try
            {
                InitOcupado();
                await _navigationService.NavigateToAsync<ProductosNoInventarioViewModel>();
            }
            catch (Exception er)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "ProductoSinInventarioExecute", er);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Builds the message as a heading, one stored code per line and a closing question.
        /// Confirming empties the list and disables the command; declining keeps both.
        /// </summary>
        private async void MostrarLineasErroneasExecute()
        {
            try
            {
                InitOcupado();
                var contenidoMsg = new StringBuilder();
                contenidoMsg.AppendLine(AppResource.WrongCodeFound);
                foreach (var linea in _lineasErroneas)
                {
                    contenidoMsg.AppendLine(linea);
                }

                contenidoMsg.AppendLine(AppResource.AskEliminarMsg);
                if (await _dialogService.ShowConfirmAsync(contenidoMsg.ToString(), AppResource.CodNoEncontrados, AppResource.Eliminar, AppResource.NoEliminar))
                {
                    _lineasErroneas.Clear();
                    HayLineasErroneas = false;
                }
            }
            finally
            {
                FinishOcupado();
            }
        }


        /// <summary>
        /// Handles a finished scan. With no warehouse it shows an error, plays the error sound and
        /// returns. Otherwise it runs BuscarArticulo under a busy message. The outer finally sends
        /// PONER_FOCO on every path, including that early return.
        /// </summary>
        private async void CompletadaLecturaCodigoBarrasExecute()
        {
            try
            {
                if (Entity.IdAlmacen is 0)
                {
                    _dialogService.ShowError(AppResource.WarnSelAlmacen);
                    DependencyService.Get<IAudio>().PlayError();
                    return;
                }

                try
                {
                    // Exceptions from the lookup are discarded by the empty catch below, so the
                    // busy indicator is still cleared and focus still returns.
                    InitOcupado(AppResource.BuscandoProducto);

                    await BuscarArticulo();
                }
                catch (Exception)
                {
                }
                finally
                {
                    FinishOcupado();
                }
            }
            catch (Exception er)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CompletadaLecturaCodigoBarrasExecute", er);
            }
            finally
            {
                MessagingCenter.Send(this, MessageNames.PONER_FOCO);

            }
        }

        /// <summary>
        /// Order: server header if missing, unuploaded-reads limit, local lookup by the code as
        /// typed, then check-digit completion and the server check. Each step can end the read
        /// without saving.
        /// </summary>
        private async Task BuscarArticulo()
        {
            try
            {
                // Runs before the unuploaded-reads limit and the lookup, so a count line has a
                // session header to hang from; once the server has the session it is not re-sent.
                if (Entity.IdNubbix.GetValueOrDefault() == 0) await CrearSesionInventarioEnNubbix();

                // Over the limit, or when the check fails, the read is dropped;
                // ComprobarLimiteLecturasSinSubir has already shown the alert.
                if (!await ComprobarLimiteLecturasSinSubir()) return;
                CodigoBarrasConDigitoControl barras = new CodigoBarrasConDigitoControl();
                var articulo = await _productoComprobado.GetProducto(null, CodigoBarras);

                // A local hit is saved at once, and the server is not asked.
                if (articulo is not null)
                {
                    await GrabarDetalleInvetarioDesdeCodigoBarras(articulo);
                    return;
                }


                // Only a code unknown locally is rewritten. The property is updated, so a later
                // save through the message handler looks up packaging and 2N data with the
                // rewritten code.
                CodigoBarras = barras.CalcularDigitoControl(CodigoBarras);

                // A null or empty result from CalcularDigitoControl is treated as a badly formed
                // code.
                if (string.IsNullOrEmpty(CodigoBarras))
                {
                    _dialogService.ShowError(AppResource.ErrorFormatoIncorrectoCodigoBarras);
                    return;
                }
                // The server is asked only when the session has a server id; otherwise an unknown
                // code ends here with nothing saved.
                if (Entity.IdNubbix > 0)
                {
                    // The first parameter names the reply message ComprobarProducto should use,
                    // matching the subscription made just below; the second carries the code.
                    List<CustomParam> parametros = new List<CustomParam>
                    {
                        new CustomParam
                        {
                            ParamName = Constantes.CODIGO_EXISTENCIA_PRODUCTO,
                            Params = MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS
                        },
                        new CustomParam
                        {
                            ParamName = MessageNames.CODIGO_BARRAS, // Se lleva lectura de codigo de barras
                            Params = CodigoBarras
                        }
                    };

                    // Subscribes before the request is sent so that the reply is not missed.
                    CapturarMensajeProductoExistenteInfrarojos();
                    // A code known neither here nor on the server sounds the error.
                    if (await _productoComprobado.ComprobarProducto(parametros) == null) DependencyService.Get<IAudio>().PlayError();

                }
            }
            catch (Exception er)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "BuscarArticulo", er);
            }
        }

        /// <summary>
        /// One-shot handler: the first reply unsubscribes it and then records the article, so one
        /// reply adds one read. Removing any earlier subscription first keeps repeated scans from
        /// stacking handlers.
        /// </summary>
        private void CapturarMensajeProductoExistenteInfrarojos()
        {
            MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>
                (_messageSubscriber, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS);

            MessagingCenter.Subscribe<ProductoComprobarExistencia, Articulo>
                (_messageSubscriber, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS, async (cvm, articulo) =>
                {
                    MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>
                            (_messageSubscriber, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS);
                    await GrabarDetalleInvetarioDesdeCodigoBarras(articulo);
                });
        }

        /// <summary>
        /// Same one-shot pattern on the other message name, but the article opens its item page
        /// instead of being counted.
        /// </summary>
        private void CapturarMensajeProductoExistente()
        {
            MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>
                (_messageSubscriber, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO);

            MessagingCenter.Subscribe<ProductoComprobarExistencia, Articulo>
                (_messageSubscriber, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO, async (cvm, articulo) =>
                {
                    MessagingCenter.Unsubscribe<ProductoComprobarExistencia, Articulo>
                            (_messageSubscriber, MessageNames.MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO);
                    await NavigateToInventarioItem(articulo);
                });
        }
        /// <summary>
        /// Re-prompts while the user confirms but the text does not parse (marked as -1). Cancel
        /// ends the loop with ok false. For example, "abc" gives an error and another prompt, "3"
        /// returns (true, 3), and a typed -1 also counts as invalid.
        /// </summary>
        private async Task<(bool, decimal)> SolicitarUnidades(decimal cantidad)
        {
            bool ok = false;
            (ok, decimal numero) = await SolicitaUnidades();

            while (ok)
            {
                if (numero != -1) break;
                _dialogService.ShowError(AppResource.NUdsIncorrecto, true);
                DependencyService.Get<IAudio>().PlayError();
                (ok, numero) = await SolicitaUnidades();
            }
            cantidad = numero;
            return (ok, cantidad);
        }

        private async Task<(bool ok, decimal numero)> SolicitaUnidades()
        {
            var result = await ShowPromptCancellableNumber(AppResource.IntroduzcaUnidades);
            // Decimal.TryParse uses the current culture, so the decimal separator follows the
            // device settings.
            return Decimal.TryParse(result.Text, out decimal cantidad) ? (result.Ok, cantidad) : (result.Ok, -1);
        }

        /// <summary>
        /// A cancellable prompt with numeric input.
        /// </summary>
        private Task<PromptResult> ShowPromptCancellableNumber(string titulo)
        {
            return ShowPrompt(titulo, true, InputType.Number);
        }

        private async Task<PromptResult> ShowPrompt(string titulo, bool cancellable, InputType inputMode) => await UserDialogs.Instance.PromptAsync(
            new PromptConfig().SetCancellable(cancellable)
                              .SetTitle(titulo)
                              .SetInputMode(inputMode));

        /// <summary>
        /// For each line, the name comes from its Articulo; when the line has a 2N id it becomes
        /// "Name - Code1_2N". Each line has its own try, so one failed lookup leaves that name
        /// unset but does not stop the rest.
        /// </summary>
        private async Task CargarNombreProductos()
        {
            if (Entity.InventariosSesionDetalle != null)
            {
                foreach (var item in Entity.InventariosSesionDetalle)
                {
                    try
                    {
                        var art = await SqliteService.GetItemsAsync<Articulo>(art => art.Id == item.IdProductoServicio);
                        var nombreProducto = art?.FirstOrDefault()?.Nombre;

                        if (item.IdProductoServicio2N is not null)
                        {
                            var prod2N = await SqliteService.GetItemsAsync<ProductoServicio2N>(w => w.Id == item.IdProductoServicio2N);
                            var codigo2N = prod2N?.FirstOrDefault()?.Codigo1_2N;
                            item.NombreProducto = $"{nombreProducto} - {codigo2N}";
                            continue;
                        }
                        item.NombreProducto = nombreProducto;
                    }
                    catch (Exception er)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "CargarNombreProductos", er);
                    }
                }
            }
        }
        /// <summary>
        /// Loads all local warehouses into a new collection; on failure the previous AlmacenesList
        /// is kept.
        /// </summary>
        private async Task LoadAlmacenesAsync()
        {
            try
            {
                var almacenes = await SqliteService.GetItemsAsync<Models.Almacen>();
                AlmacenesList = new ObservableCollection<Models.Almacen>(almacenes);
            }
            catch (Exception er)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "LoadAlmacenesAsync", er);
            }

        }

        /// <summary>
        /// Subscribes to the item page's reply before navigating, and passes the chosen line under
        /// the MENSAJE_INVENTARIOITEM parameter name.
        /// </summary>
        protected async void OpenSelectedItem()
        {
            if (SelectedItem != null)
            {
                CapturarMensajeInventarioItem();
                var customParams = new List<CustomParam>
                                {
                                    new CustomParam
                                    {
                                        ParamName = "MENSAJE_INVENTARIOITEM",
                                        Params = SelectedItem
                                    }

                                };
                await _navigationService.NavigateToAsync<InventarioItemViewModel>(customParams);
                SelectedItem = null;
            }
        }

        /// <summary>
        /// Requires a warehouse. It then awaits CrearSesionInventarioEnNubbix every time and goes
        /// on only if the header has a server id and the unuploaded limit allows it. It then
        /// prepares a line, subscribes to the scanner's reply and opens the barcode reader page.
        /// </summary>
        protected async void AddLineaExecute()
        {

            if (Entity.IdAlmacen is 0)
            {
                _dialogService.ShowError(AppResource.WarnSelAlmacen);
                return;
            }
            try
            {
                InitOcupado();
                await CrearSesionInventarioEnNubbix();
                if (Entity.IdNubbix > 0)
                {
                    if (await ComprobarLimiteLecturasSinSubir())
                    {
                        CreateInventarioDetalleItem();
                        CustomParam param = new CustomParam
                        {
                            ParamName = "ARTICULO",
                            Params = MessageNames.MENSAJE_LECTOR_CODIGO_BARRAS_INVENTARIO_SESION_DETALLE
                        };

                        CapturarMensajeLectorCodigoBarras();
                        await _navigationService.NavigateToAsync<LectorCodigoBarrasViewModel>(param, true);
                    }
                }
                else
                {
                    // Reached when the header still has no server id after the creation attempt.
                    _dialogService.ShowError(AppResource.ErrorCrearLineaPorNoExistirCabecera);
                }

            }
            catch (Exception er)
            {

                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "AddLineaExecute", er);
            }
            finally
            {
                FinishOcupado();
            }


        }

        /// <summary>
        /// A session with no local Id always passes. Otherwise it counts this session's lines whose
        /// IdNubbix is null or 0 and blocks only when that count is strictly greater than the
        /// limit. With a limit of 50, 50 pending lines still allow a read and 51 block it. A failed
        /// count also blocks, with its own alert.
        /// </summary>
        public async Task<bool> ComprobarLimiteLecturasSinSubir()
        {
            try
            {
                if (Entity.Id == 0)
                {
                    return true;
                }

                List<InventarioSesionDetalle> lecturasSinSubir = await SqliteService.GetItemsAsync<InventarioSesionDetalle>(o => o.IdInventarioSesion == Entity.Id && (o.IdNubbix == null || o.IdNubbix == 0));
                int numeroSesionesSinSubir = lecturasSinSubir?.Count() ?? 0;
                if (numeroSesionesSinSubir > Constantes.LIMITE_SESIONES_SIN_SUBIR)
                {
                    await _dialogService.ShowAlertAsync(AppResource.ErrorLimiteLecturas, AppResource.Error, AppResource.Aceptar);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch ( Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "ComprobarLimiteLecturasSinSubir", ex);
                await _dialogService.ShowAlertAsync(AppResource.ErrorAlComprobarLimiteLecturas, AppResource.Error, AppResource.Aceptar);
                return false;
            }
        }

        /// <summary>
        /// Records one read of an article. It finds the 2N variant by barcode, optionally asks for
        /// units, reuses or creates the matching line, adds the units (scaled by packaging when the
        /// barcode defines it), saves, and reloads the session.
        /// </summary>
        public async Task GrabarDetalleInvetarioDesdeCodigoBarras(Articulo articulo)
        {
            try
            {
                InitOcupado(AppResource.Cargando);

                /// Recuperamos la información del producto 2N a través del código de barras para poder identificarlo con
                /// la referencia interna (necesario para identificar el producto 2N con NS)
                var codigoBarras = CodigoBarras;
                var producto2N = (await SqliteService.GetItemsAsync<ProductoServicio2N>(w => w.CodigoBarras == codigoBarras)).FirstOrDefault();
                var idProductoServicio2N = producto2N?.Id;
                
                // One unit per read unless the option asks; cancelling the prompt returns before
                // anything is saved.
                decimal qtyDefault = 1;

                if(_opcionesUsuario?.SolicitarUnidades == true)
                {
                    (bool continuar, decimal result) = await SolicitarUnidades(qtyDefault);
                    qtyDefault = result;

                    if (!continuar)
                        return;
                }

                /// Comprobamos si ya disponemos de un Detalle de Inventario correspondiente con el Producto
                /// 2N o el Producto en NS.
                var inventarioSesionDetalle = Entity.InventariosSesionDetalle
                    .FirstOrDefault(x => idProductoServicio2N != null ? x.IdProductoServicio2N == idProductoServicio2N : x.IdProductoServicio == articulo.Id);

                /// Si no existe un detalle de inventario correspondiente con este Producto2N lo creamos
                if (inventarioSesionDetalle == null)
                    inventarioSesionDetalle = await NewInventarioSesionDetalle(articulo);

                /// Obtenemos el código de barras del SQLite
                var embalaje = await SqliteService.GetItemsAsync<CodigoBarras>(w => w.Codigo == codigoBarras);

                /// Si se obtienen unidades de embalaje evaluamos si el código de barras tiene una equivalencia
                /// determinada en unidades de embalaje
                float? UnidadesEmbalaje = embalaje?.FirstOrDefault()?.UnidadesEmbalaje;
                
                /// Si estamos trabajando con Productos 2N, abrimos esta condicional para poner el nombre del producto
                /// 2N mejorado. Si no está definido el IdProductoServicio2N en DetalleInventario
                /// no recuperaremos toda la información para su mostrado.
                if(idProductoServicio2N != null)
                {
                    inventarioSesionDetalle.IdProductoServicio2N = idProductoServicio2N;
                    inventarioSesionDetalle.NombreProducto = $"{articulo.Nombre} - {producto2N.Codigo1_2N}";
                }
                else
                {
                    inventarioSesionDetalle.NombreProducto = articulo.Nombre;
                }

                // Example: a barcode with 12 units per package and 2 typed units adds 24; a
                // missing or non-positive packaging value adds just 2.
                if (UnidadesEmbalaje.HasValue && UnidadesEmbalaje > 0)
                    inventarioSesionDetalle.Cantidad += qtyDefault * (decimal)UnidadesEmbalaje;
                else
                    inventarioSesionDetalle.Cantidad += qtyDefault;

                /// Guardamos el Detalle de Inventario y recargamos
                /// la entidad del InventarioSesion en el ViewModel
                await SaveInventarioDetalle(inventarioSesionDetalle);
                // Reloads the session from storage after saving, so the list and any counts
                // reflect the stored line.
                await ReloadEntity();

                /// Reiniciamos las variables para no contaminar próximas lecturas
                producto2N = null;
                inventarioSesionDetalle = null;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "GrabarDetalleInvetarioDesdeCodigoBarras", ex);
            }
            finally
            {
                FinishOcupado();
            }
        }
    }
}
