/*
 * A XAML-compiled detail page whose behavior comes from DocumentoDetailBaseView; it only loads its
 * markup.
 */
using Almacen.Views.Documentos.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Almacen.Views.Documentos.Pedido
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PedidoCompraDetalleView : DocumentoDetailBaseView
    {
        public PedidoCompraDetalleView()
        {
            // Builds the controls declared in the paired XAML file; without this call the page
            // shows nothing.
            InitializeComponent();
        }
    }
}
