/*
 * Code-behind for a XAML-compiled detail page; any behavior beyond loading its layout comes from
 * DocumentoDetailBaseView.
 */
using Almacen.Views.Documentos.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.NotaCompra
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotaCompraDetalleView : DocumentoDetailBaseView
    {
        public NotaCompraDetalleView()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
