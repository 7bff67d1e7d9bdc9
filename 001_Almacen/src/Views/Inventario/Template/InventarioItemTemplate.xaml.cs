/*
 * Code-behind for a ContentView whose layout is declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Inventario.Template
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InventarioItemTemplate : ContentView
    {
        public InventarioItemTemplate()
        {
            // Builds the XAML-declared children; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
