/*
 * Code-behind for a build-time-compiled XAML page that loads its markup and passes the resulting
 * content to the base view.
 */
using Rendara.StandardEntitiesBase;
using Rendara.XamarinViewModels;
using Rendara.XamarinViews;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Opciones
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpcionesView : ViewBase
    {
        public OpcionesView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Content is only set once the XAML is
            // loaded.
            CreateBaseControls(this.Content);
        }
    }
}
