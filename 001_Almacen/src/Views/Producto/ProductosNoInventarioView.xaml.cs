/*
 * Code-behind for a page whose XAML is compiled at build time; it only loads that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Producto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductosNoInventarioView : Rendara.XamarinViews.ViewBase
    {
        public ProductosNoInventarioView()
        {
            // Builds the controls declared in the XAML; named elements stay null until this call.
            InitializeComponent();
        }
    }
}
