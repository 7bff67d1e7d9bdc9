using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Producto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CabeceraControl : ContentView
    {
        /// <summary>
        /// uso para conocer si el cambio de valor en la hora viene del usuario o del cambio en la fecha
        /// </summary>  
        private bool _pickerTimeSelected;

        /// <summary>
        /// The Entry has no binding in the XAML, so its text is copied here whenever Responsable
        /// changes.
        /// </summary>
        private static void ResponsableChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((CabeceraControl)bindable).labelResponsable.Text = (String)newValue;
        }

        public IList<Models.Almacen> AlmacenesList
        {
            get => (IList<Models.Almacen>)GetValue(AlmacenesListProperty);
            set => SetValue(AlmacenesListProperty, value);
        }

        public static readonly BindableProperty AlmacenesListProperty =
            BindableProperty.Create("AlmacenesList", typeof(IList<Models.Almacen>), typeof(CabeceraControl));

        public Models.Almacen AlmacenSelected
        {
            get => (Models.Almacen)GetValue(AlmacenSelectedProperty);
            set => SetValue(AlmacenSelectedProperty, value);
        }

        /// <summary>
        /// TwoWay lets the picker's SelectedItem binding write the user's choice back to the page's
        /// bound property.
        /// </summary>
        public static readonly BindableProperty AlmacenSelectedProperty =
            BindableProperty.Create("AlmacenSelected", typeof(Models.Almacen), typeof(CabeceraControl), defaultBindingMode: BindingMode.TwoWay);

        public DateTime FechaSelected
        {
            get => (DateTime)GetValue(FechaSelectedProperty);
            set => SetValue(FechaSelectedProperty, value);
        }

        /// <summary>
        /// TwoWay carries the date and time built from the pickers back to the page's shared filter
        /// date.
        /// </summary>
        public static readonly BindableProperty FechaSelectedProperty =
            BindableProperty.Create("FechaSelected", typeof(DateTime), typeof(CabeceraControl), defaultBindingMode: BindingMode.TwoWay, propertyChanged: FechaSelectedChanged);

        public bool ControlEnabled
        {
            get => (bool)GetValue(ControlEnabledProperty);
            set => SetValue(ControlEnabledProperty, value);
        }

        /// <summary>
        /// Drives IsEnabled on the warehouse, date and time pickers together.
        /// </summary>
        public static readonly BindableProperty ControlEnabledProperty =
            BindableProperty.Create("ControlEnabled", typeof(bool), typeof(CabeceraControl), defaultBindingMode: BindingMode.TwoWay);

        public String Responsable
        {
            get => (String)GetValue(ResponsableProperty);
            set => SetValue(ResponsableProperty, value);
        }

        public static readonly BindableProperty ResponsableProperty =
            BindableProperty.Create("Responsable", typeof(String), typeof(CabeceraControl), defaultBindingMode: BindingMode.TwoWay, propertyChanged: ResponsableChanged);

        public CabeceraControl()
        {
            InitializeComponent();

            // The XAML bindings point at this control's own properties rather than the page's
            // inherited context, so the page must bind to the control's properties from outside.
            LayoutRoot.BindingContext = this;
            pickerDate.DateSelected += PickerDate_DateSelected;
            pickerHora.PropertyChanged += PickerHora_PropertyChanged;
            pickerHora.Focused += PickerHora_Focused;
            pickerHora.Unfocused += PickerHora_Unfocused;
        }

        /// <summary>
        /// Al destruir el objeto 
        /// </summary>
        ~CabeceraControl()
        {
            pickerDate.DateSelected -= PickerDate_DateSelected;
            pickerHora.PropertyChanged -= PickerHora_PropertyChanged;
            pickerHora.Focused -= PickerHora_Focused;
            pickerHora.Unfocused -= PickerHora_Unfocused;
        }

        private void PickerHora_Focused(object sender, FocusEventArgs e)
        {
            _pickerTimeSelected = true;
        }

        private void PickerHora_Unfocused(object sender, FocusEventArgs e)
        {
            _pickerTimeSelected = false;
        }

        /// <summary>
        /// Si se cambia la hora y se ha puesto a true que se ha seleccionado... actualizamos la fecha
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PickerHora_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only "Time" changes made while the flag is set are written back. This keeps
            // programmatic changes to the time from FechaSelectedChanged from feeding back into
            // FechaSelected.
            if (e.PropertyName == "Time" && _pickerTimeSelected)
            {
                // Builds the new value from the date picker's day and the time picker's hours,
                // minutes and seconds, so a time of 14:30:00 keeps whatever day is currently
                // chosen.
                FechaSelected = new DateTime(pickerDate.Date.Year, pickerDate.Date.Month, pickerDate.Date.Day, pickerHora.Time.Hours, pickerHora.Time.Minutes, pickerHora.Time.Seconds);
            }

        }


        /// <summary>
        /// Si se cambia la fecha actualizamos la fecha global de filtro a la seleccionada pero la hora la mantenemos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PickerDate_DateSelected(object sender, DateChangedEventArgs e)
        {
            // Keeps the current time picker value, so choosing a new day at 08:15:00 gives that
            // day at 08:15:00.
            FechaSelected = new DateTime(pickerDate.Date.Year, pickerDate.Date.Month, pickerDate.Date.Day, pickerHora.Time.Hours, pickerHora.Time.Minutes, pickerHora.Time.Seconds);
        }

        /// <summary>
        /// Cuando cambia la fecha seleccionada se actualizan el selector de fecha y el de hora;
        /// si no hay fecha se usa la fecha y hora actuales
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        private static void FechaSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            TimeSpan fec;
            // Falls back to the current date and time when the new value is null.
            var hasValue = newValue as DateTime? ?? System.DateTime.Now;
            fec = (newValue as DateTime?)?.TimeOfDay ?? System.DateTime.Now.TimeOfDay;
            // Each picker is set only when its value differs. Setting pickerDate raises
            // DateSelected, which writes FechaSelected again; the comparisons let that round trip
            // stop instead of repeating.
            if (hasValue != ((CabeceraControl)bindable).pickerDate.Date)
                ((CabeceraControl)bindable).pickerDate.Date = newValue as DateTime? ?? System.DateTime.Now;
            // Compares only the time of day, because the date part is handled separately above.
            if (fec != ((CabeceraControl)bindable).pickerHora.Time)
                ((CabeceraControl)bindable).pickerHora.Time = (newValue as DateTime?)?.TimeOfDay ?? System.DateTime.Now.TimeOfDay;
        }
    }
}
