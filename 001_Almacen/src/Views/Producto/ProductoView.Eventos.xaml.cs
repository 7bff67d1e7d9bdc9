/*
 * Sets up the product page: the constructor loads the XAML layout, two click handlers clear
 * impuestosPicker and grupoPicker, and a shared template shows each barcode row's Codigo value in
 * a styled label.
 */
using Almacen.Extensions;
using Acr.UserDialogs;
using Xamarin.Forms;

namespace Almacen.Views.Producto
{
    public partial class ProductoView : TabbedPage
	{
		private Picker impuestosPicker;
		private Image deleteButton;
		private Picker grupoPicker;
		private ListView listaCodigoBarras;

		public ProductoView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Built once and shared, but the template calls CreateCodigoBarrasCell for every row, so
		/// each row gets its own label.
		/// </summary>
		internal static DataTemplate CodigoBarrasTemplate { get; } = new DataTemplate(CreateCodigoBarrasCell);

		/// <summary>
		/// The cross beside each picker empties it, which clears the selection it is bound to.
		/// </summary>
		private void DeleteImpuesto_Clicked(object sender, System.EventArgs e)
		{
			impuestosPicker.SelectedItem = null;
		}

		private void DeleteGrupo_Clicked(object sender, System.EventArgs e)
		{
			grupoPicker.SelectedItem = null;
		}

		private static ViewCell CreateCodigoBarrasCell()
		{
			var codigoLabel = new Label
			{
				Margin = new Thickness(0, 10, 0, 0),
				HorizontalOptions = LayoutOptions.Start
			};
			// The path resolves against each row's item, which becomes the cell's binding context.
			codigoLabel.SetBinding(Label.TextProperty, "Codigo");
			// A dynamic resource applies any later change to BigListViewLabel without rebuilding
			// the cells.
			codigoLabel.SetDynamicResource(VisualElement.StyleProperty, "BigListViewLabel");

			return new ViewCell { View = codigoLabel };
		}
	}
}
