/*
 * Compiled-XAML view on the navigation library's master-detail base; its constructor only builds
 * the layout declared in markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rendara.XamarinNavigationService;

namespace Almacen.Views.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainView : MasterDetailViewBase
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
