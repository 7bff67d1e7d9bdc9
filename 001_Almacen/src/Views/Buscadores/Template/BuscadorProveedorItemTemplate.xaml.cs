/*
 * Xamarin.Forms content view whose layout comes from compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Buscadores.Template
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BuscadorProveedorItemTemplate : ContentView
	{
		public BuscadorProveedorItemTemplate()
		{
			// Builds the XAML-defined children, so named elements are unset before this call.
			InitializeComponent();
		}
	}
}
