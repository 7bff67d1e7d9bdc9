/*
 * Compiled-XAML content view for a menu item; its constructor only builds the controls declared in
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Main.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenuItemTemplate : ContentView
    {
        public MainMenuItemTemplate()
        {
            InitializeComponent();
        }
    }
}
