/*
 * Code-behind for a ViewBase-derived view whose constructor only builds its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rendara.XamarinViews;


namespace Almacen.Views.Albaranes
{
    public partial class ListaAlbaranesView : ViewBase
    {
        public ListaAlbaranesView ()
        {
            // Without this call, none of the XAML-declared controls get created.
            InitializeComponent ();
        }


    }
}
