/*
 * Holds the home page menu and handles what is picked from it. On init it takes the menu from
 * IMenuService and adds a configuration entry and a logout entry, with images from the application
 * resources. A selection either logs out, when it matches the logout text, or navigates to the
 * item's PageType. Logout needs a connection and a confirmation before the web service call and
 * the return to the start page, all under a busy indicator. It also holds an OpcionesUsuario whose
 * last-sync date is exposed for binding.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Almacen.Models;
using Almacen.Services.Menu;
using Almacen.Services.WebService;
using Rendara.XamarinResources.ImageResource;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModels;
using Almacen.ViewModels.Opciones;
using Xamarin.Forms;
using Almacen.Resources;

namespace Almacen.ViewModels.Main
{
    public class InitialViewModel : ViewModelBase
    {
        private readonly IMenuService _menuService;
        private readonly ISqliteService _sqliteService;
        private readonly IWebService _webService;

        /// <summary>
        /// The setter also raises FechaUltimaSincronizacion, because that property reads through
        /// this object.
        /// </summary>
        private OpcionesUsuario _opcionesUsuario;
        private OpcionesUsuario OpcionesUsuario
        {
            get => _opcionesUsuario;
            set
            {
                _opcionesUsuario = value;
                OnPropertyChanged(nameof(OpcionesUsuario));
                OnPropertyChanged(nameof(FechaUltimaSincronizacion));
            }
        }

        public DateTime? FechaUltimaSincronizacion
        {
            get => OpcionesUsuario.FechaUltimaSincronizacion;
            set
            {
                // With no options object, a new date is ignored instead of stored.
                if (OpcionesUsuario == null)
                {
                    return;
                }

                OpcionesUsuario.FechaUltimaSincronizacion = value;
                OnPropertyChanged(nameof(FechaUltimaSincronizacion));
            }
        }

        private ObservableCollection<CustomMenuItem> _menu;

        public ObservableCollection<CustomMenuItem> Menu
        {
            get => _menu;
            set
            {
                _menu = value;
                OnPropertyChanged(nameof(Menu));
            }
        }

        public ICommand SelectMenuCommand { get; set; }

        public InitialViewModel(ISqliteService sqliteService, IMenuService menuService, IWebService webService)
        {
            _sqliteService = sqliteService;
            _menuService = menuService;
            _webService = webService;

            // Starts with an empty options object so FechaUltimaSincronizacion has something to
            // read before any data is loaded.
            OpcionesUsuario = new OpcionesUsuario();
        }

        protected override void CreateCommands()
        {
            base.CreateCommands();
            SelectMenuCommand = new Command(SelectMenu);
        }

        public override async Task InitAsync(object navigationData)
        {
            await base.InitAsync(navigationData);
            LoadMenu();
        }

        private void LoadMenu()
        {
            Menu = _menuService.LoadMenu();
            // Appended after the service's entries, so configuration and logout always come last.
            Menu.Add(new CustomMenuItem(AppResource.Configuracion, typeof(OpcionesViewModel), BaseImageResourceExtension.GetImage((FileImageSource)Application.Current.Resources["blueConfig"])));
            // The logout entry has no PageType, so SelectMenu can only recognise it by its display
            // name.
            Menu.Add(new CustomMenuItem(AppResource.CerrarSesion, null, BaseImageResourceExtension.GetImage((FileImageSource)Application.Current.Resources["blueLogout"])));
        }
        
        private async Task SaveOpcionesUsuario()
        {
            try
            {
                await _sqliteService.SaveItemAsync<Models.OpcionesUsuario>(OpcionesUsuario);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InitialViewModel).ToString(), "SaveOpcionesUsuario", ex);
            }
        }

        public async void SelectMenu(object obj)
        {
            // Ignores a command parameter that is not a CustomMenuItem.
            if (!(obj is CustomMenuItem selectedMenu))
            {
                return;
            }

            // Compares against the localized logout text, so any item with that exact name
            // triggers logout.
            if (selectedMenu.Name == AppResource.CerrarSesion)
            {
                await Logout();
                return;
            }
            else if (selectedMenu.PageType != null)
            {
                await _navigationService.NavigateToAsync(selectedMenu.PageType);
            }
        }

        private async Task Logout()
        {
            try
            {
                InitOcupado(AppResource.CerrandoSesion);

                // When offline, only an alert is shown and the session stays open. When online, a
                // cancelled confirmation also leaves it open.
                if (await _webService.ComprobarConexion())
                {
                    if (await _dialogService.ConfirmationAction(AppResource.AskLogout, AppResource.CerrarSesion))
                    {
                        if (await _webService.LogOut())
                        {
                            await _navigationService.NavigateToStart();
                        }
                        else
                        {
                            // A failed remote logout keeps the user on the current page and shows
                            // an error.
                            _dialogService.ShowError(AppResource.LogoutErrMsg, true);
                        }
                    }
                }
                else
                {
                    await _dialogService.ShowAlertAsync(AppResource.OfflineLogoutMsg, AppResource.OfflineLoginTitle, AppResource.Aceptar);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(InitialViewModel).ToString(),"Logout",ex);
            }
            finally
            {
                FinishOcupado();
            }
        }
    }
}
