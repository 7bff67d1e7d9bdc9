/*
 * Starts the Xamarin.Forms app and runs an hourly background synchronization. OnStart configures
 * the service locator first, because every later step resolves its services from it. It then sets
 * up logging, database creation, dialog texts and navigation, starts the sync timer, stores device
 * info and deletes old log rows. The static stopwatch holds the time since the last sync or
 * resume, and OnSleep, OnResume and the timer all share it.
 */
using System;
using System.Threading.Tasks;
using Rendara.XamarinViewModelsBase;
using Almacen.Models;
using Almacen.Services.Locator;
using Almacen.Services.Navigator;
using Almacen.ViewModels;
using Xamarin.Forms;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinDialogService;
using Almacen.Resources;
using Rendara.Utils.ExceptionHandling;
using Rendara.XamarinDialogServiceBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinLogBase;
using Plugin.DeviceInfo;

namespace Almacen
{
    public partial class App : Application
    {
        private static readonly System.Diagnostics.Stopwatch StopWatch = new System.Diagnostics.Stopwatch();
        public App()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If resolving fails, the error is written through whatever GlobalValues.LOG already
        /// holds, and any error from that attempt is discarded.
        /// </summary>
        private void InicializarLog()
        {
            try
            {
                GlobalValues.LOG = Locator.Instance.Resolve<ILogManager>();
            }
            catch (Exception ex)
            {
                try
                {
                    GlobalValues.LOG.WriteLogErr(typeof(App).ToString(), "App", ex);
                }
                catch (Exception)
                {
                }
            }
        }

        #region Life Cycle
        protected override void OnStart()
        {
            base.OnStart();

            ConfigLocator();
            InicializarLog();

            CreateDataBase();
            ConfigDialogService();

            ConfigNavigationService();
            InitNavigation();
            // Reset stops and zeroes the stopwatch, and InitSynchronizer starts it again, so the
            // first sync can run no sooner than 60 minutes after startup.
            StopWatch.Reset();

            InitSynchronizer();
            LoadInfoDevice();
            LimpiarLog();
        }

        private async Task LimpiarLog()
        {
            try
            {
                // Keeps 30 whole days of log rows. For example, run on 31 May, the limit is
                // midnight of 1 May, and rows dated earlier are deleted. Any error is ignored.
                DateTime limit = DateTime.Now.Date.Subtract(TimeSpan.FromDays(30));
                await Locator.Instance.Resolve<ISqliteService>()
                    .DeleteItemsAsync<Log>(x => x.Date < limit);
            }
            catch
            { }
        }

        private void ConfigLocator()
        {
            LocatorManager locatorManager = new LocatorManager();
            locatorManager.ConfigLocator();
        }

        private Task CreateDataBase()
        {
            return Locator.Instance.Resolve<ISqliteDatabaseCreatorService>().CreateDatabaseAsync();
        }

        private void ConfigDialogService()
        {
            ConfigValues.LoadingDefaultMessage = AppResource.Cargando;
            ConfigValues.OkText = AppResource.Aceptar;
            ConfigValues.CancelText = AppResource.CancelLabel;
        }

        private void ConfigNavigationService()
        {
            NavigatorManager navigationManager = new NavigatorManager();
            navigationManager.ConfigNavigator();
        }

        private void InitNavigation()
        {
            Locator.Instance.Resolve<INavigationService>().NavigateToStart();
        }

        /// <summary>
        /// Inicializa el sincronizador
        /// </summary>
        private void InitSynchronizer()
        {
            OpcionesUsuario _opcionesUsuario;

            ISqliteService _sqliteService = Locator.Instance.Resolve<ISqliteService>();

            if (!StopWatch.IsRunning)
            {
                StopWatch.Start();
            }

            // Fires every minute, and returning true keeps the timer repeating. The sync work runs
            // in a thread-pool task so the callback returns immediately.
            Device.StartTimer(new TimeSpan(0, 1, 0), () =>
            {
                Task.Run(async () =>
                {
                    // While the app sleeps the stopwatch is stopped, so ticks in that time do
                    // nothing.
                    if (StopWatch.IsRunning)
                    {
                        // SINCRONIZANDO stops a new run from starting while a sync that outlasts
                        // one tick is still going.
                        if (StopWatch.Elapsed.TotalMinutes >= 60 && !GlobalValues.SINCRONIZANDO)
                        {
                            GlobalValues.SINCRONIZANDO = true;
                            try
                            {
                                SincronizadorManager manager = new SincronizadorManager();
                                var opcionesUsuario = await _sqliteService.GetItemsAsync<OpcionesUsuario>();
                                // Uses the first stored options row, or a new one when none
                                // exists. If it holds no last-sync date, the current time is
                                // passed instead.
                                _opcionesUsuario = opcionesUsuario == null || opcionesUsuario.Count == 0 ? new OpcionesUsuario() : opcionesUsuario[0];
                                await manager.DoSincronizacion(_opcionesUsuario?.FechaUltimaSincronizacion ?? DateTime.Now, false);
                                // This date is saved only after a successful sync. After a
                                // failure, finally still restarts the stopwatch, so the next
                                // attempt waits another 60 minutes.
                                _opcionesUsuario.FechaUltimaSincronizacion = DateTime.Now;
                                await _sqliteService.SaveItemAsync(_opcionesUsuario);
                            }
                            catch (Exception)
                            {
                            }
                            finally
                            {
                                StopWatch.Restart();
                                GlobalValues.SINCRONIZANDO = false;
                            }

                        }
                    }
                });
                return true;
            });

        }

        private void LoadInfoDevice()
        {
            GlobalValues.DEVICE_INFO = CrossDeviceInfo.Current;
        }
        protected override void OnSleep()
        {
            // Stopping and zeroing here makes the hour count again from zero after the app
            // resumes.
            StopWatch.Reset();
        }

        protected override void OnResume()
        {
            StopWatch.Start();
        }
        #endregion
    }
}
