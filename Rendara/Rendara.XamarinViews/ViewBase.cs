using Xamarin.Forms;

namespace Rendara.XamarinViews
{
    /// <summary>
    /// Base of the app's pages.
    /// </summary>
    public class ViewBase : ContentPage
    {
    }
}
