/*
 * Code-behind for a XAML view, compiled at build time, that derives from ViewBase and only loads
 * its markup.
 */
using Almacen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Albaranes.Popup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PedidoView : Rendara.XamarinViews.ViewBase
    {
        public PedidoView()
        {
            // Builds the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
