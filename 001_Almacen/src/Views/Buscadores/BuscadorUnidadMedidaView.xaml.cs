/*
 * Loads the XAML for a units-of-measure search page, passes its content to the base view, and sets
 * the row template.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Almacen.Views.Base;

namespace Almacen.Views.Buscadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuscadorUnidadMedidaView : BuscadorBaseView
    {
        public BuscadorUnidadMedidaView()
        {
            InitializeComponent();
            CreateBaseControls(Content);

            // The `as` cast yields null if the resource is not a DataTemplate.
            ItemTemplate = Resources["BuscadorUnidadMedidaTemplate"] as DataTemplate;
        }
    }
}
