/*
 * Tabbed page that calls SetFocusControl(null, null) on ControlScanner whenever the detail tab
 * becomes current, either by switching tabs or when the page reappears.
 */
using Almacen.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Pedido
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class PedidoCompraView : TabbedPage
    {
        public PedidoCompraView()
        {
            InitializeComponent();
            this.CurrentPageChanged += (sender, args) =>
            {
                // The detail tab is recognised only by its title matching the localized resource
                // string.
                if (this.CurrentPage.Title == AppResource.TituloDocumentoDetalle)
                {
                    ControlScanner.SetFocusControl(null, null);
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (this.CurrentPage.Title == AppResource.TituloDocumentoDetalle)
            {
                ControlScanner.SetFocusControl(null, null);
                // Only on reappearing, a hidden scanner also gets a zero height request so it
                // takes no layout space.
                if (!ControlScanner.IsVisible) ControlScanner.HeightRequest = 0;
            }
        }
    }

}
