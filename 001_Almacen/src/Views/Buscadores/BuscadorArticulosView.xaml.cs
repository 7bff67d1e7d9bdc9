/*
 * A search page that focuses its search bar when shown and reruns the view model's search command
 * whenever the text becomes blank.
 */
using Almacen.ViewModels.Buscadores;
using Rendara.XamarinViews;
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace Almacen.Views.Buscadores
{
    public partial class BuscadorArticulosView : ViewBase
    {

        public BuscadorArticulosView()
        {
            InitializeComponent();
            CreateBaseControls(Content);
        }
        
        protected override void OnAppearing()
        {
            base.OnAppearing();
            SearchBar.Focus();
            // Attached here and detached on disappearing, so the handler runs only while visible
            // and repeated appearances don't stack handlers.
            SearchBar.TextChanged += SearchBar_TextChanged;
        }

        protected override void OnDisappearing()
        {
            SearchBar.TextChanged -= SearchBar_TextChanged;
            base.OnDisappearing();
        }
        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only empty or whitespace text triggers a search here; typed text does nothing in
            // this handler.
            if (String.IsNullOrWhiteSpace(e.NewTextValue))
            {
                var viewModel = BindingContext as BuscadorArticulosViewModel;
                if (viewModel.SearchItem.CanExecute(null))
                {
                    viewModel.SearchItem.Execute(null);
                }
            }
        }
    }
}
