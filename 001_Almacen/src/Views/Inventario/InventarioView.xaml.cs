/*
 * Code-behind for an inventory page that keeps the barcode entry focused so scans land in it.
 * Focus changes swap which of a label and a button is visible. The view model can send a
 * PONER_FOCO message to return focus to the entry. The subscription is added on construction and
 * on each appearance, and removed when the page disappears.
 */
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Inventario;
using Almacen.Views.Inventario;
using Rendara.XamarinEncrypting;
using Rendara.XamarinNavigationService;
using Rendara.XamarinViews;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Inventario
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InventarioView : ViewBase
    {
        public InventarioView()
        {
            InitializeComponent();

            // Content is only filled once InitializeComponent has loaded the XAML, so this call
            // must follow it.
            base.CreateBaseControls(this.Content);

            // While the entry has focus the label shows; once focus is lost the button returns so
            // the user can tap it to refocus.
            barcodeEntry.Focused += (object sender, FocusEventArgs args) =>
            {
                barcodeLabel.IsVisible = true;
                barcodeButton.IsVisible = false;
            };

            barcodeEntry.Unfocused += (object sender, FocusEventArgs args) =>
            {
                barcodeLabel.IsVisible = false;
                barcodeButton.IsVisible = true;
            };

            MessagingCenter.Subscribe<InventarioViewModel>(this, Helpers.MessageNames.PONER_FOCO, (o) =>
            {
                // The sender and event arguments are passed as null, which works because the
                // handler ignores both.
                Button_OnClicked(null, null);
            });

            barcodeEntry.Focus();
        }

        private void Button_OnClicked(object sender, EventArgs e)
        {
            barcodeEntry.Focus();
        }

        protected override void OnAppearing()
        {
            // The subscription is added again here because OnDisappearing removes it, so a page
            // shown again still reacts to the message.
            MessagingCenter.Subscribe<InventarioViewModel>(this, Helpers.MessageNames.PONER_FOCO, (o) =>
            {
                Button_OnClicked(null, null);
            });

            base.OnAppearing();

            barcodeEntry.Focus();
        }

        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<InventarioViewModel>(this, Helpers.MessageNames.PONER_FOCO);

            base.OnDisappearing();
        }
    }
}
