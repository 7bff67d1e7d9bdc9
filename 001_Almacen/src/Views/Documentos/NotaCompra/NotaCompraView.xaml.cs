/*
 * Whenever the detail tab is shown, by switching tabs or by the page reappearing on it, the
 * scanner control's focus method is called with null arguments.
 */
using Rendara.ControlsNuGet.Controls.View;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.NotaCompra
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotaCompraView : TabbedPage
    {
        public NotaCompraView()
        {
            InitializeComponent();

            // The tab is matched by its localized title text, so changing that resource string
            // changes which tab triggers this.
            this.CurrentPageChanged += (object sender, EventArgs args) =>
            {
                if (CurrentPage.Title == Almacen.Resources.AppResource.TituloDocumentoDetalle)
                {
                    ControlScanner.SetFocusControl(null, null);
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (CurrentPage.Title == Almacen.Resources.AppResource.TituloDocumentoDetalle)
            {
                ControlScanner.SetFocusControl(null, null);
                // The zero height is set only on appearing, not on a tab switch.
                if (!ControlScanner.IsVisible) { ControlScanner.HeightRequest = 0; }
            }
        }

    }
}
