/*
 * View model for an options screen. It loads the stored OpcionesUsuario records, warehouses,
 * series and document states from SQLite, then copies the first options record into bindable
 * selections and flags. It saves that record back when the page disappears. Every selection and
 * flag setter writes straight into Entity, so Entity is the state shared by loading, editing,
 * syncing and saving. ProcessData must fill all four collections before PostLoadEntity runs,
 * because PostLoadEntity finds the selected items by id inside them. The commands start a server
 * sync guarded by a global flag, show an informational dialog, or send a diagnostic that includes
 * the local database path.
 */
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Rendara.AzureStorage;
using Rendara.XamarinSqliteBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Almacen.ViewModels.Opciones
{
    public class OpcionesViewModel : ViewModelWebServiceBase<OpcionesUsuario>
    {
        #region Atributos
        OpcionesUsuario _opcionesUsuario;

        ObservableCollection<OpcionesUsuario> _opcionesUsuarioList;

        ObservableCollection<Models.Almacen> _almacenes;

        Models.Almacen _almacenSeleccionado;

        ObservableCollection<Models.Serie> _series;

        Models.Serie _serieSeleccionada;

        ObservableCollection <EstadoDocumento> _estadosDocumento;

        EstadoDocumento _estadoDocumentoSeleccionado;

        DateTime? _fechaUltimaSincronizacion;

        bool _usarLector;

        bool _solicitarUnidades;

        bool _crearAlbaranSobrePedido;

        bool _consultarStock;

        bool _esAdministrador;
        #endregion

        #region Propiedades
        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoQuatera => GlobalValues.IdGrupoPermisos;

        public OpcionesUsuario OpcionesUsuario
        {
            get
            {
                return _opcionesUsuario;
            }
            set
            {
                _opcionesUsuario = value;
                OnPropertyChanged(nameof(OpcionesUsuario));
                // Para refrescar la fecha de última sincronización una vez hecha la sincro
                OnPropertyChanged(nameof(FechaUltimaSincronizacion));
            }
        }

        public ObservableCollection<OpcionesUsuario> OpcionesUsuarioList
        {
            get
            {
                return _opcionesUsuarioList;
            }
            set
            {
                _opcionesUsuarioList = value;
                OnPropertyChanged(nameof(OpcionesUsuarioList));
            }
        }

        public Models.Almacen AlmacenSeleccionado
        {
            get
            {
                return _almacenSeleccionado;
            }
            set
            {
                // The setter writes both the object and its id into Entity, so selecting null also
                // clears IdAlmacen. Entity must already be assigned, or the setter throws.
                _almacenSeleccionado = value;
                Entity.Almacen = value;
                Entity.IdAlmacen = value?.Id;
                OnPropertyChanged(nameof(AlmacenSeleccionado));
            }
        }

        public Models.Serie SerieSeleccionada
        {
            get
            {
                return _serieSeleccionada;
            }
            set
            {
                // The series is mirrored into Entity the same way as the warehouse: both the
                // object and the id are written, and null clears both.
                _serieSeleccionada = value;
                Entity.Serie = value;
                Entity.IdSerie = value?.Id;
                OnPropertyChanged(nameof(SerieSeleccionada));
            }
        }

        public EstadoDocumento EstadoDocumentoSeleccionado
        {
            get
            {
                return _estadoDocumentoSeleccionado;
            }
            set
            {
                // Unlike the warehouse and series setters, this one stores only the id in Entity,
                // not the EstadoDocumento object.
                _estadoDocumentoSeleccionado = value;
                Entity.IdEstadoDocumento = value?.Id;
                OnPropertyChanged(nameof(EstadoDocumentoSeleccionado));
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
                // Entity keeps this flag as a nullable value that is read back with
                // GetValueOrDefault. Once it is set here, the saved record holds an explicit true
                // or false.
                _usarLector = value;
                Entity.UsarLector = value;
                OnPropertyChanged(nameof(UsarLector));
            }
        }

        public bool SolicitarUnidades
        {
            get
            {
                return _solicitarUnidades;
            }
            set
            {
                // This setter mirrors into Entity the same way as UsarLector. LoadOpcionesCamara
                // sets both flags together from the stored record.
                _solicitarUnidades = value;
                Entity.SolicitarUnidades = value;
                OnPropertyChanged(nameof(SolicitarUnidades));
            }
        }

        public ObservableCollection<Models.Almacen> Almacenes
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

        public ObservableCollection<EstadoDocumento> EstadosDocumento
        {
            get
            {
                return _estadosDocumento;
            }
            set
            {
                _estadosDocumento = value;
                OnPropertyChanged(nameof(EstadosDocumento));
            }
        }

        public DateTime? FechaUltimaSincronizacion
        {
            get
            {
                return _fechaUltimaSincronizacion;
            }
            set
            {
                // The comparison uses GetValueOrDefault, so null and DateTime.MinValue count as
                // equal. For example, changing from null to default(DateTime) leaves the field
                // null and raises no notification.
                if (_fechaUltimaSincronizacion.GetValueOrDefault() != value.GetValueOrDefault())
                {
                    _fechaUltimaSincronizacion = value;
                    OnPropertyChanged(nameof(FechaUltimaSincronizacion));
                }
            }
        }

        public string Titulo
        {
            get
            {
                // The title is built from the localized version label, a fixed version text and
                // the global device number, and it is recomputed on every read.
                return AppResource.Version + ": 4.4.9 - Disp. "
                                            + GlobalValues.NUMERODISPOSITIVOFRONTAL.ToString();
            }
        }

        public bool CrearAlbaranSobrePedido
        {
            get
            {
                return _crearAlbaranSobrePedido;
            }
            set
            {
                // This flag is mirrored into Entity like the others. PostLoadEntity reads it from
                // a nullable value that defaults to false.
                _crearAlbaranSobrePedido = value;
                Entity.CrearAlbaranSobrePedido = value;
                OnPropertyChanged(nameof(CrearAlbaranSobrePedido));
            }
        }

        public bool ConsultarStock
        {
            get
            {
                return _consultarStock;
            }
            set
            {
                _consultarStock = value;
                Entity.ConsultarStock = value;
                OnPropertyChanged(nameof(ConsultarStock));
            }
        }

        public bool EsAdministrador
        {
            get
            {
                return _esAdministrador;
            }
            set
            {
                // This value is filled from GlobalValues in PostLoadEntity and is never written to
                // Entity, so it is not part of the saved options.
                _esAdministrador = value;
                OnPropertyChanged(nameof(EsAdministrador));
            }
        }
        #endregion

        #region Comandos
        protected override void CreateCommands()
        {
            // Sincronizar and MostrarInformacion wrap async void handlers, so those handlers must
            // catch their own exceptions. Diagnosticar wraps a Task-returning method through
            // AsyncCommand.
            Sincronizar = new Command(SincronizarExecute);
            MostrarInformacion = new Command(MostrarInformacionExecute);
            Diagnosticar = new AsyncCommand(SendDiagnostico);
        }

        public System.Windows.Input.ICommand Sincronizar { get; set; }
        public System.Windows.Input.ICommand MostrarInformacion { get; set; }
        public IAsyncCommand Diagnosticar { get; set; }
        #endregion

        #region Métodos Anulados

        public override async Task ProcessData()
        {
            // The base work runs first. The four loads then run one after another, and each one
            // logs and swallows its own error. A failed load leaves its collection as it was,
            // which is null on the first visit, so the later lookups in PostLoadEntity would throw
            // and be logged there.
            await base.ProcessData();

            await LoadOpcionesUsuario();
            await LoadAlmacenesAsync();
            await LoadSeriesAsync();
            await LoadEstadosDocumentoAsync();
        }

        /// <summary>
        /// Carga una entity al llamar al método Loaded.
        /// </summary>
        /// <param name="id">Identificador de la entity facilitado en la url de la entrada a la página.</param>
        /// <returns>Tarea de carga los datos de la entity</returns>
        public override async Task LoadEntity(int id)
        {
            // After the base load, Entity change is raised explicitly so that bindings reading
            // through Entity refresh.
            await base.LoadEntity(id);
            OnPropertyChanged(nameof(Entity));
        }

        public override async Task PostLoadEntity()
        {
            // When no options record is stored, nothing is copied and Entity keeps whatever the
            // base assigned.
            if (OpcionesUsuarioList != null && OpcionesUsuarioList.Count > 0)
            {
                // Any failure is logged, and the remaining steps are skipped. A missing collection
                // is one such failure, because FirstOrDefault on null throws. Steps skipped this
                // way include the reload and the administrator flag.
                try
                {
                    // Actualizamos las opciones con los datos seleccionados
                    Entity = OpcionesUsuarioList.FirstOrDefault();

                    // Almacen
                    AlmacenSeleccionado = Almacenes.FirstOrDefault(a => a.Id == Entity.IdAlmacen);

                    // Serie
                    SerieSeleccionada = Series.FirstOrDefault(s => s.Id == Entity.IdSerie);

                    // Estado Documento
                    EstadoDocumentoSeleccionado = EstadosDocumento.FirstOrDefault(e => e.Id == Entity.IdEstadoDocumento);

                    // Última sincronización
                    FechaUltimaSincronizacion = Entity.FechaUltimaSincronizacion;

                    // Crear albarán sobre pedido
                    CrearAlbaranSobrePedido = Entity.CrearAlbaranSobrePedido.GetValueOrDefault();

                    // Consultar stock
                    ConsultarStock = Entity.ConsultarStock.GetValueOrDefault();

                    // Opciones de la cámara 
                    LoadOpcionesCamara();

                    // The reload uses the id of the record chosen above and runs only after every
                    // selection and flag has been copied from it.
                    await LoadEntity(Entity.Id);

                    // Es administrador
                    EsAdministrador = GlobalValues.EsAdministrador;
                }
                catch (Exception ex)
                {
                    GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "PostLoadEntity", ex);
                }
            }
        }

        public override void OnDisappearing()
        {
            try
            {
                // SaveOpcionesUsuarioAsync is async void and is not awaited. The busy state ends
                // and the message is sent once the save has started, not after it completes.
                InitOcupado();
                SaveOpcionesUsuarioAsync();

                // Avisamos a otras ventanas del cambio en las opciones del lector
                MessagingCenter.Send(this, MessageNames.OPCIONES_LECTOR_CAMBIADAS);
                // Subscribers receive this view model as the sender, so they can read the updated
                // flags from it.
                base.OnDisappearing();
            }
            finally
            {
                FinishOcupado();
            }
        }

        private async void SincronizarExecute()
        {
            try
            {
                // No lanzarla si ya está en marcha.
                if (!GlobalValues.SINCRONIZANDO)
                {
                    try
                    {
                        InitOcupado(AppResource.Sincronizando);
                        // The global flag is set before the sync and reset in finally. A failed or
                        // throwing sync therefore never blocks later attempts.
                        GlobalValues.SINCRONIZANDO = true;
                        await DoSincronizacion();
                    }
                    catch (Exception ex)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "SincronizarExecute DoSincronizacion", ex);
                    }
                    finally
                    {
                        GlobalValues.SINCRONIZANDO = false;
                        FinishOcupado();
                    }
                }
                else
                {
                    // A second tap while a sync is running only shows an error alert and does not
                    // queue another sync.
                    await _dialogService.ShowAlertAsync(AppResource.ErrorSincronizacion, AppResource.Error, AppResource.Aceptar);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "SincronizarExecute", ex);
            }
        }

        private async void MostrarInformacionExecute()
        {
            // The dialog shows the barcode activation message with a single accept button.
            await _dialogService.ConfirmationAction(AppResource.ActivarCodBarrasMsg, AppResource.Aceptar);
        }

        private async Task SendDiagnostico()
        {
            // The response stays false when the device is offline or when anything throws. When
            // offline, the user sees the offline alert followed by the failure alert.
            bool response = false;
            try
            {
                InitOcupado(AppResource.Diagnosticando);
                if (await WebService.ComprobarConexion())
                {
                    DiagnosticoService diagnosticoService = new DiagnosticoService();
                    var path = DependencyService.Get<ISqliteClientService>().GetPath();
                    // The file name is the last segment after '/'. For example,
                    // "/data/files/db.sqlite" gives "db.sqlite", and a path with no slash is used
                    // whole.
                    var name = path.Split(Convert.ToChar("/")).Last();
                    // The call passes a fixed application identifier, the database file name and
                    // path, the subscription and the device number. Its boolean result decides
                    // which alert is shown.
                    response = await diagnosticoService.EnviarDatosDiagnostico("AppQuateraStock", name, path, GlobalValues.Suscripcion, GlobalValues.NUMERODISPOSITIVOFRONTAL);
                }
                else
                {
                    await _dialogService.ShowAlertAsync(AppResource.OfflineSyncMsg, AppResource.OfflineLoginTitle, AppResource.Aceptar);
                }

            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "SendDiagnostico", ex);
            }
            finally
            {
                FinishOcupado();
            }

            // The result alert is shown after FinishOcupado, so the busy indicator is gone before
            // the dialog appears.
            if (response)
            {
                await _dialogService.ShowAlertAsync(AppResource.DiagnosticoOK, AppResource.Informacion, AppResource.Aceptar);
            }
            else
            {
                await _dialogService.ShowAlertAsync(AppResource.DiagnosticoNoOk, AppResource.Error, AppResource.Aceptar);
            }
        }

        /// <summary>
        /// Carga las opciones del usuario para mostrarlas al abrir la ventana.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task LoadOpcionesUsuario()
        {
            try
            {
                var loadOpciones = await SqliteService
                                .GetItemsAsync<OpcionesUsuario>(null);

                // The query result replaces the collection with a new ObservableCollection.
                // Bindings therefore see a single OpcionesUsuarioList change, not per-item
                // notifications.
                OpcionesUsuarioList = new ObservableCollection<OpcionesUsuario>(loadOpciones);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "LoadOpcionesUsuario", ex);
            }
        }

        /// <summary>
        /// Carga todos los almacenes para mostrarlos al abrir la ventana.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task LoadAlmacenesAsync()
        {
            try
            {
                var loadAlmacenes = await SqliteService
                                .GetItemsAsync<Models.Almacen>(null);

                // The warehouse collection is replaced whole, so AlmacenSeleccionado must be
                // looked up again in the new instance. PostLoadEntity does that lookup.
                Almacenes = new ObservableCollection<Models.Almacen>(loadAlmacenes);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "LoadAlmacenesAsync", ex);
            }
        }

        /// <summary>
        /// Carga todas las series para mostrarlas al abrir la ventana.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task LoadSeriesAsync()
        {
            try
            {
                var loadSeries = await SqliteService
                                .GetItemsAsync<Models.Serie>(null);

                // The series collection is replaced whole, just like the warehouses.
                Series = new ObservableCollection<Models.Serie>(loadSeries);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "LoadSeriesAsync", ex);
            }
        }

        /// <summary>
        /// Carga todos los estados documento para mostrarlos al abrir la ventana.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task LoadEstadosDocumentoAsync()
        {
            try
            {
                var loadEstados = await SqliteService
                                .GetItemsAsync<EstadoDocumento>(null);

                // The document-state collection is replaced whole, just like the warehouses.
                EstadosDocumento = new ObservableCollection<EstadoDocumento>(loadEstados);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "LoadEstadosDocumentoAsync", ex);
            }
        }

        private void LoadOpcionesCamara()
        {
            try
            {
                // Unset nullable flags become false. Because the setters are used, the values are
                // also written back into Entity.
                UsarLector = Entity.UsarLector.GetValueOrDefault();
                SolicitarUnidades = Entity.SolicitarUnidades.GetValueOrDefault();
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "LoadOpcionesCamara", ex);
            }
        }

        /// <summary>
        /// Guarda un objeto de opciones del usuario.
        /// </summary>
        private async void SaveOpcionesUsuarioAsync()
        {
            try
            {
                // The saved Entity includes every selection and flag that the setters mirrored
                // into it, plus any sync date set by DoSincronizacion.
                await SqliteService.SaveItemAsync(Entity);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "SaveOpcionesUsuarioAsync", ex);
            }
        }

        /// <summary>
        /// Realiza el proceso de sincronización con el servidor.
        /// </summary>
        private async Task DoSincronizacion()
        {
            try
            {
                // The sync receives the stored last-sync date of the current options record. Its
                // boolean result decides whether the date advances.
                var resultadoSincronizacion = await new SincronizadorManager().DoSincronizacion(Entity.FechaUltimaSincronizacion, false);

                if (resultadoSincronizacion)
                {
                    // The local DateTime.Now is recorded only on success. It reaches storage only
                    // when OnDisappearing saves Entity.
                    FechaUltimaSincronizacion = DateTime.Now;
                    if (Entity != null)
                    {
                        Entity.FechaUltimaSincronizacion = FechaUltimaSincronizacion;
                    }
                }
                else
                {
                    await _dialogService.ShowAlertAsync(AppResource.SincroElementosError, AppResource.Error, AppResource.Aceptar);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(OpcionesViewModel).ToString(), "DoSincronizacion", ex);
                // An exception shows the same alert as a false result, so the user cannot tell the
                // two apart.
                await _dialogService.ShowAlertAsync(AppResource.SincroElementosError, AppResource.Error, AppResource.Aceptar);
            }
        }
        #endregion
    }
}
