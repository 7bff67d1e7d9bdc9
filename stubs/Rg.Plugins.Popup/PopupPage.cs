// Stand-in for Rg.Plugins.Popup (not served here): a popup page and the stack of open popups, kept
// in memory. Pushing a popup makes it appear and removing it makes it disappear; nothing is drawn.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        /// <summary>A tap outside the popup: it closes when this answers true.</summary>
        protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;
    }
}

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; set; } = new PilaPopups();

        private class PilaPopups : IPopupNavigation
        {
            private readonly List<PopupPage> _pila = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => _pila;

            public Task PushAsync(PopupPage page, bool animate = true)
            {
                _pila.Add(page);
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                if (_pila.Remove(page))
                {
                    page.SendDisappearing();
                }
                return Task.CompletedTask;
            }
        }
    }
}
