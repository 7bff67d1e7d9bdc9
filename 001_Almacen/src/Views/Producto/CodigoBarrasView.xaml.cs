/*
 * Page built from compiled XAML that puts keyboard focus on the barcode entry each time it
 * appears, so input can start at once.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rendara.XamarinViews;
using Rendara.XamarinServiciosWebBase;

namespace Almacen.Views.Producto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CodigoBarrasView : ViewBase
    {
        public CodigoBarrasView ()
        {
            InitializeComponent ();

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, so coming back to the page focuses the entry again.
            barcodeEntry.Focus();
        }
    }
}
