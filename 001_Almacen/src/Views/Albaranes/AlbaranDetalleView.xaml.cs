/*
 * Keeps keyboard focus on a barcode entry in a tabbed detail page, swapping a label and button as
 * focus comes and goes. Focus returns when the page gains focus, when the products tab is shown,
 * or when a focus message arrives while the page is on screen.
 */
using Almacen.Helpers;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Albaranes
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AlbaranDetalleView : TabbedPage
	{
		public AlbaranDetalleView() :base()
		{
			InitializeComponent();
			// Re-enables the entry if it was disabled, so gaining focus leaves it editable.
			barcodeEntry.Focused += (sender, args) =>
			{
				if (!barcodeEntry.IsEnabled)
				{
					barcodeEntry.IsEnabled = true;
				}
				barcodeLabel.IsVisible = true;
				barcodeButton.IsVisible = false;
			};

			barcodeEntry.Unfocused += (sender, args) =>
			{
				barcodeLabel.IsVisible = false;
				barcodeButton.IsVisible = true;
			};
			this.Focused += (sender, args) =>
			{
				barcodeEntry.Focus();
			};
			this.CurrentPageChanged += (object sender, EventArgs args) =>
			{
				// The tab is matched by its localized title, so renaming that resource changes
				// which tab refocuses.
				if (CurrentPage.Title == Almacen.Resources.AppResource.Productos)
				{
					barcodeEntry.Focus();
				}
			};
		}
		private void Button_OnClicked(object sender, EventArgs e)
		{
			barcodeEntry.Focus();
		}
		protected override void OnAppearing()
		{
			// The subscription lasts only until OnDisappearing, and only messages sent by an
			// AlbaranDetalleView reach it.
			MessagingCenter.Subscribe<AlbaranDetalleView>(this,
					MessageNames.PONER_FOCO, (o) =>
					{
						// Null arguments work because the handler ignores them.
						Button_OnClicked(null, null);
					});
			base.OnAppearing();
			if (this.CurrentPage.Title == Almacen.Resources.AppResource.Productos)
			{
				barcodeEntry.Focus();
			}
		}

		protected override void OnDisappearing()
		{
			MessagingCenter.Unsubscribe<AlbaranDetalleView>(this,
					MessageNames.PONER_FOCO);
			base.OnDisappearing();
		}
	}
}
