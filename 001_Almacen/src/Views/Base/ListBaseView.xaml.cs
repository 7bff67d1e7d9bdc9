/*
 * Abstract base view for list screens that exposes a replaceable item template and keeps its
 * animation running only between appearing and disappearing.
 */
using Rendara.XamarinViews;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Base
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public abstract partial class ListBaseView : ViewBase
    {
        DataTemplate _itemTemplate;
        /// <summary>
        /// The setter raises change notification on every assignment, including the same template
        /// again, so bindings pick up templates set after construction.
        /// </summary>
        public DataTemplate ItemTemplate { get =>  _itemTemplate; set { _itemTemplate = value; OnPropertyChanged(nameof(ItemTemplate)); } }
        
        public ListBaseView()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            animation.StartAnimation();
        }

        protected override void OnDisappearing()
        {
            // The animation stops before base disappearing runs, the reverse of the start order.
            animation.StopAnimation();
            base.OnDisappearing();
        }
    }
}
