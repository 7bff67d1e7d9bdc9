/*
 * Code-behind for a compiled XAML page derived from ViewBase that only loads its markup.
 */
using Almacen.ViewModels.Stock;
using Rendara.XamarinViews;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Almacen.Views.Stock
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockProductoView : ViewBase
	{
		public StockProductoView ()
		{
			// Builds the XAML-declared controls, so named elements exist only after this call.
			InitializeComponent ();
		}
	}
}
