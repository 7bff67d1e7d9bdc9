using Plugin.Multilingual;
using Almacen.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Rendara.XamarinViews;

namespace Almacen.Views.Login
    {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginView : ViewBase
        {
        /// <summary>
        /// Crea una nueva instancia de la vista Login <seealso cref="LoginView"/> 
        /// </summary>
        public LoginView()
            {
            InitializeComponent();

            // This only takes effect while the page is hosted in a NavigationPage; the screen then
            // shows no bar or back button.
            NavigationPage.SetHasNavigationBar(this, false);

            // Must run after InitializeComponent, because Content stays null until the XAML has
            // been loaded.
            CreateBaseControls(Content);
            }

        /// <summary>
        /// Este método se ejecuta cada vez que el usuario accede a la vista
        /// </summary>
        protected override void OnAppearing()
            {
            base.OnAppearing();
            }
        }
    }
