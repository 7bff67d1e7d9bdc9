/*
 * Code-behind for a compiled XAML view derived from ViewBase; it only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rendara.XamarinViews;

namespace Almacen.Views.Producto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListaProducto2NView : ViewBase
    {
        public ListaProducto2NView()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
