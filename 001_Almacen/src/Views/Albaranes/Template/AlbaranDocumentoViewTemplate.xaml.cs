/*
 * Code-behind for a content view whose layout and bindings come entirely from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Albaranes.Template
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlbaranDocumentoViewTemplate : ContentView
    {
        public AlbaranDocumentoViewTemplate()
        {
            // Builds the child elements from the compiled XAML; named elements stay null until
            // this call.
            InitializeComponent();
        }
    }
}
