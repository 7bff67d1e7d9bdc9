/*
 * Provides a Xamarin.Forms view for editing one document line: product, warehouse, units, price,
 * tax type, discounts, a secondary product and a unit-of-measure conversion. Each value is a
 * bindable property that the host page binds to its view model. The ones with a TwoWay default
 * push edits made inside the control back to the binding source. Three read-only flags are
 * computed on every read and have no backing store. They refresh only through the change callbacks
 * on UnidadMedidaConversion and VariablesValorConversiones and through the handler that follows
 * the collection's contents.
 */
using Almacen.Models;
using Almacen.ViewModels.Documentos;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlDetalleDocumento : ContentView
    {
        public ControlDetalleDocumento()
        {
            // InitializeComponent loads the compiled XAML and must run before any element or
            // binding declared there is used.
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to null, and nothing in this class invokes it; it only holds whatever command
        /// the host assigns.
        /// </summary>
        public static readonly BindableProperty CalcularFactorConversionCommandProperty = BindableProperty.Create(nameof(CalcularFactorConversionCommand), typeof(System.Windows.Input.ICommand), typeof(ControlDetalleDocumento), null);
        public ICommand CalcularFactorConversionCommand
        {
            get { return (ICommand)GetValue(CalcularFactorConversionCommandProperty); }
            // SetValue already raises PropertyChanged when the stored value changes. The extra
            // OnPropertyChanged raises it once more, even for an unchanged value, and every setter
            // below follows the same pattern.
            set { SetValue(CalcularFactorConversionCommandProperty, value); OnPropertyChanged(nameof(CalcularFactorConversionCommand)); }
        }
        public static readonly BindableProperty ValoradoProperty = BindableProperty.Create(nameof(Valorado), typeof(bool), typeof(ControlDetalleDocumento), false);
        public bool Valorado
        {
            get { return (bool)GetValue(ValoradoProperty); }
            set { SetValue(ValoradoProperty, value); OnPropertyChanged(nameof(Valorado)); }
        }
        
        public static readonly BindableProperty VisibleStockProperty = BindableProperty.Create(nameof(VisibleStock), typeof(bool), typeof(ControlDetalleDocumento), false);
        public bool VisibleStock
        {
            get { return (bool)GetValue(VisibleStockProperty); }
            set { SetValue(VisibleStockProperty, value); OnPropertyChanged(nameof(VisibleStock)); }
        }
        
        /// <summary>
        /// The default is written as 0m because BindableProperty.Create rejects a default whose
        /// type does not match the declared decimal type.
        /// </summary>
        public static readonly BindableProperty StockProductoAlmacenProperty = BindableProperty.Create(nameof(StockProductoAlmacen), typeof(decimal), typeof(ControlDetalleDocumento), 0m);
        public decimal StockProductoAlmacen
        {
            get { return (decimal)GetValue(StockProductoAlmacenProperty); }
            set { SetValue(StockProductoAlmacenProperty, value); OnPropertyChanged(nameof(StockProductoAlmacen)); }
        }

        /// <summary>
        /// This is a plain field rather than a BindableProperty, so it cannot be the target of a
        /// binding placed on this control. It is assigned directly, and OnPropertyChanged lets
        /// bindings that read it refresh.
        /// </summary>
        private string _textoPlaceHolderProducto2N;
        public string TextoPlaceHolderProducto2N
        {
            get { return _textoPlaceHolderProducto2N; }
            set
            {
                _textoPlaceHolderProducto2N = value;
                OnPropertyChanged(nameof(TextoPlaceHolderProducto2N));
            }
        }

        /// <summary>
        /// Uses the default OneWay mode and stays null until the host supplies a collection.
        /// </summary>
        public static readonly BindableProperty AlmacenesProperty = BindableProperty.Create(nameof(Almacenes), typeof(ObservableCollection<Models.Almacen>), typeof(ControlDetalleDocumento), null);
        public ObservableCollection<Models.Almacen> Almacenes
        {
            get { return (ObservableCollection<Models.Almacen>)GetValue(AlmacenesProperty); }
            set
            {
                SetValue(AlmacenesProperty, value); OnPropertyChanged(nameof(Almacenes));
            }
        }

        /// <summary>
        /// TwoWay by default, so a warehouse chosen from inside the control is written back to the
        /// bound source without the host declaring a mode.
        /// </summary>
        public static readonly BindableProperty AlmacenSelectedProperty = BindableProperty.Create(propertyName: "AlmacenSelected", returnType: typeof(Models.Almacen), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(Models.Almacen), defaultBindingMode: BindingMode.TwoWay);
        public Models.Almacen AlmacenSelected
        {
            get { return (Models.Almacen)GetValue(AlmacenSelectedProperty); }
            set
            {
                SetValue(AlmacenSelectedProperty, value); OnPropertyChanged(nameof(AlmacenSelected));
            }
        }

        /// <summary>
        /// TwoWay like AlmacenSelected, so a product changed within the control reaches the view
        /// model.
        /// </summary>
        public static readonly BindableProperty ProductoProperty = BindableProperty.Create(propertyName: "Producto", returnType: typeof(Models.Articulo), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(Models.Articulo), defaultBindingMode: BindingMode.TwoWay);
        public Articulo Producto
        {
            get { return (Articulo)GetValue(ProductoProperty); }
            set { SetValue(ProductoProperty, value); OnPropertyChanged(nameof(Producto)); }
        }

        /// <summary>
        /// OneWay with a null default, so the control only displays the unit it is given.
        /// </summary>
        public static readonly BindableProperty UnidadMedidaProperty = BindableProperty.Create(nameof(UnidadMedida), typeof(UnidadesMedida), typeof(ControlDetalleDocumento), null);
        public UnidadesMedida UnidadMedida
        {
            get { return (UnidadesMedida)GetValue(UnidadMedidaProperty); }
            set { SetValue(UnidadMedidaProperty, value); OnPropertyChanged(nameof(UnidadMedida)); }
        }

        public static readonly BindableProperty UnidadMedidaConversionProperty = BindableProperty.Create(nameof(UnidadMedidaConversion), typeof(UnidadMedidaConversion), typeof(ControlDetalleDocumento), null,
            propertyChanged: (b, o, n) =>
            {
                // The callback is static, so it recovers the instance by casting the bindable
                // object. It runs on every change of the stored value, whether it comes from a
                // binding or from the setter.
                var control = (ControlDetalleDocumento)b;
                control.OnPropertyChanged(nameof(IsVisibleControlUnidadMedidaConversionDetalle));
                control.OnPropertyChanged(nameof(TieneFormula));
            });
        public UnidadMedidaConversion UnidadMedidaConversion
        {
            get { return (UnidadMedidaConversion)GetValue(UnidadMedidaConversionProperty); }
            set 
            { 
                // Bindings write this bindable property directly and skip this setter, so
                // IsVisibleControlUnidadMedidaConversionDetalle and TieneFormula, computed from
                // this value, are notified by the property's change callback.
                SetValue(UnidadMedidaConversionProperty, value); 
                OnPropertyChanged(nameof(UnidadMedidaConversion));
            }
        }

        /// <summary>
        /// Stored as int, so only whole units pass through this property. The TwoWay default
        /// returns edited quantities to the source.
        /// </summary>
        public static readonly BindableProperty UnidadesProperty = BindableProperty.Create(propertyName: "Unidades", returnType: typeof(int), declaringType: typeof(ControlDetalleDocumento), defaultValue: 0, defaultBindingMode: BindingMode.TwoWay);
        public int Unidades
        {
            get { return (int)GetValue(UnidadesProperty); }
            set { SetValue(UnidadesProperty, value); OnPropertyChanged(nameof(Unidades)); }
        }

        /// <summary>
        /// Price and the two discount properties below start at zero and are TwoWay, so values
        /// typed into the control flow back to the bound line.
        /// </summary>
        public static readonly BindableProperty PrecioUnidadProperty = BindableProperty.Create(propertyName: "PrecioUnidad", returnType: typeof(decimal), declaringType: typeof(ControlDetalleDocumento), defaultValue: decimal.Zero, defaultBindingMode: BindingMode.TwoWay);
        public decimal PrecioUnidad
        {
            get { return (decimal)GetValue(PrecioUnidadProperty); }
            set { SetValue(PrecioUnidadProperty, value); OnPropertyChanged(nameof(PrecioUnidad)); }
        }

        /// <summary>
        /// Starts as the type's default and is TwoWay, like the other editable line values.
        /// </summary>
        public static readonly BindableProperty TipoImpuestoProperty = BindableProperty.Create(propertyName: "TipoImpuesto", returnType: typeof(TipoImpuesto), declaringType: typeof(ControlDetalleDocumento), defaultValue: default(TipoImpuesto), defaultBindingMode: BindingMode.TwoWay);
        public TipoImpuesto TipoImpuesto
        {
            get { return (TipoImpuesto)GetValue(TipoImpuestoProperty); }
            set { SetValue(TipoImpuestoProperty, value); OnPropertyChanged(nameof(TipoImpuesto)); }
        }

        public static readonly BindableProperty DescuentoPorcentajeProperty = BindableProperty.Create(propertyName: "DescuentoPorcentaje", returnType: typeof(decimal), declaringType: typeof(ControlDetalleDocumento), defaultValue: decimal.Zero, defaultBindingMode: BindingMode.TwoWay);
        public decimal DescuentoPorcentaje
        {
            get { return (decimal)GetValue(DescuentoPorcentajeProperty); }
            set { SetValue(DescuentoPorcentajeProperty, value); OnPropertyChanged(nameof(DescuentoPorcentaje)); }
        }

        public static readonly BindableProperty DescuentoUnidadProperty = BindableProperty.Create(propertyName: "DescuentoUnidad", returnType: typeof(decimal), declaringType: typeof(ControlDetalleDocumento), defaultValue: decimal.Zero, defaultBindingMode: BindingMode.TwoWay);
        public decimal DescuentoUnidad
        {
            get { return (decimal)GetValue(DescuentoUnidadProperty); }
            set { SetValue(DescuentoUnidadProperty, value); OnPropertyChanged(nameof(DescuentoUnidad)); }
        }

        /// <summary>
        /// OneWay with a null default; IsVisibleProducto2N below is a separate host-set flag, not
        /// derived from this value.
        /// </summary>
        public static readonly BindableProperty Producto2NProperty = BindableProperty.Create(nameof(Producto2N), typeof(ProductoServicio2N), typeof(ControlDetalleDocumento), null);
        public ProductoServicio2N Producto2N
        {
            get { return (ProductoServicio2N)GetValue(Producto2NProperty); }
            set { SetValue(Producto2NProperty, value); OnPropertyChanged(nameof(Producto2N)); }
        }

        public static readonly BindableProperty IsVisibleProducto2NProperty = BindableProperty.Create(nameof(IsVisibleProducto2N), typeof(bool), typeof(ControlDetalleDocumento), false);
        public bool IsVisibleProducto2N
        {
            get { return (bool)GetValue(IsVisibleProducto2NProperty); }
            set 
            { 
                SetValue(IsVisibleProducto2NProperty, value); 
                OnPropertyChanged(nameof(IsVisibleProducto2N));
            }
        }

        /// <summary>
        /// No default value is passed, so the formula starts as null.
        /// </summary>
        public static readonly BindableProperty FormulaProperty = BindableProperty.Create(nameof(Formula), typeof(string), typeof(ControlDetalleDocumento));
        public string Formula
        {
            get { return (string)GetValue(FormulaProperty); }
            set { SetValue(FormulaProperty, value); OnPropertyChanged(nameof(Formula)); }
        }

        /// <summary>
        /// No default value is passed, so the factor starts at the decimal default of zero.
        /// </summary>
        public static readonly BindableProperty FactorProperty = BindableProperty.Create(nameof(Factor), typeof(decimal), typeof(ControlDetalleDocumento));
        public decimal Factor
        {
            get { return (decimal)GetValue(FactorProperty); }
            set { SetValue(FactorProperty, value); OnPropertyChanged(nameof(Factor)); }
        }

        public static readonly BindableProperty VariablesValorConversionesProperty = BindableProperty.Create(nameof(VariablesValorConversiones), typeof(ObservableCollection<VariableValorConversion>), typeof(ControlDetalleDocumento),
            propertyChanged: (b, o, n) =>
            {
                var control = (ControlDetalleDocumento)b;
                // Detaching from the replaced collection stops its later changes from still
                // refreshing this control after it is no longer bound.
                if (o is ObservableCollection<VariableValorConversion> anterior)
                    anterior.CollectionChanged -= control.OnVariablesValorConversionesCollectionChanged;
                // Attaching to the new collection makes adds, removes and resets inside it refresh
                // EditableUnidades, not just the replacement of the whole collection.
                if (n is ObservableCollection<VariableValorConversion> nueva)
                    nueva.CollectionChanged += control.OnVariablesValorConversionesCollectionChanged;
                // The count can differ between old and new collection. For example, replacing a
                // three-item collection with an empty one turns EditableUnidades from false to
                // true.
                control.OnPropertyChanged(nameof(EditableUnidades));
            });

        /// <summary>
        /// Runs for any change in the current collection's contents. Adding the first variable to
        /// an empty collection turns EditableUnidades from true to false.
        /// </summary>
        private void OnVariablesValorConversionesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(EditableUnidades));
        }

        public ObservableCollection<VariableValorConversion> VariablesValorConversiones
        {
            get { return (ObservableCollection<VariableValorConversion>)GetValue(VariablesValorConversionesProperty); }
            set { 
                SetValue(VariablesValorConversionesProperty, value); 
                OnPropertyChanged(nameof(VariablesValorConversiones));
                // EditableUnidades depends only on this collection's count; the property's change
                // callback and the collection's change handler notify it.
                // This re-evaluates the detail visibility, which itself reads only
                // UnidadMedidaConversion.
                OnPropertyChanged(nameof(IsVisibleControlUnidadMedidaConversionDetalle));
            }
        }

        /// <summary>
        /// Nullable with a null default, so "no converted quantity" stays distinct from a converted
        /// quantity of zero.
        /// </summary>
        public static readonly BindableProperty UnidadesConversionProperty = BindableProperty.Create(nameof(UnidadesConversion), typeof(decimal?), typeof(ControlDetalleDocumento));
        public decimal? UnidadesConversion
        {
            get { return (decimal?)GetValue(UnidadesConversionProperty); }
            set { SetValue(UnidadesConversionProperty, value); OnPropertyChanged(nameof(UnidadesConversion)); }
        }

        /// <summary>
        /// True only when a conversion is set and its TieneFormulaConversion is true; a null
        /// conversion gives false.
        /// </summary>
        public bool TieneFormula => UnidadMedidaConversion?.TieneFormulaConversion == true;
        /// <summary>
        /// A null collection counts as zero items. With no variables the units are editable; with
        /// two variables EditableUnidades is false.
        /// </summary>
        public bool EditableUnidades => (VariablesValorConversiones?.Count ?? 0) == 0;
        public bool IsVisibleControlUnidadMedidaConversionDetalle
        {
            get
            {
                // Shown only when a conversion exists and its destination unit id is non-zero. For
                // example, IdUnidadMedidaDestino 0 hides the detail and 5 shows it.
                if (UnidadMedidaConversion == null || UnidadMedidaConversion.IdUnidadMedidaDestino == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
