using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rendara.XamarinNavigationService;
using Rendara.XamarinViewModels;
using Xamarin.Forms;
using Xunit;

namespace Almacen.Mobile.Tests
{
    public class NavegacionTests
    {
        public abstract class ViewModelPrueba : ViewModelBase
        {
            /// <summary>
            /// Keeps the navigationData that InitAsync receives, for the checks.
            /// </summary>
            public object Recibido;

            public override Task InitAsync(object navigationData)
            {
                Recibido = navigationData;
                return base.InitAsync(navigationData);
            }
        }

        public class InicioViewModel : ViewModelPrueba { }
        public class FichaViewModel : ViewModelPrueba { }
        public class ListaViewModel : ViewModelPrueba { }
        public class MenuViewModel : ViewModelPrueba { }

        public class InicioVista : ContentPage { }
        public class FichaVista : ContentPage { }
        public class ListaVista : ContentPage { }

        public class MenuVista : MasterDetailViewBase
        {
            public MenuVista()
            {
                // A Master without a Title is rejected by Xamarin.Forms.
                Master = new ContentPage { Title = "Menú" };
                Detail = new ContentPage();
            }
        }

        private readonly NavigationService _navegacion = new NavigationService();
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with its own app and
        /// stack.
        /// </summary>
        private readonly Application _aplicacion = PlataformaPrueba.NuevaAplicacion();

        public NavegacionTests()
        {
            // ConfigValues is static. Pages listed in SimplePageViewTypes open without a
            // navigation bar.
            ConfigValues.StartPageViewModelType = typeof(InicioViewModel);
            ConfigValues.SimplePageViewTypes = new List<System.Type> { typeof(InicioVista) };
            _navegacion.AddPageViewModelMapping(typeof(InicioViewModel), typeof(InicioVista));
            _navegacion.AddPageViewModelMapping(typeof(FichaViewModel), typeof(FichaVista));
            _navegacion.AddPageViewModelMapping(typeof(ListaViewModel), typeof(ListaVista));
            _navegacion.AddPageViewModelMapping(typeof(MenuViewModel), typeof(MenuVista));
        }

        private IReadOnlyList<Page> Pila => _aplicacion.MainPage.Navigation.NavigationStack;

        [Fact]
        public async Task AbreLaPaginaDeCadaViewModel_ConSusValores_YVuelveAtras()
        {
            await _navegacion.NavigateToStart();
            var inicio = Assert.IsType<InicioVista>(Pila.Single());
            Assert.False(NavigationPage.GetHasNavigationBar(inicio));

            // The first value goes to InitAsync, the second to Parameter and the third to Mensaje.
            await _navegacion.NavigateToAsync<FichaViewModel>("articulo 7", false, "mensaje-1");
            var ficha = Assert.IsType<FichaViewModel>(Pila.Last().BindingContext);
            Assert.IsType<FichaVista>(Pila.Last());
            Assert.Equal(("articulo 7", (object)false, "mensaje-1"), (ficha.Recibido, ficha.Parameter, ficha.Mensaje));

            await _navegacion.NavigateBackAsync();
            Assert.IsType<InicioVista>(Pila.Single());

            // Ficha, then Lista; taking out the page under Lista leaves Inicio, Lista.
            await _navegacion.NavigateToAsync<FichaViewModel>();
            await _navegacion.NavigateToAsync<ListaViewModel>();
            // This removes the page under the top one, not the top page.
            await _navegacion.RemoveLastFromBackStackAsync();
            Assert.Equal(new[] { typeof(InicioVista), typeof(ListaVista) }, Pila.Select(p => p.GetType()));

            // forceBack goes back to the start page already open, with the new values.
            await _navegacion.NavigateToAsync<FichaViewModel>();
            await _navegacion.NavigateToAsync<InicioViewModel>("de vuelta", forceBack: true);
            Assert.Same(inicio, Pila.Single());
            Assert.Equal("de vuelta", ((InicioViewModel)inicio.BindingContext).Recibido);
        }

        [Fact]
        public async Task ConMenuLateral_LaPrimeraPaginaVaAlDetalleYLasDemasSeApilanEnEl()
        {
            await _navegacion.NavigateToStart();
            // The menu page replaces MainPage instead of being pushed.
            await _navegacion.NavigateToAsync<MenuViewModel>();
            var menu = Assert.IsType<MenuVista>(_aplicacion.MainPage);

            await _navegacion.NavigateToAsync<ListaViewModel>();
            await _navegacion.NavigateToAsync<FichaViewModel>();

            Assert.Same(menu, _aplicacion.MainPage);
            // The first page after the menu becomes the Detail root, and later ones are pushed on
            // its stack.
            Assert.Equal(new[] { typeof(ListaVista), typeof(FichaVista) }, menu.Detail.Navigation.NavigationStack.Select(p => p.GetType()));
            await _navegacion.NavigateBackAsync();
            // Going back pops inside Detail and leaves the menu in place.
            Assert.IsType<ListaVista>(menu.Detail.Navigation.NavigationStack.Single());
        }
    }
}
