using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsBase;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rendara.XamarinNavigationService
{
    /// <summary>How the navigation starts and dresses its pages.</summary>
    public static class ConfigValues
    {
        public static Color NavigationViewBarBackgroundColor { get; set; } = Color.Default;

        public static Color NavigationViewBarTextColor { get; set; } = Color.Default;

        /// <summary>The view model of the page NavigateToStart shows.</summary>
        public static Type StartPageViewModelType { get; set; }

        /// <summary>The pages shown without the navigation bar.</summary>
        public static List<Type> SimplePageViewTypes { get; set; } = new List<Type>();
    }

    /// <summary>
    /// Base of a page with a side menu (Master) and the pages the app opens (Detail): the
    /// navigation puts the first page it opens after it in Detail, within a navigation bar, and
    /// pushes the rest there.
    /// </summary>
#pragma warning disable CS0618 // The app's XAML sets it through MasterDetailPage.Master/Detail.
    public class MasterDetailViewBase : MasterDetailPage
#pragma warning restore CS0618
    {
    }

    /// <summary>
    /// The pages are made from the mappings, their view models from the Locator. The start page
    /// and a page with side menu replace all; any other page is pushed on the current navigation
    /// (the Detail of the side-menu page, or the main navigation page).
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// One view type per view model: mapping the same view model again replaces the earlier
        /// view.
        /// </summary>
        private readonly Dictionary<Type, Type> _vistas = new Dictionary<Type, Type>();

        public void AddPageViewModelMapping(Type viewModelType, Type viewType)
        {
            _vistas[viewModelType] = viewType;
        }

        public async Task NavigateToStart()
        {
            // A null StartPageViewModelType, or one without a mapping, throws in Crear before
            // MainPage changes.
            var (pagina, viewModel) = Crear(ConfigValues.StartPageViewModelType, null, null);
            Application.Current.MainPage = Envolver(pagina);
            await Iniciar(viewModel, null);
        }

        public Task NavigateToAsync<TViewModel>(object parameter = null, object nextParameter = null, string userData = null, bool forceBack = false, bool modal = false)
        {
            return NavigateToAsync(typeof(TViewModel), parameter, nextParameter, userData, forceBack, modal);
        }

        public async Task NavigateToAsync(Type viewModelType, object parameter = null, object nextParameter = null, string userData = null, bool forceBack = false, bool modal = false)
        {
            var navegacion = NavegacionActual();
            var pila = navegacion?.NavigationStack.ToList();
            // The search starts one below the top, so the current page is never the target. The
            // view model's type must match exactly. Example: stack [A,B,C,D] with target B gives
            // index 1.
            var indice = forceBack && pila?.Count > 1 ? pila.FindLastIndex(pila.Count - 2, p => p.BindingContext?.GetType() == viewModelType) : -1;
            if (indice >= 0)
            {
                // Pages between the target and the top are removed first, so a single PopAsync
                // lands on the target. With [A,B,C,D] and index 1, C is removed (Take 4-1-2=1),
                // then D is popped.
                foreach (var encima in pila.Skip(indice + 1).Take(pila.Count - indice - 2))
                {
                    navegacion.RemovePage(encima);
                }
                await navegacion.PopAsync();
                // The reused view model gets nextParameter and userData, then InitAsync, as a
                // newly made one would.
                Preparar(pila[indice].BindingContext, nextParameter, userData);
                await Iniciar(pila[indice].BindingContext, parameter);
                return;
            }

            var (pagina, viewModel) = Crear(viewModelType, nextParameter, userData);
            var principal = Application.Current.MainPage;
            // Without a current navigation, a modal request falls through to the branches below.
            if (modal && navegacion != null)
            {
                await navegacion.PushModalAsync(Envolver(pagina));
            }
            else if (pagina is FlyoutPage || principal == null)
            {
                Application.Current.MainPage = pagina is FlyoutPage ? pagina : Envolver(pagina);
            }
            else if (principal is FlyoutPage conMenu && !(conMenu.Detail is NavigationPage))
            {
                conMenu.Detail = Envolver(pagina);
            }
            else if (navegacion != null)
            {
                await navegacion.PushAsync(Preparada(pagina));
            }
            else
            {
                Application.Current.MainPage = Envolver(pagina);
            }
            // principal was read before the change, so the menu is closed only on a side-menu page
            // that was already showing.
            if (principal is FlyoutPage menu)
            {
                menu.IsPresented = false;
            }
            await Iniciar(viewModel, parameter);
        }

        public Task NavigateToItemAsync<TViewModel>(object id)
        {
            return NavigateToAsync<TViewModel>(id);
        }

        public async Task NavigateToPopupAsync<TViewModel>(object parameter)
        {
            var (pagina, viewModel) = Crear(typeof(TViewModel), null, null);
            if (pagina is PopupPage popup)
            {
                await PopupNavigation.Instance.PushAsync(popup);
            }
            else
            {
                await NavegacionActual().PushModalAsync(Envolver(pagina));
            }
            await Iniciar(viewModel, parameter);
        }

        public async Task NavigateBackAsync()
        {
            var navegacion = NavegacionActual();
            if (navegacion == null)
            {
                return;
            }
            if (navegacion.ModalStack.Count > 0)
            {
                await navegacion.PopModalAsync();
            }
            else if (navegacion.NavigationStack.Count > 1)
            {
                await navegacion.PopAsync();
            }
        }

        public Task RemoveLastFromBackStackAsync()
        {
            var navegacion = NavegacionActual();
            var pila = navegacion?.NavigationStack;
            if (pila != null && pila.Count > 1)
            {
                navegacion.RemovePage(pila[pila.Count - 2]);
            }
            return Task.CompletedTask;
        }

        /// <summary>The navigation the app's pages are pushed on.</summary>
        private static INavigation NavegacionActual()
        {
            var principal = Application.Current?.MainPage;
            // A side-menu page with no Detail falls back to its own navigation.
            return ((principal as FlyoutPage)?.Detail ?? principal)?.Navigation;
        }

        private (Page, object) Crear(Type viewModelType, object nextParameter, string userData)
        {
            if (viewModelType == null || !_vistas.TryGetValue(viewModelType, out var tipoVista))
            {
                throw new InvalidOperationException($"No hay ninguna página para el view model {viewModelType?.Name}.");
            }
            var viewModel = Locator.Instance.Resolve(viewModelType);
            // Parameter and Mensaje are set before the page exists, so they are in place when
            // BindingContext is assigned below.
            Preparar(viewModel, nextParameter, userData);
            var pagina = (Page)Activator.CreateInstance(tipoVista);
            pagina.BindingContext = viewModel;
            return (pagina, viewModel);
        }

        private static void Preparar(object viewModel, object nextParameter, string userData)
        {
            if (viewModel is ViewModelBase baseViewModel)
            {
                baseViewModel.Parameter = nextParameter;
                baseViewModel.Mensaje = userData;
            }
        }

        private static Task Iniciar(object viewModel, object parameter)
        {
            // A view model that isn't an IViewModelBase gets a completed task, so every caller can
            // await.
            return (viewModel as IViewModelBase)?.InitAsync(parameter) ?? Task.CompletedTask;
        }

        private static Page Preparada(Page pagina)
        {
            // Exact type match: a subclass of a listed page keeps the bar.
            if (ConfigValues.SimplePageViewTypes?.Contains(pagina.GetType()) == true)
            {
                NavigationPage.SetHasNavigationBar(pagina, false);
            }
            return pagina;
        }

        private static NavigationPage Envolver(Page pagina)
        {
            return new NavigationPage(Preparada(pagina))
            {
                BarBackgroundColor = ConfigValues.NavigationViewBarBackgroundColor,
                BarTextColor = ConfigValues.NavigationViewBarTextColor
            };
        }
    }
}
