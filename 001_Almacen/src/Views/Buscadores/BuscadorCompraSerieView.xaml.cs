/*
 * Builds a search view on BuscadorBaseView that loads its XAML, hands the content to the base
 * controls and sets the item template.
 */
using Almacen.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Buscadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuscadorCompraSerieView : BuscadorBaseView
    {
        public BuscadorCompraSerieView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Content is only filled once the XAML has
            // loaded.
            CreateBaseControls(Content);
            // The as cast leaves ItemTemplate null if this resource is not a DataTemplate.
            ItemTemplate = Resources["BuscadorCompraSerieTemplate"] as DataTemplate;
        }

    }
}
