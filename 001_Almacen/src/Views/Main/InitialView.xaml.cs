/*
 * Loads the page's XAML layout, then hands the resulting content to the base view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rendara.XamarinViews;

namespace Almacen.Views.Main
{
    public partial class InitialView : ViewBase
    {
        public InitialView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because Content is filled in only when the XAML
            // loads.
            CreateBaseControls(Content);
        }
    }
}
