/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Almacen.Views.Albaranes.Template
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CompraDetalleItemTemplate : ContentView
    {
        public CompraDetalleItemTemplate()
        {
            // Builds the controls declared in the XAML, which are not available until this runs.
            InitializeComponent();
        }
    }
}
