/*
 * Lets the user give a barcode either by typing it or by pointing the camera at it. Both inputs
 * end in ProcessBarras on the main thread, which hands the code to the view model's
 * ReadCodigoBarras command. Event handlers are attached on appearing and detached on disappearing,
 * and scanning is restarted on each appearance.
 */
using System;
using Almacen.ViewModels.Buscadores;
using Rendara.XamarinViews;
using Rendara.ControlsNuGet.Controls;
using Xamarin.Forms;
using ZXing;

using ZXing.Net.Mobile.Forms;

namespace Almacen.Views.Buscadores
{
    public partial class LectorCodigoBarrasView : ViewBase
    {

        public LectorCodigoBarrasView() : base()
        {

                        this.InitializeComponent();

                        this.CreateBaseControls(this.Content);

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // These subscriptions are removed in OnDisappearing, so each appearance subscribes
            // once.
            this.entryCodigoBarras.Completed += EntryCodigoBarras_Completed;
            this.overlayCodigoBarras.FlashButtonClicked += OverlayCodigoBarras_FlashButtonClicked;
            this.lectorCodigoBarras.OnScanResult += LectorCodigoBarras_OnScanResult;

            // ProcessBarras stops scanning when a code is accepted, so scanning has to be turned
            // back on here.
            this.lectorCodigoBarras.IsScanning = true;

            this.AddParentToToolBarItem();
        }

        protected override void OnDisappearing()
        {
            // Clearing the entry means a later appearance starts with an empty field.
            this.entryCodigoBarras.Text = string.Empty;

            this.entryCodigoBarras.Completed -= EntryCodigoBarras_Completed;
            this.overlayCodigoBarras.FlashButtonClicked -= OverlayCodigoBarras_FlashButtonClicked;
            this.lectorCodigoBarras.OnScanResult -= LectorCodigoBarras_OnScanResult;

            base.OnDisappearing();

        }

        private void EntryCodigoBarras_Completed(object sender, EventArgs e)
        {

            // Blank or whitespace-only input is ignored.
            if (string.IsNullOrWhiteSpace(entryCodigoBarras.Text)) return;

            Device.BeginInvokeOnMainThread(() =>
            {
                this.ProcessBarras(entryCodigoBarras.Text);

            });

        }

        private void OverlayCodigoBarras_FlashButtonClicked(Button sender, EventArgs e)
        {
            this.lectorCodigoBarras.IsTorchOn = !this.lectorCodigoBarras.IsTorchOn;
        }

        private void LectorCodigoBarras_OnScanResult(Result result)
        {

            // The result is sent to the main thread, like the typed path.
            Device.BeginInvokeOnMainThread(() =>
            {
                this.ProcessBarras(result.Text);

            });

        }

        private void ProcessBarras(string codigoBarras)
        {

            LectorCodigoBarrasViewModel viewModel = (LectorCodigoBarrasViewModel)this.BindingContext;

            // A rejected code leaves scanning on so the user can try again. An accepted code stops
            // scanning before Execute runs, so later scan results don't run the command again.
            if (viewModel.ReadCodigoBarras.CanExecute(codigoBarras))
            {

                this.lectorCodigoBarras.IsScanning = false;

                viewModel.ReadCodigoBarras.Execute(codigoBarras);

            }

        }

        private void AddParentToToolBarItem()
        {

            RootLayout = this;

            this.hideableToolBarItem.Parent = (ContentPage)this.RootLayout;

        }

    }

}
