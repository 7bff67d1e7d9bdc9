/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Albaranes.Template
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlbaranProductosViewTemplate : ContentView
    {
        public AlbaranProductosViewTemplate()
        {
            // Loads the XAML-declared content; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
