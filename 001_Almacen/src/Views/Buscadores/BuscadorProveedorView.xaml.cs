/*
 * Page that focuses its search bar on appearing and, while shown, runs the bound view model's
 * search command with no parameter when the search text is cleared to empty or whitespace.
 */
using Almacen.ViewModels.Buscadores;
using Rendara.XamarinViews;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Buscadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuscadorProveedorView : ViewBase
    {
        public BuscadorProveedorView()
        {
            InitializeComponent();

            CreateBaseControls(Content);
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            SearchBar.Focus();
            // Subscribing here and unsubscribing in OnDisappearing attaches the handler once per
            // appearance.
            SearchBar.TextChanged += SearchBar_TextChanged;
        }

        protected override void OnDisappearing()
        {
            SearchBar.TextChanged -= SearchBar_TextChanged;

            base.OnDisappearing();
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Non-blank text returns early, so only clearing the text triggers the search.
            if (!string.IsNullOrWhiteSpace(e.NewTextValue)) return;

            // Any other binding context does nothing.
            if (BindingContext is BuscadorProveedorViewModel viewModel)
                if (viewModel.SearchItem.CanExecute(null))
                    viewModel.SearchItem.Execute(null);
        }
    }
}
