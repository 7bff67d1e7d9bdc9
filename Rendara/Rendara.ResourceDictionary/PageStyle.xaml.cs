using Xamarin.Forms.Xaml;

namespace Rendara.ResourceDictionary
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageStyle : Xamarin.Forms.ResourceDictionary
    {
        /// <summary>
        /// Loads the styles declared in PageStyle.xaml, compiled at build time.
        /// </summary>
        public PageStyle()
        {
            InitializeComponent();
        }
    }
}
