using Rendara.XamarinViewModelsBase;
using Xunit;

namespace Almacen.Mobile.Tests
{
    public class LocatorTests
    {
        public interface IRepositorio { }

        public class Repositorio : IRepositorio { }

        public interface ISinRegistrar { }

        public class Auxiliar { }

        /// <summary>A view model the app never registers, with the services it needs.</summary>
        public class FichaViewModel
        {
            /// <summary>
            /// Resolve uses the constructor with parameters, not this one, as the checks below
            /// show.
            /// </summary>
            public FichaViewModel() { }

            public FichaViewModel(IRepositorio repositorio, Auxiliar auxiliar, ISinRegistrar sinRegistrar)
            {
                Repositorio = repositorio;
                Auxiliar = auxiliar;
                SinRegistrar = sinRegistrar;
            }

            public IRepositorio Repositorio { get; }
            public Auxiliar Auxiliar { get; }
            public ISinRegistrar SinRegistrar { get; }
        }

        [Fact]
        public void Resolve_ConstruyeLoNoRegistradoConSusDependencias_YRespetaSingleton()
        {
            var locator = new Locator();
            locator.Register<IRepositorio, Repositorio>();

            // The registered interface gets its class, the concrete Auxiliar is built, and the
            // unregistered interface is left null.
            var viewModel = locator.Resolve<FichaViewModel>();

            Assert.IsType<Repositorio>(viewModel.Repositorio);
            Assert.NotNull(viewModel.Auxiliar);
            Assert.Null(viewModel.SinRegistrar);
            // Plain Register hands out a new instance on each resolve.
            Assert.NotSame(viewModel.Repositorio, locator.Resolve<IRepositorio>());

            locator.RegisterSingleton<IRepositorio, Repositorio>();
            // The singleton registration replaces the earlier one and is also used when building
            // the view model.
            Assert.Same(locator.Resolve<IRepositorio>(), locator.Resolve<FichaViewModel>().Repositorio);
        }
    }
}
