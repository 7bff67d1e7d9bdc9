// Stand-in for Xamarin.CommunityToolkit's Expander (the package is not served here): a Header
// above a Content that a tap on the header shows or hides (IsExpanded), raising Tapped.
using System;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    [ContentProperty(nameof(Content))]
    public class Expander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), null,
            propertyChanged: (b, o, n) => ((Expander)b).Colocar((View)o, (View)n, true));
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), null,
            propertyChanged: (b, o, n) => ((Expander)b).Colocar((View)o, (View)n, false));
        /// <summary>
        /// Here the content is shown or hidden at once; the toolkit's Expander animates its height
        /// instead.
        /// </summary>
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false,
            propertyChanged: (b, o, n) => { var e = (Expander)b; if (e.Content != null) e.Content.IsVisible = (bool)n; });

        private readonly TapGestureRecognizer _toque = new TapGestureRecognizer();

        public event EventHandler Tapped;

        public Expander()
        {
            Spacing = 0;
            _toque.Tapped += (s, e) =>
            {
                IsExpanded = !IsExpanded;
                Tapped?.Invoke(this, e);
            };
        }

        public View Header { get => (View)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

        public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

        private void Colocar(View anterior, View nueva, bool esCabecera)
        {
            if (anterior != null)
            {
                Children.Remove(anterior);
                if (esCabecera) anterior.GestureRecognizers.Remove(_toque);
            }
            if (nueva == null) return;
            if (esCabecera)
            {
                nueva.GestureRecognizers.Add(_toque);
                Children.Insert(0, nueva);
            }
            else
            {
                nueva.IsVisible = IsExpanded;
                Children.Add(nueva);
            }
        }
    }
}
