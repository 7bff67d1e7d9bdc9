/*
 * Backs the shell page and holds the injected side menu view model. On init it runs base
 * initialization under a busy indicator and then navigates to InitialViewModel for the content
 * area. The indicator is cleared in finally even if navigation throws.
 */
using System.Threading.Tasks;
using Almacen.Resources;
using Rendara.XamarinViewModels;

namespace Almacen.ViewModels.Main
{
    public class MainViewModel : ViewModelBase
    {
        private MainMenuViewModel _menuViewModel;

        public MainViewModel(MainMenuViewModel menuViewModel)
        {
            _menuViewModel = menuViewModel;
        }

        public MainMenuViewModel MenuViewModel
        {
            get => _menuViewModel;
            set
            {
                _menuViewModel = value;
                OnPropertyChanged(nameof(MenuViewModel));
            }
        }

        public override async Task InitAsync(object navigationData)
        {
            try
            {
                InitOcupado(AppResource.Cargando);
                await base.InitAsync(navigationData);
                await _navigationService.NavigateToAsync<Main.InitialViewModel>();
            }
            finally
            {
                FinishOcupado();
            }
        }
    }
}
