/*
 * Backs the side menu. The menu is loaded once in the constructor, and the user and subscription
 * are read straight from GlobalValues. A list selection arrives through the SelectedMenu setter,
 * which navigates and then clears the selection. Separate commands handle logout, which needs a
 * connection and a confirmation, and opening the options page.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Almacen.Models;
using Almacen.Resources;
using Almacen.Services.Menu;
using Almacen.Services.WebService;
using Almacen.ViewModels.Opciones;
using Rendara.XamarinViewModels;
using Xamarin.Forms;

namespace Almacen.ViewModels.Main
{
    public class MainMenuViewModel : ViewModelBase
    {
        private readonly IMenuService _menuService;
        private readonly IWebService _webService;

        public ICommand Logout { get; set; }
        public ICommand Configuracion { get; set; }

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

        private CustomMenuItem _selectedMenu;
        /// <summary>
        /// The getter returns the field; the setter never stores the value and only starts
        /// navigation. A null pushed back by the view after a reset is ignored.
        /// </summary>
        public CustomMenuItem SelectedMenu
        {
            get => _selectedMenu;
            set
            {
                if (value == null)
                {
                    return;
                }
                SelectMenu(value);
            }
        }

        /// <summary>
        /// No change notification is raised, so the value shown is whatever GlobalValues holds when
        /// the binding reads it.
        /// </summary>
        public string Usuario
        {
            get => GlobalValues.Usuario;
        }
        public string Suscripcion
        {
            get => GlobalValues.Suscripcion;
        }

        public MainMenuViewModel(IMenuService menuService, IWebService webService)
        {
            _menuService = menuService;
            _webService = webService;

            Menu = _menuService.LoadMenu();
        }

        protected override void CreateCommands()
        {
            Logout = new Command(LogoutExecute);
            Configuracion = new Command(NavigateToOpciones);
        }

        /// <summary>
        /// The busy indicator covers only the remote logout call, not the connectivity check or the
        /// confirmation. A false result shows an error and stays on the page.
        /// </summary>
        private async void LogoutExecute(object obj)
        {
            if (await _webService.ComprobarConexion())
            {
                if (!await _dialogService.ConfirmationAction(AppResource.AskLogout, AppResource.CerrarSesion))
                {
                    return;
                }
                bool response;

                try
                {
                    InitOcupado(AppResource.CerrandoSesion);
                    response = await _webService.LogOut();
                }
                finally
                {
                    FinishOcupado();
                }

                if (response)
                {
                    await _navigationService.NavigateToStart();
                }
                else
                {
                    _dialogService.ShowError(AppResource.LogoutErrMsg, true);
                }
            }
            else
            {
                await _dialogService.ShowAlertAsync(AppResource.OfflineLogoutMsg, AppResource.OfflineLoginTitle, AppResource.Aceptar);
            }
        }

        private async void NavigateToOpciones()
        {
            await _navigationService.NavigateToAsync<OpcionesViewModel>();
        }

        /// <summary>
        /// The selection is cleared whether or not navigation happened, so the same item can be
        /// picked again. Items without a PageType do nothing.
        /// </summary>
        private async void SelectMenu(CustomMenuItem selectedMenu)
        {
            if (selectedMenu.PageType != null)
            {
                await _navigationService.NavigateToAsync(selectedMenu.PageType);
            }
            _selectedMenu = null;
            OnPropertyChanged(nameof(SelectedMenu));
        }
    }
}
