/*
 * Builds the product edit screen in code as a tabbed page with toolbar items, a product form tab,
 * a barcode list tab and a related-products tab, binding each control by path to the page's
 * binding context. Helpers turn keys into translated text, images, styles and converters from the
 * application resources.
 */
using Almacen.Extensions;
using Rendara.ControlsNuGet.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Producto
{
	public partial class ProductoView : TabbedPage
	{
		private void InitializeComponent()
		{
			var impuestos = new Picker();
			var deleteImpuestoImage = new Image();
			var grupos = new Picker();
			var codigosBarras = new ListView(ListViewCachingStrategy.RecycleElement);

			var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);
			RegisterElement(nameScope, "impuestosPicker", impuestos);
			RegisterElement(nameScope, "deleteButton", deleteImpuestoImage);
			RegisterElement(nameScope, "grupoPicker", grupos);
			RegisterElement(nameScope, "listaCodigoBarras", codigosBarras);
			impuestosPicker = impuestos;
			deleteButton = deleteImpuestoImage;
			grupoPicker = grupos;
			listaCodigoBarras = codigosBarras;

			Title = Translate("NuevoProducto");

			// Toolbar
			var stockIconItem = new HideableToolbarItemV2
			{
				Order = ToolbarItemOrder.Primary,
				IconImageSource = (ImageSource)ImageResource("StockIcon"),
				Priority = 0
			};
			stockIconItem.SetBinding(MenuItem.CommandProperty, new Binding("StockProductoCommand"));
			stockIconItem.SetBinding(HideableToolbarItemV2.IsVisibleProperty, new Binding("VisibleToolbarStock"));
			ToolbarItems.Add(stockIconItem);

			var saveItem = new ToolbarItem
			{
				Order = ToolbarItemOrder.Primary,
				IconImageSource = (ImageSource)ImageResource("Save"),
				Priority = 1
			};
			saveItem.SetBinding(MenuItem.CommandProperty, new Binding("SaveProductoCommand"));
			ToolbarItems.Add(saveItem);

			var stockTextItem = new HideableToolbarItemV2
			{
				Order = ToolbarItemOrder.Secondary,
				Priority = 2,
				Text = Translate("Stock")
			};
			stockTextItem.SetBinding(MenuItem.CommandProperty, new Binding("StockProductoCommand"));
			stockTextItem.SetBinding(HideableToolbarItemV2.IsVisibleProperty, new Binding("VisibleToolbarStock"));
			ToolbarItems.Add(stockTextItem);

			// Product tab
			var productoPage = new ContentPage { Title = Translate("Producto") };

			var productoGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(10)
			};
			productoGrid.SetBinding(VisualElement.OpacityProperty, new Binding("Busy", BindingMode.OneWay, (IValueConverter)GetResource("InverseBoolToOpacityConverter")));
			productoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

			var contentGrid = new Grid
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(contentGrid, 0);

			var scrollView = new ScrollView();

			var scrollGrid = new Grid();
			scrollGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var formContainer = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(formContainer, 0);
			formContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			formContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var formGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(10)
			};
			Grid.SetRow(formGrid, 0);
			for (int row = 0; row < 16; row++)
				formGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var nombreLabel = new Label { Text = Translate("Nombre") };
			Grid.SetRow(nombreLabel, 0);
			formGrid.Children.Add(nombreLabel);

			var nombreEntry = new Entry
			{
				Style = (Style)GetResource("EditViewEntry"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Start
			};
			nombreEntry.SetBinding(Entry.TextProperty, new Binding("Entity.Nombre"));
			Grid.SetRow(nombreEntry, 1);
			formGrid.Children.Add(nombreEntry);

			var codigoLabel = new Label { Text = Translate("Codigo") };
			Grid.SetRow(codigoLabel, 2);
			formGrid.Children.Add(codigoLabel);

			var codigoEntry = new Entry
			{
				Style = (Style)GetResource("EditViewEntry"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Start
			};
			codigoEntry.SetBinding(Entry.TextProperty, new Binding("Entity.Codigo"));
			Grid.SetRow(codigoEntry, 3);
			formGrid.Children.Add(codigoEntry);

			var ivaLabel = new Label { Text = Translate("IVA") };
			Grid.SetRow(ivaLabel, 4);
			formGrid.Children.Add(ivaLabel);

			var impuestosGrid = new Grid();
			Grid.SetRow(impuestosGrid, 5);
			impuestosGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			impuestosGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			Grid.SetColumn(impuestos, 0);
			impuestos.SetBinding(Picker.ItemsSourceProperty, new Binding("TipoImpuestoList"));
			impuestos.ItemDisplayBinding = new Binding("Nombre");
			impuestos.SetBinding(Picker.SelectedItemProperty, new Binding("TipoImpuestoSelected"));
			impuestos.Style = (Style)GetResource("ViewPicker");
			impuestos.HorizontalOptions = LayoutOptions.FillAndExpand;
			impuestosGrid.Children.Add(impuestos);

			Grid.SetColumn(deleteImpuestoImage, 1);
			ConfigureDeleteImage(deleteImpuestoImage, "TipoImpuestoSelected");
			var deleteImpuestoTap = new TapGestureRecognizer();
			deleteImpuestoTap.Tapped += DeleteImpuesto_Clicked;
			deleteImpuestoImage.GestureRecognizers.Add(deleteImpuestoTap);
			impuestosGrid.Children.Add(deleteImpuestoImage);
			formGrid.Children.Add(impuestosGrid);

			var grupoLabel = new Label { Text = Translate("Grupo") };
			Grid.SetRow(grupoLabel, 6);
			formGrid.Children.Add(grupoLabel);

			var gruposGrid = new Grid();
			Grid.SetRow(gruposGrid, 7);
			gruposGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			gruposGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			Grid.SetColumn(grupos, 0);
			grupos.Style = (Style)GetResource("ViewPicker");
			grupos.HorizontalOptions = LayoutOptions.FillAndExpand;
			grupos.SetBinding(Picker.ItemsSourceProperty, new Binding("GruposList"));
			grupos.ItemDisplayBinding = new Binding("Descripcion");
			grupos.SetBinding(Picker.SelectedItemProperty, new Binding("GrupoSelected"));
			gruposGrid.Children.Add(grupos);

			var deleteGrupoImage = new Image();
			Grid.SetColumn(deleteGrupoImage, 1);
			ConfigureDeleteImage(deleteGrupoImage, "GrupoSelected");
			var deleteGrupoTap = new TapGestureRecognizer();
			deleteGrupoTap.Tapped += DeleteGrupo_Clicked;
			deleteGrupoImage.GestureRecognizers.Add(deleteGrupoTap);
			gruposGrid.Children.Add(deleteGrupoImage);
			formGrid.Children.Add(gruposGrid);

			var unidadMedidaLabel = new Label { Text = Translate("UnidadMedida") };
			Grid.SetRow(unidadMedidaLabel, 8);
			formGrid.Children.Add(unidadMedidaLabel);

			var unidadesMedida = new Picker
			{
				Style = (Style)GetResource("ViewPicker"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				ItemDisplayBinding = new Binding("Nombre")
			};
			Grid.SetRow(unidadesMedida, 9);
			unidadesMedida.SetBinding(Picker.ItemsSourceProperty, new Binding("UnidadesMedidaList"));
			unidadesMedida.SetBinding(Picker.SelectedItemProperty, new Binding("UnidadMedidaSelected"));
			formGrid.Children.Add(unidadesMedida);

			AddPriceRows(formGrid, "PrecioT1", "Entity.Tarifa1", 10);
			AddPriceRows(formGrid, "PrecioT2", "Entity.Tarifa2", 12);
			AddPriceRows(formGrid, "PrecioT3", "Entity.Tarifa3", 14);

			formContainer.Children.Add(formGrid);
			scrollGrid.Children.Add(formContainer);
			scrollView.Content = scrollGrid;
			contentGrid.Children.Add(scrollView);
			productoGrid.Children.Add(contentGrid);
			productoPage.Content = productoGrid;
			Children.Add(productoPage);

			// Barcodes tab
			var codigoBarrasPage = new ContentPage { Title = Translate("CodigoBarras") };

			var codigoBarrasGrid = new Grid
			{
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(10)
			};
			codigoBarrasGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			codigoBarrasGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			codigosBarras.SetBinding(ListView.ItemsSourceProperty, new Binding("CodigosBarrasList", BindingMode.TwoWay));
			codigosBarras.HasUnevenRows = true;
			Grid.SetRow(codigosBarras, 0);
			codigosBarras.SeparatorColor = (Color)GetResource("Negro");
			codigosBarras.SetBinding(ListView.SelectedItemProperty, new Binding("BarCodeSelected"));
			codigosBarras.ItemTemplate = CodigoBarrasTemplate;
			codigoBarrasGrid.Children.Add(codigosBarras);

			var deleteBarCodeButton = new ImageButton
			{
				Style = (Style)GetResource("RedFABPrimary"),
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.End,
				Source = (ImageSource)ImageResource("Delete"),
				Padding = new Thickness(15),
				Margin = new Thickness(15, 0, 0, 15)
			};
			Grid.SetRow(deleteBarCodeButton, 1);
			deleteBarCodeButton.SetBinding(ImageButton.CommandProperty, new Binding("DeleteBarCode"));
			deleteBarCodeButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CodigosBarrasList", converter: (IValueConverter)GetResource("CollectionToBoolConverter")));
			codigoBarrasGrid.Children.Add(deleteBarCodeButton);

			var addBarCodeButton = new ImageButton
			{
				Style = (Style)GetResource("FABPrimary"),
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.End,
				Source = (ImageSource)ImageResource("Add"),
				Padding = new Thickness(15),
				Margin = new Thickness(0, 0, 15, 15)
			};
			Grid.SetRow(addBarCodeButton, 1);
			addBarCodeButton.SetBinding(ImageButton.CommandProperty, new Binding("AddItemCommand"));
			codigoBarrasGrid.Children.Add(addBarCodeButton);

			codigoBarrasPage.Content = codigoBarrasGrid;
			Children.Add(codigoBarrasPage);

			// Related products tab
			var productos2NPage = new ListaProducto2NView { Title = Translate("Productos2N") };
			Children.Add(productos2NPage);
		}

		/// <summary>
		/// Puts the label at labelRow and its numeric entry at labelRow + 1, so starting rows 10,
		/// 12 and 14 fill rows 10 to 15 of the sixteen-row form.
		/// </summary>
		private void AddPriceRows(Grid grid, string labelText, string path, int labelRow)
		{
			var label = new Label { Text = Translate(labelText) };
			Grid.SetRow(label, labelRow);
			grid.Children.Add(label);

			var entry = new EntryViewNumeric
			{
				Style = (Style)GetResource("EditViewEntry"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Keyboard = Keyboard.Numeric,
				HorizontalTextAlignment = TextAlignment.End,
				ClearButtonVisibility = ClearButtonVisibility.WhileEditing,
				ReturnType = ReturnType.Done
			};
			// The two-way binding runs through DecimalConverter, so edited text is written back to
			// the tariff property.
			entry.SetBinding(Entry.TextProperty, new Binding(path, BindingMode.TwoWay, (IValueConverter)GetResource("DecimalConverter")));
			Grid.SetRow(entry, labelRow + 1);
			grid.Children.Add(entry);
		}

		private void ConfigureDeleteImage(Image image, string selectedPath)
		{
			// The delete icon's visibility follows the selected item through
			// EntitySelectedConverter.
			image.SetBinding(VisualElement.IsVisibleProperty, new Binding(selectedPath, BindingMode.OneWay, (IValueConverter)GetResource("EntitySelectedConverter")));
			image.Source = (ImageSource)ImageResource("ColorDelete");
			image.WidthRequest = 20d;
			image.HeightRequest = 20d;
			image.Margin = new Thickness(0, 0, 5, 0);
			image.Aspect = Aspect.AspectFit;
			image.VerticalOptions = LayoutOptions.FillAndExpand;
			image.HorizontalOptions = LayoutOptions.FillAndExpand;
		}

		private static void RegisterElement(INameScope nameScope, string name, Element element)
		{
			nameScope.RegisterName(name, element);
			// An existing StyleId is kept, and only an unset one takes the registered name.
			if (element.StyleId == null)
				element.StyleId = name;
		}

		private static string Translate(string text)
		{
			// The extension is run directly with no service provider, outside any XAML parse.
			var extension = new TranslateExtension { Text = text };
			return (string)((IMarkupExtension)extension).ProvideValue(null);
		}

		private static object ImageResource(string key)
		{
			var extension = new ImageResourceExtension { Source = (ImageSource)GetResource(key) };
			return ((IMarkupExtension)extension).ProvideValue(null);
		}

		private static object GetResource(string key)
		{
			// Looks in the merged dictionaries too (the styles and colours come from one); null
			// when the key is missing.
			Application.Current.Resources.TryGetValue(key, out var valor);
			return valor;
		}
	}
}
