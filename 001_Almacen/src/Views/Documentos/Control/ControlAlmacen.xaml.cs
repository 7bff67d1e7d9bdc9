/*
 * Exposes a selected warehouse and a list of warehouses as two-way bindable properties on a
 * XAML-compiled control, so a page can bind both and get the user's choice back; the constructor
 * only builds the XAML layout.
 */
using Almacen.Extensions;
using Almacen.Models;
using System.Collections.ObjectModel;
using Rendara.ControlsNuGet.Base.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlAlmacen : ControlBase
    {
        #region propiedades

        /// <summary>
        /// With TwoWay as the default mode, a selection made inside the control is written back to
        /// whatever property the consumer bound.
        /// </summary>
        public static readonly BindableProperty AlmacenSelectedProperty = BindableProperty.Create("AlmacenSelected", typeof(Models.Almacen), typeof(Views.Documentos.Control.ControlCabeceraDocumento), defaultBindingMode: BindingMode.TwoWay);
        public Models.Almacen AlmacenSelected
        {
            set
            {
                SetValue(AlmacenSelectedProperty, value);
                // Bindings update the value through SetValue rather than this setter, so this
                // extra notification only fires when code assigns the property directly.
                OnPropertyChanged("AlmacenSelected");
            }
            get
            {
                return (Models.Almacen)GetValue(AlmacenSelectedProperty);
            }


        }

        /// <summary>
        /// Replacing the whole collection raises a change notification, while added or removed
        /// items rely on ObservableCollection's own change events.
        /// </summary>
        public static readonly BindableProperty AlmacenesProperty = BindableProperty.Create("Almacenes", typeof(ObservableCollection<Models.Almacen>), typeof(Views.Documentos.Control.ControlCabeceraDocumento), defaultBindingMode: BindingMode.TwoWay);
        public ObservableCollection<Models.Almacen> Almacenes
        {
            set
            {

                SetValue(AlmacenesProperty, value);
                OnPropertyChanged("Almacenes");
            }
            get
            {
                return (ObservableCollection<Models.Almacen>)GetValue(AlmacenesProperty);
            }
        }
        #endregion
        public ControlAlmacen()
        {
            // Creates the child elements declared in XAML, so they exist before anything binds to
            // them.
            InitializeComponent();

        }
    }
}
