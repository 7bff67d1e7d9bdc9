/*
 * Defines a reusable search view, built on ViewBase, whose compiled XAML layout is set up from
 * outside through properties: the search bar's placeholder and visibility, the add button's
 * visibility and image, top and bottom content views, and a row template. Every option except the
 * row template is a BindableProperty with a OneWay default binding mode, so pages can bind or
 * style it. The wrapper properties read and write through GetValue and SetValue, then raise
 * PropertyChanged by name.
 */
using Rendara.ControlsNuGet.Base.View;
using Rendara.ResourceDictionary;
using Rendara.XamarinViews;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Rendara.ControlsNuGet.Base.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuscadorBaseView : ViewBase
    {
        public BuscadorBaseView()
        {
            // InitializeComponent loads the layout compiled from the paired XAML, as
            // XamlCompilation requests. It must run before any named element of that layout is
            // touched.
            InitializeComponent();

        }

        /// <summary>Template for the list rows.</summary>
        private DataTemplate _itemTemplate;
        /// <summary>
        /// Unlike the other options, this is a plain field-backed property rather than a
        /// BindableProperty, so it can be assigned directly but cannot be the target of a binding.
        /// The setter raises PropertyChanged itself so that anything bound to ItemTemplate picks up
        /// a new template.
        /// </summary>
        public DataTemplate ItemTemplate { get { return _itemTemplate; } set { _itemTemplate=value; OnPropertyChanged("ItemTemplate"); } }

        /// <summary>
        /// Placeholder text of the search bar
        /// </summary>
        public static readonly BindableProperty PlaceholderSearchBarProperty =
                      BindableProperty.Create("PlaceholderSearchBar", typeof(string), typeof(BuscadorBaseView), string.Empty, BindingMode.OneWay, null, null);
        public string PlaceholderSearchBar
        {
            get
            {
                // The stored value defaults to an empty string and goes through ToString before
                // being returned.
                return (string)GetValue(PlaceholderSearchBarProperty).ToString();
            }
            set
            {
                // SetValue stores the text in the bindable property system, where bindings and
                // styles aimed at PlaceholderSearchBarProperty also write.
                SetValue(PlaceholderSearchBarProperty, (string)value);
                OnPropertyChanged("PlaceholderSearchBar");
            }
        }

        /// <summary>
        /// Visibility of the search bar
        /// </summary>
        public static readonly BindableProperty VisibilitySearcherProperty =
                      BindableProperty.Create("VisibilitySearcher", typeof(bool), typeof(BuscadorBaseView), null, BindingMode.OneWay, null, null);
        public bool VisibilitySearcher
        {
            get
            {
                // The stored object is cast back to bool, so callers see whatever was last set by
                // code, a binding or a style.
                return (bool)GetValue(VisibilitySearcherProperty);
            }
            set
            {
                SetValue(VisibilitySearcherProperty, (bool)value);
                OnPropertyChanged("VisibilitySearcher");
            }
        }

        /// <summary>
        /// Visibility of the add button
        /// </summary>
        public static readonly BindableProperty VisibleAddLineaProperty =
                      BindableProperty.Create("VisibleAddLinea", typeof(bool), typeof(BuscadorBaseView), null, BindingMode.OneWay, null, null);
        public bool VisibleAddLinea
        {
            get
            {
                // Follows the same pattern as VisibilitySearcher: the boxed value is unboxed to
                // bool on every read.
                return (bool)GetValue(VisibleAddLineaProperty);
            }
            set
            {
                SetValue(VisibleAddLineaProperty, (bool)value);
                OnPropertyChanged("VisibleAddLinea");
            }
        }

        /// <summary>
        /// Image of the add button
        /// </summary>
        public static readonly BindableProperty AddImageProperty =
                      BindableProperty.Create("AddImage", typeof(ImageSource), typeof(BuscadorBaseView), null, BindingMode.OneWay, null, null);
        public ImageSource AddImage
        {
            get
            {
                return (ImageSource)GetValue(AddImageProperty);
            }
            set
            {
                SetValue(AddImageProperty, (ImageSource)value);
                OnPropertyChanged("AddImage");
            }
        }

        /// <summary>
        /// Content shown above the search bar
        /// </summary>
        public static readonly BindableProperty TopContentProperty =
                      BindableProperty.Create("TopContent", typeof(Xamarin.Forms.View), typeof(BuscadorBaseView), null, BindingMode.OneWay, null, null);
        /// <summary>
        /// Accepts any Xamarin.Forms.View, so a caller can inject a whole subtree of controls. The
        /// default is null, meaning no view has been supplied.
        /// </summary>
        public Xamarin.Forms.View TopContent
        {
            get
            {
                return (Xamarin.Forms.View)GetValue(TopContentProperty);
            }
            set
            {
                SetValue(TopContentProperty, (Xamarin.Forms.View)value);
                OnPropertyChanged("TopContent");
            }
        }

        /// <summary>
        /// Content shown below the list
        /// </summary>
        public static readonly BindableProperty BottomContentProperty =
                      BindableProperty.Create("BottomContent", typeof(Xamarin.Forms.View), typeof(BuscadorBaseView), null, BindingMode.OneWay, null, null);
        /// <summary>
        /// Mirrors TopContent: it holds an arbitrary View, defaults to null, and raises a change
        /// notification after each set.
        /// </summary>
        public Xamarin.Forms.View BottomContent
        {
            get
            {
                return (Xamarin.Forms.View)GetValue(BottomContentProperty);
            }
            set
            {
                SetValue(BottomContentProperty, (Xamarin.Forms.View)value);
                OnPropertyChanged("BottomContent");
            }
        }

    }
}
