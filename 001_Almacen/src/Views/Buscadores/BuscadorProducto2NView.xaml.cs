/*
 * Code-behind for a build-time compiled XAML view deriving from BuscadorBaseView, adding no
 * behaviour beyond loading its markup.
 */
using Rendara.ControlsNuGet.Base.View;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Buscadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuscadorProducto2NView : BuscadorBaseView
    {
        public BuscadorProducto2NView()
        {
            // Builds the controls declared in the XAML; without this call the view has no content.
            InitializeComponent();
        }
    }
}
