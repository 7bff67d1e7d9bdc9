/*
 * Reusable Xamarin.Forms view whose layout comes from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Albaranes.Template
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CompraMaestroItemTemplate : ContentView
    {
        public CompraMaestroItemTemplate()
        {
            // Builds the XAML-defined layout, so named child elements exist only after this call.
            InitializeComponent();
        }
    }
}
