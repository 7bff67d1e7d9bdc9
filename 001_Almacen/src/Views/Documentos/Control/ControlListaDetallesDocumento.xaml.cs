/*
 * A reusable view for a document's detail lines, whose values are supplied by the page that hosts
 * it through bindable properties. Detail lines, their item template and the two totals flow in
 * from the page's bindings. The selected line flows back out through the two-way DetalleSelected.
 * Clicks on the add button are forwarded to whatever command the page has bound. The totals are
 * not computed from Detalles here; they show only what the binding supplies.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Rendara.StandardEntitiesBase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlListaDetallesDocumento : ContentView
    {
        /// <summary>
        /// Template used to render each entry of Detalles; with no value set, the control has no
        /// per-line layout of its own to apply.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ControlListaDetallesDocumento));

        /// <summary>
        /// Holds the detail lines to show; ObservableCollection lets additions and removals in the
        /// source collection appear without reassigning the property.
        /// </summary>
        public static readonly BindableProperty DetallesProperty =
            BindableProperty.Create(nameof(Detalles), typeof(ObservableCollection<IEntidadDocumentoDetalle>), typeof(ControlListaDetallesDocumento), new ObservableCollection<IEntidadDocumentoDetalle>());

        /// <summary>
        /// Two-way by default, so a line picked in the control is written back to the bound
        /// view-model property without the page declaring the mode.
        /// </summary>
        public static readonly BindableProperty DetalleSelectedProperty = BindableProperty.Create(
            nameof(DetalleSelected),
            typeof(object),
            typeof(ControlListaDetallesDocumento),
            default,
            BindingMode.TwoWay);

        /// <summary>
        /// Starts at zero until a binding sets it, so an empty or unbound document shows 0.
        /// </summary>
        public static readonly BindableProperty TotalBaseImponibleProperty = BindableProperty.Create(
            nameof(TotalBaseImponible),
            typeof(decimal),
            typeof(ControlListaDetallesDocumento),
            decimal.Zero);

        public static readonly BindableProperty TotalImporteProperty = BindableProperty.Create(
            nameof(TotalImporte),
            typeof(decimal),
            typeof(ControlListaDetallesDocumento),
            decimal.Zero);

        /// <summary>
        /// Command the page provides to create a new detail line; it is run by the click handler
        /// below rather than by a Command binding on the button.
        /// </summary>
        public static readonly BindableProperty CommandAddItemDetalleProperty =
            BindableProperty.Create(nameof(CommandAddItemDetalle), typeof(ICommand), typeof(ImageButton));

        public static readonly BindableProperty CommandAddItemDetalleParameterProperty =
            BindableProperty.Create(nameof(CommandAddItemDetalleParameter), typeof(object), typeof(ImageButton));

        public ControlListaDetallesDocumento()
        {
            InitializeComponent();
        }

        public ICommand CommandAddItemDetalle
        {
            get => (ICommand)GetValue(CommandAddItemDetalleProperty);
            set => SetValue(CommandAddItemDetalleProperty, value);
        }

        public object CommandAddItemDetalleParameter
        {
            get => GetValue(CommandAddItemDetalleParameterProperty);
            set => SetValue(CommandAddItemDetalleParameterProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set
            {
                SetValue(ItemTemplateProperty, value);
                OnPropertyChanged(nameof(ItemTemplate));
            }
        }

        public ObservableCollection<IEntidadDocumentoDetalle> Detalles
        {
            get => (ObservableCollection<IEntidadDocumentoDetalle>)GetValue(DetallesProperty);
            set
            {
                SetValue(DetallesProperty, value);
                OnPropertyChanged(nameof(Detalles));
            }
        }

        public object DetalleSelected
        {
            get => GetValue(DetalleSelectedProperty);
            set
            {
                SetValue(DetalleSelectedProperty, value);
                OnPropertyChanged(nameof(DetalleSelected));
            }
        }

        public decimal TotalBaseImponible
        {
            get => (decimal)GetValue(TotalBaseImponibleProperty);
            set
            {
                SetValue(TotalBaseImponibleProperty, value);
                OnPropertyChanged(nameof(TotalBaseImponible));
            }
        }

        public decimal TotalImporte
        {
            get => (decimal)GetValue(TotalImporteProperty);
            set
            {
                SetValue(TotalImporteProperty, value);
                OnPropertyChanged(nameof(TotalImporte));
            }
        }

        /// <summary>
        /// Runs the bound add command with the bound parameter. The same parameter is passed to
        /// CanExecute and to Execute, so the command decides on exactly the value it will receive.
        /// </summary>
        private void AddItemDetalle_Clicked(object sender, EventArgs e)
        {
            // Does nothing when no command is bound or when the command refuses the current
            // parameter, so a click cannot add a line the view model has disabled.
            if (CommandAddItemDetalle != null && CommandAddItemDetalle.CanExecute(CommandAddItemDetalleParameter))
            {
                CommandAddItemDetalle?.Execute(CommandAddItemDetalleParameter);
            }
        }
    }
}
