/*
 * Code-behind for a compiled XAML view derived from ViewBase, whose constructor only loads its
 * markup.
 */
using Almacen.Extensions;

using Rendara.XamarinResources.ImageResource;
using Rendara.XamarinViews;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Albaranes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProveedorView : ViewBase
    {
        public ProveedorView()
        {
            // Builds the controls declared in the XAML, so named elements stay null until this
            // call returns.
            InitializeComponent();
        }
    }
}
