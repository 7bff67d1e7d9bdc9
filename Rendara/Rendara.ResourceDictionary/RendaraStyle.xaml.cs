using Xamarin.Forms.Xaml;

namespace Rendara.ResourceDictionary
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RendaraStyle : Xamarin.Forms.ResourceDictionary
    {
        /// <summary>
        /// Loads the styles declared in RendaraStyle.xaml, compiled at build time.
        /// </summary>
        public RendaraStyle()
        {
            InitializeComponent();
        }
    }
}
