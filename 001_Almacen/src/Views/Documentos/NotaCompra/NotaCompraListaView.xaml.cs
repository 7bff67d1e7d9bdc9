/*
 * Builds a list page for purchase notes on the shared list base view, using an item template
 * declared in its XAML resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Almacen.Views.Base;

using Rendara.StandardEntitiesBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;


using Rendara.XamarinPermissionServiceBase;
using Rendara.XamarinLogBase;
using Rendara.XamarinDialogServiceBase;

namespace Almacen.Views.Documentos.NotaCompra
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotaCompraListaView : ListBaseView
    {
        public NotaCompraListaView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since Content is only set once the XAML has loaded.
            CreateBaseControls(Content);

            // The as cast leaves ItemTemplate null if the resource has another type.
            ItemTemplate = Resources["NotaCompraTemplate"] as DataTemplate;
        }
    }
}
