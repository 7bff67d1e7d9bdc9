using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;
using Xamarin.Forms;

namespace Rendara.XamarinViews
{
    /// <summary>
    /// Base of the app's pages. It tells its view model when it appears and goes, asks it before
    /// the back button goes back, and CreateBaseControls lays the "busy" layer (the view model's Busy
    /// and MensajeOcupado) over the page's content.
    /// </summary>
    public class ViewBase : ContentPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as IViewModelBase)?.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            (BindingContext as IViewModelBase)?.OnDisappearing();
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            // On the first page the back button leaves the app, as usual.
            if (!(BindingContext is IViewModelBase viewModel) || (Navigation.NavigationStack.Count <= 1 && Navigation.ModalStack.Count == 0))
            {
                return base.OnBackButtonPressed();
            }
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (await viewModel.ConfirmBackNavigation())
                {
                    await Locator.Instance.Resolve<INavigationService>().NavigateBackAsync();
                }
            });
            return true;
        }

        /// <summary>Puts contenido under the busy layer, as the page's content.</summary>
        protected void CreateBaseControls(View contenido)
        {
            var indicador = new ActivityIndicator { IsRunning = true, Color = Color.White };
            var mensaje = new Label { TextColor = Color.White, HorizontalTextAlignment = TextAlignment.Center };
            mensaje.SetBinding(Label.TextProperty, "MensajeOcupado");
            var capa = new Grid
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.4),
                IsVisible = false,
                Children =
                {
                    new StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        Children = { indicador, mensaje }
                    }
                }
            };
            capa.SetBinding(IsVisibleProperty, "Busy");
            var raiz = new Grid();
            if (contenido != null)
            {
                raiz.Children.Add(contenido);
            }
            raiz.Children.Add(capa);
            Content = raiz;
        }
    }
}
