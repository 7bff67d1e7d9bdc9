/*
 * Runs the login screen. On init it puts the first stored Credenciales row into the form, and
 * clears the password unless RecordarPassword is set. The Entrar command checks the three fields
 * and then the connection. When online, it looks up the subscription's environment, validates the
 * credentials, offers to wipe local tables if the subscription changed, fills the static
 * GlobalValues, fetches permissions and a device number, saves the credentials, syncs master data
 * if it is missing and navigates to MainViewModel. When offline and the user accepts, it logs in
 * from a stored row that matches and has a token, provided almacenes, series and document states
 * exist locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Almacen.Models;
using Almacen.Models.Enumerados;
using Almacen.Resources;
using Almacen.Services.WebService;
using Almacen.ViewModels.Main;
using Rendara.StandardEntitiesBase.Vista;
using Rendara.XamarinEncrypting;
using Rendara.XamarinLogBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModels;
using Xamarin.Forms;

namespace Almacen.ViewModels.Login
{
    public class LoginViewModel : ViewModelBase
    {
        private Credenciales _credenciales;
        public Credenciales Credenciales
        {
            get => _credenciales;
            set
            {
                _credenciales = value;
                OnPropertyChanged(nameof(Credenciales));
            }
        }

        /// <summary>
        /// Rows read from the Credenciales table. Both LoadCredenciales and ModoSinConexion refill
        /// it; only the first element is ever shown in the form.
        /// </summary>
        private List<Credenciales> _sqlCredenciales;
       

        /// <summary>
        /// Hashes the password in GetPermisos before it is passed to the web service. Validation
        /// and offline matching use the plain Credenciales values instead.
        /// </summary>
        private MD5Encrypting _md5;
        public MD5Encrypting Md5
        {
            get => _md5;
            set
            {
                _md5 = value;
                OnPropertyChanged(nameof(Md5));
            }
        }

        public ICommand Entrar { get; set; }

        private readonly ISqliteService _sqliteService;
        private readonly IWebService _webService;

        /// <summary>
        /// Bound to Entrar as an async void handler. The busy indicator is cleared in finally even
        /// when a step throws, and any exception is swallowed here. The steps run in a fixed order:
        /// log, field checks, connectivity, remote validation, optional wipe, then save and
        /// navigation.
        /// </summary>
        private async void EntrarExecute()
        {
            try
            {
                InitOcupado(AppResource.Validando);

                await SalvarVersionEnLog();

                if (ValidacionesLogin())
                {
                    // The connectivity result is kept in its own variable. This lets the offline
                    // prompt tell "no connection" apart from "credentials rejected while online".
                    bool conexion = await _webService.ComprobarConexion();
                    bool response = conexion;

                    if (response)
                    {
                        response = await ConexionLogin();
                    }
                    if (response)
                    {
                        // DeleteDataBase returns false when the user cancels the
                        // subscription-change prompt or a deletion fails. In that case nothing is
                        // saved and the page stays on login.
                        if (await DeleteDataBase())
                        {
                            await SaveCredencialesAsync();
                        }
                    }
                    else if (!conexion && await _dialogService.ShowConfirmAsync(AppResource.OfflineLoginMsg, AppResource.OfflineLoginTitle, AppResource.Acceder, AppResource.CancelLabel))
                    {
                        // Reached only when the connectivity check failed and the user accepted
                        // the offline prompt. A login rejected by the server while online never
                        // falls back to offline mode.
                        await ModoSinConexion();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Calls base.CreateCommands first, then binds Entrar to EntrarExecute.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();
            Entrar = new Command(EntrarExecute);
        }

        /// <summary>
        /// Credenciales starts as an empty object so bindings and ValidacionesLogin have a non-null
        /// target before LoadCredenciales replaces it.
        /// </summary>
        public LoginViewModel(ISqliteService sqliteService, IWebService webService)
        {
            Credenciales = new Credenciales();
            _md5 = new MD5Encrypting();
            _sqliteService = sqliteService;
            _webService = webService;
        }

        public override async Task InitAsync(object navigationData)
        {
            await base.InitAsync(navigationData);

            // Runs after base initialization so the form shows stored credentials as soon as the
            // page opens.
            await LoadData();
        }

        /// <summary>
        /// Has no catch, so a failure reading SQLite propagates to InitAsync; finally only clears
        /// the busy indicator.
        /// </summary>
        private async Task LoadData()
        {
            try
            {
                InitOcupado(AppResource.Iniciando);
                await LoadCredenciales();
            }
            finally
            {
                FinishOcupado();
            }
        }

        private async Task LoadCredenciales()
        {
            // A null or empty result leaves a blank form. Otherwise the form is bound to the first
            // row itself, so later edits change that same object in the list.
            _sqlCredenciales = await _sqliteService.GetItemsAsync<Credenciales>();
            if (_sqlCredenciales == null || _sqlCredenciales.Count == 0)
            {
                Credenciales = new Credenciales();
            }
            else
            {
                Credenciales = _sqlCredenciales[0];
                // The password is cleared on the bound object, which is also _sqlCredenciales[0].
                // The notification is raised again because the setter already fired before
                // Password changed, and editing a property of the same object does not notify by
                // itself.
                if (!Credenciales.RecordarPassword)
                {
                    Credenciales.Password = string.Empty;
                    OnPropertyChanged(nameof(Credenciales));
                }
            }
        }

        private async Task ModoSinConexion()
        {
            try
            {
                // Read again: the first row loaded is the one on the page, with what was typed in it.
                _sqlCredenciales = await _sqliteService.GetItemsAsync<Credenciales>();
                if (_sqlCredenciales.Count == 0)
                {
                    _dialogService.ShowError(AppResource.OfflineNoCredenciales);
                    return;
                }
                // Matches subscription, user and password exactly as typed, comparing the plain
                // stored password. A row only has a Token if an earlier online login saved it
                // through SaveCredencialesAsync and GetNumeroDispositivo. For example, a row
                // matching all three fields but with a blank token is rejected.
                Credenciales credOffline = _sqlCredenciales.Find(c => c.Suscripcion == Credenciales.Suscripcion
                                                                        && c.Usuario == Credenciales.Usuario
                                                                        && c.Password == Credenciales.Password
                                                                        && !string.IsNullOrWhiteSpace(c.Token));
                if (credOffline == null)
                {
                    _dialogService.ShowError(AppResource.OfflineCredencialesERR);
                    return;
                }

                // Same three tables that EstanSincronizadosMaestrosAsync checks. If any of them is
                // empty, offline access is refused, because there is no master data to work with.
                int numAlmacenes = await _sqliteService.CountAllAsync<Models.Almacen>();
                int numSeries = await _sqliteService.CountAllAsync<Models.Serie>();
                int numEstados = await _sqliteService.CountAllAsync<EstadoDocumento>();

                if (numAlmacenes == 0 || numSeries == 0 || numEstados == 0)
                {
                    _dialogService.ShowError(AppResource.OfflineNoData);
                    return;
                }

                // Restores the session from the stored row instead of from the server. A null
                // device number becomes 0.
                GlobalValues.Token = credOffline.Token;
                GlobalValues.Suscripcion = credOffline.Suscripcion;
                GlobalValues.Usuario = credOffline.Usuario;
                GlobalValues.EsAdministrador = credOffline.EsAdministrador;
                GlobalValues.NUMERODISPOSITIVOFRONTAL = credOffline.NumeroDispositivoFrontal ?? default(int);
                GlobalValues.NUMERODISPOSITIVOLOCAL= credOffline.NumeroDispositivoLocal ?? default(int);
                GlobalValues.IdGrupoPermisos = credOffline.IdGrupoPermisos;
                await _navigationService.NavigateToAsync<MainViewModel>();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Checks run in order and stop at the first gap, so only one error is shown. A value made
        /// only of whitespace counts as missing.
        /// </summary>
        private bool ValidacionesLogin()
        {
            if (string.IsNullOrWhiteSpace(Credenciales.Suscripcion))
            {
                _dialogService.ShowError(AppResource.IndiqueSuscripcion);
                return false;
            }

            if (string.IsNullOrWhiteSpace(Credenciales.Usuario))
            {
                _dialogService.ShowError(AppResource.IndiqueUsuario);
                return false;
            }

            if (string.IsNullOrWhiteSpace(Credenciales.Password))
            {
                _dialogService.ShowError(AppResource.IndiquePassword);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wipes local data only when a stored row exists, its subscription is not blank, and it
        /// differs from the typed one. For example, stored "A" and typed "B" brings up the prompt,
        /// and cancel returns false. An empty table or the same subscription returns true with no
        /// deletion. The Credenciales table is not among the tables cleared.
        /// </summary>
        private async Task<bool> DeleteDataBase()
        {
            bool response = true;
            try
            {
                List<Credenciales> sqlCredenciales = await _sqliteService.GetItemsAsync<Credenciales>();
                if (sqlCredenciales?.Count > 0 && sqlCredenciales[0].Suscripcion != Credenciales.Suscripcion
                    && !string.IsNullOrWhiteSpace(sqlCredenciales[0].Suscripcion))
                {
                    response = await _dialogService.ShowConfirmAsync(AppResource.CambioSuscripcion, AppResource.Aviso
                                                                        , AppResource.OkLabel, AppResource.CancelLabel);
                    if (response)
                    {
                        await _sqliteService.DeleteAllAsync<Persona>(false);
                        await _sqliteService.DeleteAllAsync<Models.Almacen>(false);
                        await _sqliteService.DeleteAllAsync<Models.Serie>(false);
                        await _sqliteService.DeleteAllAsync<OpcionesUsuario>(false);
                        await _sqliteService.DeleteAllAsync<FamiliaProducto>(false);
                        await _sqliteService.DeleteAllAsync<GrupoProducto>(false);
                        await _sqliteService.DeleteAllAsync<UnidadesMedida>(false);
                        await _sqliteService.DeleteAllAsync<Articulo>(false);
                        await _sqliteService.DeleteAllAsync<ProductoServicio2N>(false);
                        await _sqliteService.DeleteAllAsync<CodigoBarras>(false);
                        await _sqliteService.DeleteAllAsync<Models.Proveedor>(false);
                        await _sqliteService.DeleteAllAsync<EntradaMaestro>(false);
                        await _sqliteService.DeleteAllAsync<EntradaDetalle>(false);
                        await _sqliteService.DeleteAllAsync<EstadoDocumento>(false);
                        await _sqliteService.DeleteAllAsync<TipoImpuesto>(false);
                        await _sqliteService.DeleteAllAsync<CompraMaestro>(false);
                        await _sqliteService.DeleteAllAsync<CompraDetalle>(false);
                        await _sqliteService.DeleteAllAsync<InventarioSesion>(false);
                        await _sqliteService.DeleteAllAsync<InventarioSesionDetalle>(false);
                        await _sqliteService.DeleteAllAsync<Log>(false);
                        await _sqliteService.DeleteAllAsync<PedidoCompra>(false);
                        await _sqliteService.DeleteAllAsync<PedidoCompraDetalle>(false);
                        await _sqliteService.DeleteAllAsync<AlmacenProducto>(false);
                        await _sqliteService.DeleteAllAsync<AlmacenProductoServicio2N>(false);
                        await _sqliteService.DeleteAllAsync<UnidadMedidaConversion>(false);
                        await _sqliteService.DeleteAllAsync<PedidoCompraDetalleVariableValorConversion>(false);
                        await _sqliteService.DeleteAllAsync<CompraDetalleVariableValorConversion>(false);
                        await _sqliteService.DeleteAllAsync<VariableValorConversion>(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // If a deletion throws partway through, the tables already cleared stay empty. The
                // error is logged and shown, and false stops the login.
                GlobalValues.LOG.WriteLogErr(typeof(LoginViewModel).ToString(), "DeleteDataBase", ex);
                _dialogService.ShowError(AppResource.ErrorDeleteBBDD);
                response = false;
            }

            return response;
        }

        private async Task<bool> ConexionLogin()
        {
            bool credencialesValidos = false;

            // Runs before validation so Credenciales.IdEntorno is set when Credenciales is passed
            // to ValidateCredenciales.
            await LoadEntorno();

            try
            {
                // An exception here is logged and treated like rejected credentials: the same
                // alert is shown and false is returned.
                credencialesValidos = await _webService.ValidateCredenciales(Credenciales);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(LoginViewModel).ToString(), "ConexionLogin", ex);
            }

            if (!credencialesValidos)
            {
                await _dialogService.ShowAlertAsync(AppResource.CredencialesIncorrectas, AppResource.Aviso, AppResource.OkLabel);
            }

            return credencialesValidos;
        }

        /// <summary>
        /// Copies the typed subscription and user into GlobalValues. It also copies Token and
        /// IdGrupoPermisos from GlobalValues into Credenciales so they are stored with the row.
        /// Nothing in this method sets those two global values.
        /// </summary>
        private async Task SaveCredencialesAsync()
        {
            try
            {
                GlobalValues.Suscripcion = Credenciales.Suscripcion;
                GlobalValues.Usuario = Credenciales.Usuario;
                Credenciales.Token = GlobalValues.Token;
                Credenciales.IdGrupoPermisos = GlobalValues.IdGrupoPermisos;
                // A false result only shows an error and skips the permission fetch. Device
                // registration, sync and navigation still run.
                if (CheckPersona())
                {
                    await GetPermisos();
                    Credenciales.EsAdministrador = GlobalValues.EsAdministrador;
                }
                // Navigation happens only when a device number was obtained. The sync result does
                // not block navigation.
                if (await GetNumeroDispositivo())
                {
                    // Carga Datossincronizados
                    await ValidateDatosSincronizados();
                    await _navigationService.NavigateToAsync<MainViewModel>();
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(LoginViewModel).ToString(), "SaveCredencialesAsync", ex);
            }
        }
        /// <summary>
        /// Returns true only when all three tables have at least one row. An error counts as not
        /// synchronized, which triggers a full sync.
        /// </summary>
        private async Task<bool> EstanSincronizadosMaestrosAsync()
        {
            bool sincronizado = false;
            try
            {
                int numAlmacenes = await _sqliteService.CountAllAsync<Models.Almacen>();
                int numSeries = await _sqliteService.CountAllAsync<Models.Serie>();
                int numEstados = await _sqliteService.CountAllAsync<EstadoDocumento>();
                sincronizado = (numAlmacenes > 0 && numSeries > 0 && numEstados > 0);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(LoginViewModel).ToString(), "EstanSincronizadosMaestrosAsync", ex);
            }

            return sincronizado;
        }
        /// <summary>
        /// Only runs a sync when master data is missing. On success it stamps the current time on
        /// the first OpcionesUsuario row, creating one if the table is empty. On failure it shows
        /// an error and leaves the date untouched.
        /// </summary>
        private async Task ValidateDatosSincronizados()
        {
            try
            {
                // Forzamos sincronizacion la primera vez
                if (!await EstanSincronizadosMaestrosAsync())
                {
                    // Switches the busy message to the sync text. The inner finally clears it
                    // before control returns to SaveCredencialesAsync.
                    InitOcupado(AppResource.Sincronizando);
                    try
                    {
                        SincronizadorManager sincroAll = new SincronizadorManager();
                        bool resp = await sincroAll.DoSincronizacion(null, true);
                        if (resp)
                        {
                            List<OpcionesUsuario> ops = await _sqliteService.GetItemsAsync<OpcionesUsuario>();
                            OpcionesUsuario op = (ops)?.FirstOrDefault();
                            if (op == null)
                            {
                                op = new OpcionesUsuario();
                            }
                            op.FechaUltimaSincronizacion = DateTime.Now;
                            await _sqliteService.SaveItemAsync(op);
                        }
                        else
                        {
                            _dialogService.ShowError(AppResource.SincroElementosError, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        GlobalValues.LOG.WriteLogErr(typeof(LoginViewModel).ToString(), "ValidateDatosSincronizados", ex);
                    }
                    finally
                    {
                        FinishOcupado();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InitialViewModel).ToString(), "ValidateDatosSincronizados", ex);
            }
        }

        private async Task GetPermisos()
        {
            try
            {
                // Sends the MD5 hash of the typed password together with the token obtained at
                // validation.
                PermisosUsuario response = await _webService.GetPermisos(GlobalValues.Suscripcion, GlobalValues.Usuario, Md5.Encrypt(Credenciales.Password), GlobalValues.Token);
                if (response != null)
                {
                    GlobalValues.EsAdministrador = response.EsAdministrador;
                    if (response.EsAdministrador)
                    {
                        GlobalValues.LOG.WriteLog(LevelLog.TRACE, "Es administrador ");
                    }
                    else
                    {
                        GlobalValues.LOG.WriteLog(LevelLog.TRACE, "No es administrador ");
                    }
                }
                else
                {
                    // A null response counts as not administrator.
                    GlobalValues.LOG.WriteLog(LevelLog.TRACE, "No es administrador");
                    GlobalValues.EsAdministrador = false;
                }
            }
            catch (Exception)
            {
                // On an exception, EsAdministrador keeps its previous value, and
                // SaveCredencialesAsync then copies that value into Credenciales.
                _dialogService.ShowError(AppResource.ErrorPermisos);
            }
        }

        /// <summary>
        /// Registers this device with the web service. On success it stores the returned local id
        /// and front-end number in GlobalValues and in Credenciales. Credenciales is written to
        /// SQLite only in that branch.
        /// </summary>
        private async Task<bool> GetNumeroDispositivo()
        {
            DispositivoLocal dispositivoLocal = new DispositivoLocal()
            {
                FechaUltimoAcceso = DateTime.Now,
                Identificador = GlobalValues.DEVICE_ID,
                Nombre = GlobalValues.DEVICE_NAME
            };
            try
            {
                DispositivoLocal dispLocal = await _webService.SaveDispositivoLocal(dispositivoLocal);

                if (dispLocal != null)
                {
                    GlobalValues.NUMERODISPOSITIVOLOCAL = ((Rendara.XamarinSqliteBase.Model.SqliteBaseItem)dispLocal).Id;
                    GlobalValues.NUMERODISPOSITIVOFRONTAL = (int)dispLocal.NumeroDispositivoFrontal;
                    GlobalValues.NOMBREDISPOSITIVO = dispLocal.Nombre;

                    Credenciales.NumeroDispositivoFrontal = GlobalValues.NUMERODISPOSITIVOFRONTAL;
                    Credenciales.NumeroDispositivoLocal = GlobalValues.NUMERODISPOSITIVOLOCAL;
                    await _sqliteService.SaveItemAsync(Credenciales);
                    return true;
                }
                else
                {
                    // When the service returns null, it falls back to the numbers on the current
                    // Credenciales, which come from the stored row when one was loaded. For
                    // example, local 5 and frontal 0 shows the device error and returns false,
                    // while both non-zero returns true without saving.
                    GlobalValues.NUMERODISPOSITIVOLOCAL = Credenciales.NumeroDispositivoLocal ?? default(int);
                    GlobalValues.NUMERODISPOSITIVOFRONTAL = Credenciales.NumeroDispositivoFrontal ?? default(int);
                    if (GlobalValues.NUMERODISPOSITIVOFRONTAL == 0 || GlobalValues.NUMERODISPOSITIVOLOCAL == 0)
                    {
                        _dialogService.ShowError(AppResource.ErrorNDispositivo);
                        OnPropertyChanged(nameof(Credenciales));
                        GlobalValues.LOG.WriteLog(typeof(LoginViewModel).ToString(), "GetNumeroDispositivo", "Se ha producido un error al intentar obtener el número de dispositovo del terminal "
                             + GlobalValues.DEVICE_ID + " " + GlobalValues.DEVICE_NAME);
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                _dialogService.ShowError(AppResource.ErrorNDispositivo);
                GlobalValues.LOG.WriteLogErr(typeof(LoginViewModel).ToString(), "GetNumeroDispositivo", ex);
                return false;
            }
        }

        /// <summary>
        /// Writes a trace line with the app version on every login attempt. It has no awaits, so it
        /// runs synchronously.
        /// </summary>
        private async Task SalvarVersionEnLog()
        {
            try
            {
                //En el log esta la version de la app
                GlobalValues.LOG.WriteLog(LevelLog.TRACE, typeof(LoginViewModel).ToString(), "SalvarVersionEnLog", "Version: 4.4.9");
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(LoginViewModel).ToString(),"SalvarVersionEnLog",ex);
            }
        }

        private async Task LoadEntorno()
        {
            try
            {
                // The service returns a numeric value that is cast to EntornosEnum for
                // GlobalValues and back to int for Credenciales. If the call fails, both keep
                // their previous values.
                GlobalValues.EntornoSuscripcion = (EntornosEnum)await _webService.GetEntornoSuscripcion(Credenciales.Suscripcion);
                Credenciales.IdEntorno = (int)GlobalValues.EntornoSuscripcion;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(LoginViewModel).ToString(), "LoadEntorno", ex);
            }
        }

        private bool CheckPersona()
        {
            bool response = true;
            // Zero means the ERP user in the token has no associated person. Tokenusuario is read
            // from GlobalValues; nothing in this class sets it.
            if (GlobalValues.Tokenusuario.Erp.PersonaAsociada == 0)
            {
                _dialogService.ShowError(AppResource.UsuarioSinPersona);
                response = false;
            }
            return response;
        }
    }
}
