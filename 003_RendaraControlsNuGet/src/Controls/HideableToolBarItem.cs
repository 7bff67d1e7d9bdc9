using Xamarin.Forms;

namespace Rendara.ControlsNuGet.Controls
{
    /// <summary>
    /// Toolbar item that can be hidden: while IsVisible is false it is taken out of its page's
    /// toolbar, and it goes back when IsVisible turns true. It needs the page as its Parent.
    /// </summary>
    public class HideableToolBarItem : ToolbarItem
    {
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create("IsVisible", typeof(bool), typeof(HideableToolBarItem), true,
            propertyChanged: (bindable, oldValue, newValue) => ((HideableToolBarItem)bindable).ActualizarVisibilidad());

        private Page _pagina;

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // The page is kept, since leaving the toolbar takes the item's Parent away.
            if (Parent is Page pagina)
            {
                _pagina = pagina;
                // Its BindingContext is set by hand to follow the page's once that has changed, so
                // the page skips it while it gives its context to its toolbar items one by one,
                // and where the item's move is not deferred (no main looper) it still happens
                // outside that loop.
                BindingContext = pagina.BindingContext;
                pagina.PropertyChanged -= PaginaCambiada;
                pagina.PropertyChanged += PaginaCambiada;
            }
        }

        private void PaginaCambiada(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(BindingContext))
                BindingContext = _pagina.BindingContext;
        }

        private void ActualizarVisibilidad()
        {
            if (_pagina == null)
                return;

            // The binding that sets IsVisible may run while the page goes through its toolbar
            // items (giving them its BindingContext): the toolbar changes after that loop.
            Device.BeginInvokeOnMainThread(() =>
            {
                var items = _pagina.ToolbarItems;
                if (IsVisible && !items.Contains(this))
                    items.Add(this);
                else if (!IsVisible && items.Contains(this))
                    items.Remove(this);
            });
        }
    }
}
