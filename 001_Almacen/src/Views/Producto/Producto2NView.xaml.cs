/*
 * Code-behind for a XAML view whose constructor only loads the markup.
 */
using Rendara.XamarinViews;

namespace Almacen.Views.Producto
{
    public partial class Producto2NView : ViewBase
    {
        public Producto2NView ()
        {
            // Controls declared in the markup exist only after this call.
            InitializeComponent ();
        }
    }
}
