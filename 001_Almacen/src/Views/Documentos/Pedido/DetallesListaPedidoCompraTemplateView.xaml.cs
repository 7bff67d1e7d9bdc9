using Xamarin.Forms;

namespace Almacen.Views.Documentos.Pedido
{
    public partial class DetallesListaPedidoCompraTemplateView : ResourceDictionary
    {
        /// <summary>
        /// Loads the data templates declared in the paired XAML into this dictionary.
        /// </summary>
        public DetallesListaPedidoCompraTemplateView()
        {
            InitializeComponent();
        }
    }
}
