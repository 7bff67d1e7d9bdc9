/*
 * A Xamarin.Forms view for a document header that exposes six two-way bindable properties:
 * supplier account, document number, date, time, selected warehouse and the warehouse list. The
 * page that hosts it binds these properties, so user edits flow back to its view model. The
 * constructor builds the XAML content and then resolves the dialog and navigation services from
 * the shared locator.
 */
using System;
using Almacen.Models;
using Rendara.ControlsNuGet.Controls;
using Rendara.XamarinDialogServiceBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlCabeceraDocumento : ContentView
    {
        public ControlCabeceraDocumento()
        {
            // The XAML tree is built here, before the services are resolved, so the named child
            // controls exist when the constructor finishes.
            InitializeComponent();
            _dialogService = Locator.Instance.Resolve<IDialogService>();
            _navigationService = Locator.Instance.Resolve<INavigationService>();
        }

        private IDialogService _dialogService;
        private INavigationService _navigationService;

        /// <summary>
        /// The default mode is two-way, so a change made inside the control updates the bound
        /// source without the host writing Mode=TwoWay.
        /// </summary>
        public static readonly BindableProperty CuentaProperty =
        BindableProperty.Create(
              propertyName: "Cuenta",
              returnType: typeof(Proveedor),
              declaringType: typeof(ControlCabeceraDocumento),
              defaultValue: null,
              defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Bindings write through SetValue directly and skip this setter, so the OnPropertyChanged
        /// call here runs only when code assigns the property. Reactions to bound changes belong in
        /// a propertyChanged callback instead.
        /// </summary>
        public Proveedor Cuenta
        {
            get { return (Proveedor)GetValue(CuentaProperty); }
            set
            {
                SetValue(CuentaProperty, value);
                OnPropertyChanged(nameof(Cuenta));
            }
        }

        /// <summary>
        /// The default is null, so any consumer of the number must handle a header with no number
        /// set.
        /// </summary>
        public static readonly BindableProperty NumeroDocumentoProperty =
        BindableProperty.Create(
              propertyName: "NumeroDocumento",
              returnType: typeof(string),
              declaringType: typeof(ControlCabeceraDocumento),
              defaultValue: null,
              defaultBindingMode: BindingMode.TwoWay);

        public string NumeroDocumento
        {
            get { return (string)GetValue(NumeroDocumentoProperty); }
            set
            {
                SetValue(NumeroDocumentoProperty, value);
                OnPropertyChanged(nameof(NumeroDocumento));
            }
        }

        /// <summary>
        /// Unless a value is bound, the default is default(DateTime), which is 01/01/0001 00:00.
        /// </summary>
        public static readonly BindableProperty FechaProperty =
        BindableProperty.Create(
              propertyName: "Fecha",
              returnType: typeof(DateTime),
              declaringType: typeof(ControlCabeceraDocumento),
              defaultValue: default(DateTime),
              defaultBindingMode: BindingMode.TwoWay);

        public DateTime Fecha
        {
            get { return (DateTime)GetValue(FechaProperty); }
            set
            {
                SetValue(FechaProperty, value);
                OnPropertyChanged(nameof(Fecha));
            }
        }

        /// <summary>
        /// The time is kept apart from Fecha. The default is TimeSpan.Zero (00:00), so a full
        /// timestamp is built by adding Hora to Fecha.Date.
        /// </summary>
        public static readonly BindableProperty HoraProperty =
        BindableProperty.Create(
              propertyName: "Hora",
              returnType: typeof(TimeSpan),
              declaringType: typeof(ControlCabeceraDocumento),
              defaultValue: default(TimeSpan),
              defaultBindingMode: BindingMode.TwoWay);

        public TimeSpan Hora
        {
            get { return (TimeSpan)GetValue(HoraProperty); }
            set
            {
                SetValue(HoraProperty, value);
                OnPropertyChanged(nameof(Hora));
            }
        }

        /// <summary>
        /// The default is null, which means no warehouse is chosen until the binding supplies one.
        /// </summary>
        public static readonly BindableProperty AlmacenSelectedProperty =
        BindableProperty.Create(
              propertyName: "AlmacenSelected",
              returnType: typeof(Almacen.Models.Almacen),
              declaringType: typeof(ControlCabeceraDocumento),
              defaultValue: null,
              defaultBindingMode: BindingMode.TwoWay);

        public Almacen.Models.Almacen AlmacenSelected
        {
            get { return (Almacen.Models.Almacen)GetValue(AlmacenSelectedProperty); }
            set
            {
                SetValue(AlmacenSelectedProperty, value);
                OnPropertyChanged(nameof(AlmacenSelected));
            }
        }

        /// <summary>
        /// Because this is an ObservableCollection, items added to or removed from the bound list
        /// update the view without replacing the whole property value.
        /// </summary>
        public static readonly BindableProperty AlmacenesProperty =
        BindableProperty.Create(
              propertyName: "Almacenes",
              returnType: typeof(ObservableCollection<Almacen.Models.Almacen>),
              declaringType: typeof(ControlCabeceraDocumento),
              defaultValue: null,
              defaultBindingMode: BindingMode.TwoWay);

        public ObservableCollection<Almacen.Models.Almacen> Almacenes
        {
            get { return (ObservableCollection<Almacen.Models.Almacen>)GetValue(AlmacenesProperty); }
            set
            {
                SetValue(AlmacenesProperty, value);
                OnPropertyChanged(nameof(Almacenes));
            }
        }
    }
}
