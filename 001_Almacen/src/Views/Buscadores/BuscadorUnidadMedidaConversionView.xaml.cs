/*
 * Search page that wraps its XAML content in the shared search controls and shows results with a
 * template from its own resources.
 */
using Almacen.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Buscadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuscadorUnidadMedidaConversionView : BuscadorBaseView
    {
        public BuscadorUnidadMedidaConversionView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since Content is only set once the XAML has loaded.
            CreateBaseControls(Content);
            ItemTemplate = (DataTemplate)Resources["BuscadorUnidadMedidaConversionTemplate"];
        }
    }
}
