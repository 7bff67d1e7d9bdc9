/*
 * A list page whose rows use the DataTemplate stored in its XAML resources under the key
 * productosTemplate.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Buscadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuscadorProductosView : Base.ViewList
    {
        public BuscadorProductosView()
        {
            // Loading the XAML fills Resources, which GetItemTemplate reads; before this call the
            // productosTemplate entry is not there.
            InitializeComponent();
        }

        ///<inheritdoc/>
        protected override DataTemplate GetItemTemplate() => Resources["productosTemplate"] as DataTemplate;
    }
}
