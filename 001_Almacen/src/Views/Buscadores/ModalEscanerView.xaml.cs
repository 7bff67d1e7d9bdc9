/*
 * A popup offered after a scan: its buttons dim the popup behind a busy overlay, take the popup
 * off the Rg.Plugins.Popup stack, then hand the view model one ModalEscanerDecisionEnum choice,
 * and the overlay is always cleared afterwards. Cancel only closes the popup, and the hardware
 * back button is ignored.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Almacen.Models.Enumerados;
using Almacen.Resources;
using Almacen.ViewModels.Inventario;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Buscadores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModalEscanerView : PopupPage
    {
        public ModalEscanerView()
        {
            InitializeComponent();
            // Tapping outside the popup closes it.
            CloseWhenBackgroundIsClicked = true;
        }

        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }

        private async void Cancel_Clicked(object sender, EventArgs e)
        {
            // Runs the base background-click handling before the explicit removal below.
            base.OnBackgroundClicked();
            try
            {
                InitOcupado(AppResource.Cargando);
                await HidePopUpAsync(0);
            }
            finally
            {
                // Because this is in finally, the overlay is cleared even if removing the popup
                // throws.
                FinishOcupado();
            }
        }

        private async void NewProduct_Clicked(object sender, EventArgs e)
        {
            try
            {
                InitOcupado(AppResource.Cargando);
                // The popup leaves the stack before the view model gets the decision, so
                // NewArticulo runs with this popup no longer shown.
                await HidePopUpAsync(0);
                ((ModalEscanerViewModel)BindingContext).NewArticulo(ModalEscanerDecisionEnum.NuevoProducto);
            }
            finally
            {
                FinishOcupado();
            }
        }


        private async void NewProduct2N_Clicked(object sender, EventArgs e)
        {
            try
            {
                InitOcupado(AppResource.Cargando);
                await HidePopUpAsync(0);
                ((ModalEscanerViewModel)BindingContext).NewArticulo(ModalEscanerDecisionEnum.NuevoProducto2N);
            }
            finally
            {
                FinishOcupado();
            }
        }


        private async void AddBarCode_Clicked(object sender, EventArgs e)
        {
            try
            {
                InitOcupado(AppResource.Cargando);
                await HidePopUpAsync(0);
                ((ModalEscanerViewModel)BindingContext).NewArticulo(ModalEscanerDecisionEnum.NuevoCodigoBarrasProductoExistente);
            }
            finally
            {
                FinishOcupado();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// Every caller passes 0, so the delay only yields once before removal.
        /// </summary>
        private async Task HidePopUpAsync(int delay)
        {
            await Task.Delay(delay);

            // The Contains check skips removal when the page is already gone, for example after a
            // background tap closed it.
            if (PopupNavigation.Instance.PopupStack.Contains(this))
            {
                await PopupNavigation.Instance.RemovePageAsync(this);
            }
        }

        /// <summary>
        /// Returning true consumes the back press, so only the buttons or a background tap close
        /// the popup.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            //if a modal pops up, default back button will do nothing
            return true;
        }


        private void FinishOcupado()
        {
            busySl.IsVisible = false;
            busyIndicator.IsVisible = false;
            busyIndicator.IsRunning = false;
            busyMessage.Text = string.Empty;
            popupGrid.Opacity = 1.0;
        }
        /// <summary>
        /// Sets the same properties FinishOcupado resets, dimming popupGrid to 0.2 opacity while
        /// busy.
        /// </summary>
        private void InitOcupado(string cargando)
        {
            busyIndicator.IsVisible = true;
            busyIndicator.IsRunning = true;
            busyMessage.Text = cargando;
            popupGrid.Opacity = 0.2;
            busySl.IsVisible = true;
        }
    }
}
