using Xamarin.Forms.Xaml;

namespace Rendara.ResourceDictionary
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Colours : Xamarin.Forms.ResourceDictionary
    {
        /// <summary>
        /// Loads the resources declared in Colours.xaml, compiled at build time.
        /// </summary>
        public Colours()
        {
            InitializeComponent();
        }
    }
}
