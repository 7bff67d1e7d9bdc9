using System.Linq;
using System.Threading.Tasks;
using Almacen.Controls;
using Almacen.Droid;
using Almacen.Droid.Renderers;
using Almacen.ViewModels.Albaranes;
using Almacen.ViewModels.Login;
using Almacen.Views.Login;
using Android.Media;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// The app started as Android starts it: MainActivity through its life cycle, in a data
    /// folder of its own.
    /// </summary>
    public class InicioAndroidTests : AppContraServidor
    {
        /// <summary>
        /// Each run works in a data folder of its own.
        /// </summary>
        public InicioAndroidTests() : base(DATOS) { }

        [Fact]
        public async Task MainActivity_CreaLaBaseDeDatosYAbreElLogin()
        {
            await IniciarApp();
            // sqlite_sequence is made by SQLite itself, not by the app. Adding a table to the app
            // changes the 29.
            await Esperar(() => Consulta<int>("select count(*) from sqlite_master where type='table' and name<>'sqlite_sequence'") == 29);

            // The platform services and the renderer MainActivity gives.
            Assert.Equal(_ruta, DependencyService.Get<ISqliteClientService>().GetPath());
            // MainActivity registers its own renderer for ExtendedDatePicker.
            Assert.Equal(typeof(ExtendedDatePickerRenderer), Registrar.Registered.GetHandlerType(typeof(ExtendedDatePicker)));

            var pagina = ((NavigationPage)Xamarin.Forms.Application.Current.MainPage).CurrentPage;
            Assert.IsType<LoginViewModel>(Assert.IsType<LoginView>(pagina).BindingContext);

            GlobalValues.LOG.WriteLog("InicioAndroidTests", "Iniciar", "arranque");
            // The log row is polled for, not read right after the write.
            await Esperar(() => Consulta<int>("select count(*) from Log where Message like '%arranque%'") == 1);
        }

        [Fact]
        public async Task AlbaranDetalle_UnCodigoSinArticuloSuenaElError()
        {
            await IniciarApp();
            var albaran = Locator.Instance.Resolve<AlbaranDetalleViewModel>();
            albaran.AlmacenSelected = new Models.Almacen { Id = 1 };
            albaran.CodigoBarras = "8412345678905";
            // Sounds played before this read are counted first, so only new ones are checked.
            var sonados = MediaPlayer.Reproducidos.Count;

            albaran.CompletadaLecturaCodigoBarras.Execute(null);

            await Esperar(() => MediaPlayer.Reproducidos.Count > sonados);
            // Exactly one sound, the error one, for a code with no article.
            Assert.Equal(new[] { Resource.Raw.error }, MediaPlayer.Reproducidos.Skip(sonados));
        }
    }
}
