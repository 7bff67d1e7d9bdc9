/*
 * Loads the main menu page from compiled XAML, then passes its content to the shared base-view
 * setup.
 */
using Rendara.XamarinViews;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenu : ViewBase
    {
        public MainMenu()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which assigns Content from the XAML.
            CreateBaseControls(Content);
        }
    }
}
