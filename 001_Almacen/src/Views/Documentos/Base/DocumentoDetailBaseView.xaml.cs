/*
 * Code-behind for a ViewBase-derived view whose XAML is compiled at build time.
 */
namespace Almacen.Views.Documentos.Base
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;
	using Rendara.XamarinViews;
	
	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DocumentoDetailBaseView : ViewBase
	{
		
		public DocumentoDetailBaseView()
		{
			// Builds the controls declared in the paired XAML markup.
			this.InitializeComponent();
		}
	}
}
