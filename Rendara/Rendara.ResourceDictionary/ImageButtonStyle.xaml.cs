using Xamarin.Forms.Xaml;

namespace Rendara.ResourceDictionary
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageButtonStyle : Xamarin.Forms.ResourceDictionary
    {
        /// <summary>
        /// Loads the styles declared in ImageButtonStyle.xaml, compiled at build time.
        /// </summary>
        public ImageButtonStyle()
        {
            InitializeComponent();
        }
    }
}
