/*
 * Navigation page loading its XAML markup, optionally starting from a given root page.
 */
namespace Almacen.Views.Base
{
	public partial class CustomNavigationPage : Xamarin.Forms.NavigationPage
	{
		public CustomNavigationPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base constructor makes root the first page on the navigation stack.
		/// </summary>
		public CustomNavigationPage(Xamarin.Forms.Page root) : base(root)
		{
			InitializeComponent();
		}
	}
}
