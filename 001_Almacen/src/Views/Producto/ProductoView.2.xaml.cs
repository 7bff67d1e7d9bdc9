using Almacen.Extensions;
using Almacen.Views.Almacen;
using Almacen.Views.IndividuoView;
using Almacen.Views.PendientesView;
using Almacen.Views.Persona;
using Acr.UserDialogs;
using Xamarin.Forms;

namespace Almacen.Views.Producto
{
    public partial class ProductoView : TabbedPage
	{
		internal static DataTemplate CodigoBarrasTemplate { get; } = new DataTemplate(CreateCodigoBarrasCell);

		/// <summary>
		/// Factory runs once per row the list creates.
		/// </summary>
		private static ViewCell CreateCodigoBarrasCell()
		{
			var codigoLabel = new Label
			{
				Margin = new Thickness(0, 10, 0, 0),
				HorizontalOptions = LayoutOptions.Start
			};
			codigoLabel.SetBinding(Label.TextProperty, "Codigo");
			// DynamicResource keeps the style tied to the resource key, so a later change or late
			// definition of "BigListViewLabel" still applies to cells already built.
			codigoLabel.SetDynamicResource(VisualElement.StyleProperty, "BigListViewLabel");

			return new ViewCell { View = codigoLabel };
		}
	}
}
