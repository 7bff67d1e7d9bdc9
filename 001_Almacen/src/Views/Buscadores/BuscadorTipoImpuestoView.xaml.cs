/*
 * Subclass of BuscadorBaseView that loads its XAML, passes the loaded Content to
 * CreateBaseControls, then takes ItemTemplate from its XAML resources.
 */
using Almacen.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Buscadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuscadorTipoImpuestoView : BuscadorBaseView
    {
        public BuscadorTipoImpuestoView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because Content is only populated once the XAML has
            // been loaded.
            CreateBaseControls(Content);
            ItemTemplate = Resources["BuscadorTipoImpuestoTemplate"] as DataTemplate;
        }
    }
}
