using Xamarin.Forms;

namespace Almacen.Views.Documentos.NotaCompra
{
    public partial class DetallesListaNotaCompraTemplateView : ResourceDictionary
    {
        /// <summary>
        /// Loads the data templates declared in the paired XAML into this dictionary.
        /// </summary>
        public DetallesListaNotaCompraTemplateView()
        {
            InitializeComponent();
        }
    }
}
