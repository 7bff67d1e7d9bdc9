/*
 * Builds the document-line editor in code as stock, warehouse, product, units with conversion,
 * price with tax, and discounts, all bound to this view's own properties.
 */
using Almacen.Extensions;
using Almacen.Models;

using Rendara.ControlsNuGet.Base.View;
using Rendara.ControlsNuGet.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Control
{

	public partial class ControlDetalleDocumento : ContentView
	{
		private void InitializeComponent()
		{
			var contenido = new StackLayout();

			// Stock del producto en el almacen
			var gridStock = new Grid();
			gridStock.SetBinding(IsVisibleProperty, new Binding("VisibleStock", source: this));

			var labelLiteralStock = new Label
			{
				Text = Traducir("LiteralStockNubbix"),
				FontAttributes = FontAttributes.Bold,
				TextColor = (Color)ObtenerRecurso("GrisNegro"),
				HorizontalOptions = LayoutOptions.Start
			};
			labelLiteralStock.SetDynamicResource(StyleProperty, "HighlightLabel");
			Grid.SetColumn(labelLiteralStock, 0);
			gridStock.Children.Add(labelLiteralStock);

			var labelStock = new Label();
			labelStock.SetBinding(Label.TextProperty, new Binding("StockProductoAlmacen", source: this));
			labelStock.SetDynamicResource(StyleProperty, "HighlightLabel");
			labelStock.FontAttributes = FontAttributes.Bold;
			Grid.SetColumn(labelStock, 1);
			labelStock.TextColor = (Color)ObtenerRecurso("Azul");
			labelStock.HorizontalOptions = LayoutOptions.End;
			gridStock.Children.Add(labelStock);

			contenido.Children.Add(gridStock);

			// Almacen
			var controlAlmacen = new ControlAlmacen();
			controlAlmacen.SetBinding(ControlAlmacen.AlmacenesProperty, new Binding("Almacenes", source: this));
			controlAlmacen.SetBinding(ControlAlmacen.AlmacenSelectedProperty, new Binding("AlmacenSelected", source: this));
			contenido.Children.Add(controlAlmacen);

			// Producto
			var controlProducto = new ControlProducto();
			controlProducto.SetBinding(ControlProducto.ProductoProperty, new Binding("Producto", source: this));
			contenido.Children.Add(controlProducto);

			var controlProducto2N = new ControlProducto2N();
			controlProducto2N.SetBinding(ControlEntidadBase.EntityProperty, new Binding("Producto2N", source: this));
			controlProducto2N.SetBinding(ControlProducto2N.ProductoServicioProperty, new Binding("Producto", source: this));
			controlProducto2N.SetBinding(IsVisibleProperty, new Binding("IsVisibleProducto2N", source: this));
			contenido.Children.Add(controlProducto2N);

			// Unidades y unidad de medida
			var gridUnidades = new Grid
			{
				Margin = new Thickness(5, 0),
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star }
				}
			};

			var stackUnidades = new StackLayout();
			Grid.SetColumn(stackUnidades, 0);
			stackUnidades.Children.Add(new Label
			{
				Text = Traducir("Unidades"),
				Style = (Style)ObtenerRecurso("EditViewLabel")
			});
			var entryUnidades = new DoneEntrySelectable
			{
				Placeholder = Traducir("IntroduceUnidades"),
				Style = (Style)ObtenerRecurso("EditViewEntry")
			};
			entryUnidades.SetBinding(Entry.TextProperty, new Binding("Unidades", source: this));
			entryUnidades.Keyboard = Keyboard.Numeric;
			entryUnidades.SetBinding(IsEnabledProperty, new Binding("EditableUnidades", source: this));
			entryUnidades.HorizontalTextAlignment = TextAlignment.End;
			stackUnidades.Children.Add(entryUnidades);
			gridUnidades.Children.Add(stackUnidades);

			var stackUnidadMedida = new StackLayout();
			Grid.SetColumn(stackUnidadMedida, 1);
			var controlUnidadMedidaConversion = new ControlUnidadMedidaConversion();
			controlUnidadMedidaConversion.SetBinding(ControlUnidadMedidaConversion.UnidadMedidaConversionProperty, new Binding("UnidadMedidaConversion", source: this));
			controlUnidadMedidaConversion.SetBinding(ControlUnidadMedidaConversion.IdUnidadMedidaProperty, new Binding("UnidadMedida.Id", source: this));
			stackUnidadMedida.Children.Add(controlUnidadMedidaConversion);
			gridUnidades.Children.Add(stackUnidadMedida);

			contenido.Children.Add(gridUnidades);

			// Detalle de la conversion
			var controlConversionDetalle = new ControlUnidadMedidaConversionDetalle();
			controlConversionDetalle.SetBinding(ControlUnidadMedidaConversionDetalle.FormulaProperty, new Binding("Formula", source: this));
			controlConversionDetalle.SetBinding(ControlUnidadMedidaConversionDetalle.FactorProperty, new Binding("Factor", source: this));
			controlConversionDetalle.SetBinding(ControlUnidadMedidaConversionDetalle.VariablesValorConversionesProperty, new Binding("VariablesValorConversiones", source: this));
			controlConversionDetalle.SetBinding(ControlUnidadMedidaConversionDetalle.CalcularFactorConversionCommandProperty, new Binding("CalcularFactorConversionCommand", source: this));
			controlConversionDetalle.SetBinding(IsVisibleProperty, new Binding("IsVisibleControlUnidadMedidaConversionDetalle", source: this));
			controlConversionDetalle.SetBinding(ControlUnidadMedidaConversionDetalle.UnidadesConversionProperty, new Binding("UnidadesConversion", BindingMode.TwoWay, source: this));
			controlConversionDetalle.SetBinding(ControlUnidadMedidaConversionDetalle.TieneFormulaProperty, new Binding("TieneFormula", BindingMode.TwoWay, source: this));
			contenido.Children.Add(controlConversionDetalle);

			// Precio e impuesto
			var gridPrecio = new Grid
			{
				Margin = new Thickness(5, 0),
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star }
				}
			};
			gridPrecio.SetBinding(IsVisibleProperty, new Binding("Valorado", source: this));

			var stackPrecio = new StackLayout();
			Grid.SetColumn(stackPrecio, 0);
			stackPrecio.Children.Add(new Label
			{
				Text = Traducir("Precio"),
				Style = (Style)ObtenerRecurso("EditViewLabel")
			});
			var entryPrecio = new EntryViewNumeric
			{
				Placeholder = Traducir("IntroducePrecio"),
				Style = (Style)ObtenerRecurso("EditViewEntry")
			};
			entryPrecio.SetBinding(Entry.TextProperty, new Binding("PrecioUnidad", converter: (IValueConverter)ObtenerRecurso("DecimalConverter"), source: this));
			entryPrecio.Keyboard = Keyboard.Numeric;
			entryPrecio.HorizontalTextAlignment = TextAlignment.End;
			stackPrecio.Children.Add(entryPrecio);
			gridPrecio.Children.Add(stackPrecio);

			var stackImpuesto = new StackLayout();
			Grid.SetColumn(stackImpuesto, 1);
			var controlTipoImpuesto = new ControlTipoImpuesto();
			controlTipoImpuesto.SetBinding(ControlTipoImpuesto.TipoImpuestoProperty, new Binding("TipoImpuesto", source: this));
			controlTipoImpuesto.IsEnabled = false;
			stackImpuesto.Children.Add(controlTipoImpuesto);
			gridPrecio.Children.Add(stackImpuesto);

			contenido.Children.Add(gridPrecio);

			// Descuentos
			var gridDescuentos = new Grid
			{
				Margin = new Thickness(5, 0),
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star }
				}
			};
			gridDescuentos.SetBinding(IsVisibleProperty, new Binding("Valorado", source: this));

			var stackDescuentoPorcentaje = new StackLayout();
			Grid.SetColumn(stackDescuentoPorcentaje, 0);
			stackDescuentoPorcentaje.Children.Add(new Label
			{
				Text = Traducir("DescuentoPorcentaje"),
				Style = (Style)ObtenerRecurso("EditViewLabel")
			});
			var entryDescuentoPorcentaje = new EntryViewNumeric
			{
				Placeholder = Traducir("IntroduceDescuentoProcentaje"),
				Style = (Style)ObtenerRecurso("EditViewEntry")
			};
			entryDescuentoPorcentaje.SetBinding(Entry.TextProperty, new Binding("DescuentoPorcentaje", converter: (IValueConverter)ObtenerRecurso("DecimalConverter"), source: this));
			entryDescuentoPorcentaje.Keyboard = Keyboard.Numeric;
			entryDescuentoPorcentaje.HorizontalTextAlignment = TextAlignment.End;
			stackDescuentoPorcentaje.Children.Add(entryDescuentoPorcentaje);
			gridDescuentos.Children.Add(stackDescuentoPorcentaje);

			var stackDescuentoUnidad = new StackLayout();
			Grid.SetColumn(stackDescuentoUnidad, 1);
			stackDescuentoUnidad.Children.Add(new Label
			{
				Text = Traducir("DescuentoUnidad"),
				Style = (Style)ObtenerRecurso("EditViewLabel")
			});
			var entryDescuentoUnidad = new EntryViewNumeric
			{
				Placeholder = Traducir("IntroduceDescuentoUnidad"),
				Style = (Style)ObtenerRecurso("EditViewEntry")
			};
			entryDescuentoUnidad.SetBinding(Entry.TextProperty, new Binding("DescuentoUnidad", converter: (IValueConverter)ObtenerRecurso("DecimalConverter"), source: this));
			entryDescuentoUnidad.Keyboard = Keyboard.Numeric;
			entryDescuentoUnidad.HorizontalTextAlignment = TextAlignment.End;
			stackDescuentoUnidad.Children.Add(entryDescuentoUnidad);
			gridDescuentos.Children.Add(stackDescuentoUnidad);

			contenido.Children.Add(gridDescuentos);

			Content = contenido;
		}

		private static string Traducir(string clave)
		{
			return (string)new TranslateExtension { Text = clave }.ProvideValue(null);
		}

		private object ObtenerRecurso(string clave)
		{
			// Resources on this view take priority over application-wide resources, and the method
			// returns null when neither defines the key.
			if (Resources != null && Resources.TryGetValue(clave, out var valor))
				return valor;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(clave, out valor))
				return valor;
			return null;
		}
	}
}
