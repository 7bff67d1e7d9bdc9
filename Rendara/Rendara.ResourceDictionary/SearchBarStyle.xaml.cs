using Xamarin.Forms.Xaml;

namespace Rendara.ResourceDictionary
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchBarStyle : Xamarin.Forms.ResourceDictionary
    {
        /// <summary>
        /// Loads the styles declared in SearchBarStyle.xaml, compiled at build time.
        /// </summary>
        public SearchBarStyle()
        {
            InitializeComponent();
        }
    }
}
