using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Base
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public abstract partial class BuscadorBaseView : Rendara.XamarinViews.ViewBase
    {
        /// <summary>
        /// Derived screens must assign ItemTemplate.
        /// </summary>
        public BuscadorBaseView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Template para mostrar en la lista según el tipo de item a mostrar.
        /// </summary>
        public Xamarin.Forms.DataTemplate ItemTemplate { 
            get { return _itemTemplate; } 
            // OnPropertyChanged lets the ListView's ItemTemplate binding, which reads this
            // property through x:Reference, pick up templates set after InitializeComponent.
            set { _itemTemplate = value; OnPropertyChanged(); } 
        }

        Xamarin.Forms.DataTemplate _itemTemplate;

    }
}
