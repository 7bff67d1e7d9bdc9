using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Almacen.Controls;
using Almacen.Droid;
using Almacen.Droid.Renderers;
using Almacen.ViewModels.Albaranes;
using Almacen.ViewModels.Login;
using Almacen.Views.Login;
using Android.App;
using Android.Media;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using SQLite;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// The app started as Android starts it: MainActivity through its life cycle, in a data
    /// folder of its own.
    /// </summary>
    public class InicioAndroidTests : IDisposable
    {
        private readonly string _home = Environment.GetEnvironmentVariable("HOME");
        private readonly string _config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _carpeta = Path.Combine(Path.GetTempPath(), $"m15_{Guid.NewGuid():N}");
        private string _archivos;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", _home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _config);
            DependencyService.Register<ISqliteClientService, PlataformaPrueba.ClienteSqlite>();
            SQLiteAsyncConnection.ResetPool();
            Directory.Delete(_carpeta, true);
        }

        /// <summary>MainActivity created, started and resumed; waits for the app's tables.</summary>
        private async Task<string> Iniciar()
        {
            _archivos = Android.App.Application.PrepararCarpetaDatos(_carpeta);
            var sistema = new Instrumentation();
            var actividad = new MainActivity();
            sistema.CallActivityOnCreate(actividad, null);
            sistema.CallActivityOnStart(actividad);
            sistema.CallActivityOnResume(actividad);

            var ruta = Path.Combine(_archivos, "AlmacenDatabase.db");
            var tablas = 0;
            for (var i = 0; i < 100 && tablas < 29; i++)
            {
                await Task.Delay(50);
                tablas = File.Exists(ruta) ? await new SQLiteAsyncConnection(ruta).ExecuteScalarAsync<int>("select count(*) from sqlite_master where type='table' and name<>'sqlite_sequence'") : 0;
            }
            Assert.Equal(29, tablas);
            return ruta;
        }

        [Fact]
        public async Task MainActivity_CreaLaBaseDeDatosYAbreElLogin()
        {
            var ruta = await Iniciar();

            // The platform services and the renderer MainActivity gives.
            Assert.Equal(ruta, DependencyService.Get<ISqliteClientService>().GetPath());
            Assert.Equal(typeof(ExtendedDatePickerRenderer), Registrar.Registered.GetHandlerType(typeof(ExtendedDatePicker)));

            var pagina = ((NavigationPage)Xamarin.Forms.Application.Current.MainPage).CurrentPage;
            Assert.IsType<LoginViewModel>(Assert.IsType<LoginView>(pagina).BindingContext);

            GlobalValues.LOG.WriteLog("InicioAndroidTests", "Iniciar", "arranque");
            var escritos = 0;
            for (var i = 0; i < 100 && escritos == 0; i++)
            {
                await Task.Delay(20);
                escritos = await new SQLiteAsyncConnection(ruta).ExecuteScalarAsync<int>("select count(*) from Log where Message like '%arranque%'");
            }
            Assert.Equal(1, escritos);
        }

        [Fact]
        public async Task AlbaranDetalle_UnCodigoSinArticuloSuenaElError()
        {
            await Iniciar();
            var albaran = Locator.Instance.Resolve<AlbaranDetalleViewModel>();
            albaran.AlmacenSelected = new Models.Almacen { Id = 1 };
            albaran.CodigoBarras = "8412345678905";
            var sonados = MediaPlayer.Reproducidos.Count;

            albaran.CompletadaLecturaCodigoBarras.Execute(null);

            for (var i = 0; i < 100 && MediaPlayer.Reproducidos.Count == sonados; i++)
            {
                await Task.Delay(20);
            }
            Assert.Equal(new[] { Resource.Raw.error }, MediaPlayer.Reproducidos.Skip(sonados));
        }
    }
}
