/*
 * Declares the bindable properties through which a page or view model feeds the document-detail
 * control its warehouse list, units of measure, conversion data, a second-level product, stock
 * display flags and a factor-calculation command. Each field registers one property with
 * Xamarin.Forms under a string name, a value type, a default value and a default binding mode.
 * Bindings in XAML or code find a property by that name string, so renaming a string silently
 * breaks them. OneWay properties only carry values into the control, while TwoWay ones also send
 * changes made inside the control back to the bound source.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Almacen.Models;
using Xamarin.Forms;

namespace Almacen.Views.Documentos.Control
{

    public partial class ControlDetalleDocumento : ContentView
    {
        /// <summary>
        /// Starts as null, so the control must cope with an unset warehouse list; OneWay because it
        /// is only read here.
        /// </summary>
        public static readonly BindableProperty AlmacenesProperty = BindableProperty.Create(propertyName: "Almacenes", returnType: typeof(ObservableCollection<Models.Almacen>), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(ObservableCollection<Models.Almacen>), defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty UnidadMedidaProperty = BindableProperty.Create(propertyName: "UnidadMedida", returnType: typeof(UnidadesMedida), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(UnidadesMedida), defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty UnidadMedidaConversionProperty = BindableProperty.Create(propertyName: "UnidadMedidaConversion", returnType: typeof(UnidadMedidaConversion), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(UnidadMedidaConversion), defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty Producto2NProperty = BindableProperty.Create(propertyName: "Producto2N", returnType: typeof(ProductoServicio2N), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(ProductoServicio2N), defaultBindingMode: BindingMode.TwoWay);

		/// <summary>
		/// Starts false until a binding sets it.
		/// </summary>
		public static readonly BindableProperty IsVisibleProducto2NProperty = BindableProperty.Create(propertyName: "IsVisibleProducto2N", returnType: typeof(bool), declaringType: typeof(ControlDetalleDocumento), defaultValue: false, defaultBindingMode: BindingMode.TwoWay);
        
		/// <summary>
		/// The default is decimal.Zero rather than 0 because Create checks the default against the
		/// return type, and a boxed int would not match decimal.
		/// </summary>
		public static readonly BindableProperty StockProductoAlmacenProperty = 
			BindableProperty.Create(propertyName: "StockProductoAlmacen", returnType: typeof(decimal), declaringType: typeof(ControlDetalleDocumento), defaultValue: decimal.Zero, defaultBindingMode: BindingMode.OneWay);

		public static readonly BindableProperty VisibleStockProperty =
			BindableProperty.Create(propertyName: "VisibleStock", returnType: typeof(bool), declaringType: typeof(ControlDetalleDocumento), defaultValue: false, defaultBindingMode: BindingMode.OneWay);
        
		/// <summary>
		/// Unlike the other boolean flags, this one starts true.
		/// </summary>
		public static readonly BindableProperty ValoradoProperty = BindableProperty.Create(propertyName: "Valorado", returnType: typeof(bool), declaringType: typeof(ControlDetalleDocumento), defaultValue: true, defaultBindingMode: BindingMode.OneWay);

		public static readonly BindableProperty FormulaProperty = BindableProperty.Create(propertyName: "Formula", returnType: typeof(string), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(string), defaultBindingMode: BindingMode.TwoWay);

		/// <summary>
		/// TwoWay, so a factor changed inside the control is written back to the bound source; it
		/// starts at zero.
		/// </summary>
		public static readonly BindableProperty FactorProperty = BindableProperty.Create(propertyName: "Factor", returnType: typeof(decimal), declaringType: typeof(ControlDetalleDocumento), defaultValue: decimal.Zero, defaultBindingMode: BindingMode.TwoWay);

		public static readonly BindableProperty VariablesValorConversionesProperty = BindableProperty.Create(propertyName: "VariablesValorConversiones", returnType: typeof(ObservableCollection<VariableValorConversion>), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(ObservableCollection<VariableValorConversion>), defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Stays null until the bound source supplies a command.
        /// </summary>
        public static readonly BindableProperty CalcularFactorConversionCommandProperty = BindableProperty.Create(propertyName: "CalcularFactorConversionCommand", returnType: typeof(ICommand), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(ICommand), defaultBindingMode: BindingMode.OneWay);
        
        /// <summary>
        /// Declared as decimal? but defaulting to decimal.Zero, so it reads 0, not null, until a
        /// value is bound.
        /// </summary>
        public static readonly BindableProperty UnidadesConversionProperty = BindableProperty.Create(propertyName: "UnidadesConversion", returnType: typeof(decimal?), declaringType: typeof(ControlDetalleDocumento), defaultValue: decimal.Zero, defaultBindingMode: BindingMode.TwoWay);

	}
}
