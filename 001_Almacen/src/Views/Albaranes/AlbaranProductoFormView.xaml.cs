/*
 * Xamarin.Forms page whose layout comes from build-time-compiled XAML, with no added behavior.
 */
using Rendara.ControlsNuGet.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Albaranes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlbaranProductoFormView : ContentPage
    {
        public AlbaranProductoFormView()
        {
            // Builds the XAML-declared controls; code using them must follow this call.
            InitializeComponent();

        }
    }
}
