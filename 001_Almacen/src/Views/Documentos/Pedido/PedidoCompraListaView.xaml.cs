/*
 * Loads the page XAML, passes its content to the base list controls, and sets the item template
 * from the page resources.
 */
using Almacen.Views.Base;
using Rendara.XamarinViews;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Pedido
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PedidoCompraListaView : ListBaseView
    {
        public PedidoCompraListaView()
        {
            InitializeComponent();
            // Content exists only after InitializeComponent has run.
            CreateBaseControls(this.Content);
            this.ItemTemplate = Resources["PedidosCompraTemplate"] as DataTemplate;
        }
    }
}
