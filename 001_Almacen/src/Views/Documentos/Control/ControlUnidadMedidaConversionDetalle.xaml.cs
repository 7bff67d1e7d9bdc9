/*
 * Exposes a formula, a conversion factor, a unit count, a has-formula flag and a list of variable
 * values as bindable properties, so a hosting page can bind them into this unit-of-measure
 * conversion view. When a value change reaches the handler, the control asks the bound calculation
 * command whether it can run and, if so, executes it with a null parameter. The row height of the
 * variable list is derived from the collection's count and is announced again by the collection
 * property's change callback.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Almacen.Models;
using System.Collections.ObjectModel;
using Rendara.ControlsNuGet.Interface;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlUnidadMedidaConversionDetalle : Rendara.ControlsNuGet.Base.View.ControlBase
    {
        public ControlUnidadMedidaConversionDetalle()
        {
            // The static BindableProperty fields are initialized before any instance constructor
            // runs, so the compiled XAML loaded here can bind to them.
            InitializeComponent();
        }

       public ICommand CalcularFactorConversionCommand
        {
            get => (ICommand)GetValue(CalcularFactorConversionCommandProperty);
            // Bindings write through SetValue directly and skip this setter, so the explicit
            // OnPropertyChanged call runs only when code assigns the property.
            set
            {
                SetValue(CalcularFactorConversionCommandProperty, value);
                OnPropertyChanged("CalcularFactorConversionCommand");
            }
        }
        
        public string Formula
        {
            get => (string)GetValue(FormulaProperty);
            set
            {
                SetValue(FormulaProperty, value);
                OnPropertyChanged("Formula");
            }
        }

        public decimal Factor
        {
            get => (decimal)GetValue(FactorProperty);
            set
            {
                SetValue(FactorProperty, value);
                OnPropertyChanged("Factor");
            }
        }

        /// <summary>
        /// Nullable, but its registered default is 0M rather than null, so reads return 0 until a
        /// value or null is set.
        /// </summary>
        public decimal? UnidadesConversion
        {
            get => (decimal?)GetValue(UnidadesConversionProperty);
            set
            {
                SetValue(UnidadesConversionProperty, value);
                OnPropertyChanged("UnidadesConversion");
            }
        }

        public ObservableCollection<VariableValorConversion> VariablesValorConversiones
        {
            get => (ObservableCollection<VariableValorConversion>)GetValue(VariablesValorConversionesProperty);
            set
            {
                SetValue(VariablesValorConversionesProperty, value);
                OnPropertyChanged("VariablesValorConversiones");
                // The height depends on the collection; the property's change callback announces
                // it whenever the collection is assigned, not when items are added to or removed
                // from the collection.
            }
        }

        public bool TieneFormula
        {
            get => (bool)GetValue(TieneFormulaProperty);
            set
            {
                SetValue(TieneFormulaProperty, value);
                OnPropertyChanged("TieneFormula");
            }
        }

        /// <summary>
        /// Allows 60 units of height per variable row: three variables give 180, and a null
        /// collection gives 0 instead of throwing.
        /// </summary>
        public int HeightVariablesValorConversiones => (VariablesValorConversiones?.Count ?? 0) * 60;

        /// <summary>
        /// Ignores the sender and the changed property name, so any change raised by a wired value
        /// reruns the calculation; with no command bound, or when CanExecute(null) is false,
        /// nothing happens.
        /// </summary>
        void Valor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (CalcularFactorConversionCommand?.CanExecute(null) == true)
            {
                CalcularFactorConversionCommand.Execute(null);
            }
        }

        public static readonly BindableProperty FormulaProperty = BindableProperty.Create(
         propertyName: "Formula",
         returnType: typeof(String),
         declaringType: typeof(ControlUnidadMedidaConversionDetalle),
         defaultValue: null,
         defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The default is written as 0M because a BindableProperty default must match the decimal
        /// return type, and a plain 0 would be an int and be rejected.
        /// </summary>
        public static readonly BindableProperty FactorProperty = BindableProperty.Create(
         propertyName: "Factor",
         returnType: typeof(decimal),
         declaringType: typeof(ControlUnidadMedidaConversionDetalle),
         defaultValue: 0M,
         defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty VariablesValorConversionesProperty = BindableProperty.Create(
         propertyName: "VariablesValorConversiones",
         returnType: typeof(ObservableCollection<VariableValorConversion>),
         declaringType: typeof(ControlUnidadMedidaConversionDetalle),
         defaultValue: null,
         defaultBindingMode: BindingMode.OneWay,
         propertyChanged: (bindable, oldValue, newValue) =>
             ((ControlUnidadMedidaConversionDetalle)bindable).OnPropertyChanged("HeightVariablesValorConversiones"));

        /// <summary>
        /// Unlike the other properties it defaults to TwoWay binding, so a command assigned on the
        /// control side is also written back to the bound source.
        /// </summary>
        public static readonly BindableProperty CalcularFactorConversionCommandProperty = BindableProperty.Create(
         propertyName: "CalcularFactorConversionCommand",
         returnType: typeof(ICommand),
         declaringType: typeof(ControlUnidadMedidaConversionDetalle),
         defaultValue: null,
         defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty UnidadesConversionProperty = BindableProperty.Create(
         propertyName: "UnidadesConversion",
         returnType: typeof(decimal?),
         declaringType: typeof(ControlUnidadMedidaConversionDetalle),
         defaultValue: 0M,
         defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Starts as false, so the control treats a conversion as having no formula until the
        /// binding supplies true.
        /// </summary>
        public static readonly BindableProperty TieneFormulaProperty = BindableProperty.Create(
         propertyName: "TieneFormula",
         returnType: typeof(bool),
         declaringType: typeof(ControlUnidadMedidaConversionDetalle),
         defaultValue: false,
         defaultBindingMode: BindingMode.OneWay);
    }
}
