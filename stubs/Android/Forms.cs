// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init and FormsAppCompatActivity: Forms
// runs headless (no renderer draws): Device.PlatformServices is PlataformaSinPantalla, the system
// resources are empty, Application.Properties are kept in memory, the renderers exported with ExportRenderer are registered, and the activity starts, sleeps
// and resumes the loaded Application with its own life cycle, tells the page it shows that it appears (and the one it
// hides that it disappears) and passes the back button to the main page. Also Android.Views.View and
// Android.Widget.EditText, the native control of DatePickerRenderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        private class RecursosSistema : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>Application.Properties, kept for the life of the process.</summary>
        private class Propiedades : IDeserializer
        {
            private IDictionary<string, object> _guardadas = new Dictionary<string, object>();

            public Task<IDictionary<string, object>> DeserializePropertiesAsync() => Task.FromResult(_guardadas);

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                _guardadas = new Dictionary<string, object>(properties);
                return Task.CompletedTask;
            }
        }

        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new Platform.Android.PlataformaSinPantalla();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, RecursosSistema>();
            DependencyService.Register<IDeserializer, Propiedades>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The 16 members of IPlatformServices without a screen: the main thread is the main looper's
    /// (what is invoked on it is posted there, or runs at once while there is none), timers tick on
    /// it, sizes are fixed.
    /// </summary>
    public class PlataformaSinPantalla : IPlatformServices
    {
        public bool IsInvokeRequired => Looper.MainLooper != null && Looper.MyLooper() == null;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => new Handler(Looper.MainLooper).Post(action);

        public Ticker CreateTicker() => new TickerSinPantalla();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 18;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var cliente = new HttpClient())
            {
                var respuesta = await cliente.GetAsync(uri, cancellationToken);
                return await respuesta.Content.ReadAsStreamAsync();
            }
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) { }

        public void QuitApplication() { }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer temporizador = null;
            temporizador = new Timer(_ => BeginInvokeOnMainThread(() =>
            {
                if (!callback())
                    temporizador.Dispose();
            }), null, interval, interval);
        }

        private class TickerSinPantalla : Ticker
        {
            private Timer _temporizador;

            protected override void EnableTimer() => _temporizador = new Timer(_ => Device.BeginInvokeOnMainThread(() => SendSignals()), null, 16, 16);

            protected override void DisableTimer() => _temporizador?.Dispose();
        }
    }

    public class FormsAppCompatActivity : Activity
    {
        private Application _application;
        private Page _mostrada;

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Application.Current = application;
            // On every push, pop and change of main page (or of the menu's detail) the page now on show appears.
            application.PropertyChanged += CambiarPagina;
            application.DescendantAdded += (s, e) => { if (e.Element is NavigationPage || e.Element is FlyoutPage) e.Element.PropertyChanged += CambiarPagina; };
        }

        /// <summary>The page on show (through the menu's detail and the navigation) appears; the one shown before disappears.</summary>
        private void CambiarPagina(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var pagina = _application.MainPage;
            while (pagina is FlyoutPage || pagina is NavigationPage)
                pagina = (pagina as FlyoutPage)?.Detail ?? ((NavigationPage)pagina).CurrentPage;
            if (pagina == _mostrada) return;
            _mostrada?.SendDisappearing();
            (_mostrada = pagina)?.SendAppearing();
        }

        /// <summary>The back button, as Xamarin.Forms' activity takes it: the main page's, else the activity's own.</summary>
        public override void OnBackPressed()
        {
            if (_application?.MainPage?.SendBackButtonPressed() != true) base.OnBackPressed();
        }

        protected override void OnStart()
        {
            base.OnStart();
            _application?.SendStart();
        }

        protected override void OnStop()
        {
            base.OnStop();
            _application?.SendSleep();
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
    }

    /// <summary>A renderer: no platform makes one here, so it is given no element.</summary>
    public abstract class ViewRenderer<TView, TNativeView> where TView : View
    {
        protected ViewRenderer(Context context) { }

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e) { }

        protected virtual void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) { }
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, global::Android.Widget.EditText>
    {
        public DatePickerRenderer(Context context) : base(context) { }
    }
}

namespace Android.Views
{
    public class View
    {
    }
}

namespace Android.Widget
{
    public class EditText : Views.View
    {
        public string Text { get; set; }
    }
}
