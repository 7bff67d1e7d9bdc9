// Stand-in for ZXing.Net.Mobile.Forms (not served here): the camera scanner view of a device with
// no camera, so it never reads a code by itself; a test hands it one with RaiseScanResult. The
// overlay shows its texts and the flash button, whose tap raises FlashButtonClicked.
using System;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public delegate void ScanResultDelegate(Result result);

        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);
        /// <summary>
        /// IsTorchOn only holds a value in this stub; the library's view switches the device torch
        /// when it changes.
        /// </summary>
        public static readonly BindableProperty IsTorchOnProperty = BindableProperty.Create(nameof(IsTorchOn), typeof(bool), typeof(ZXingScannerView), false);

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get => (bool)GetValue(IsScanningProperty); set => SetValue(IsScanningProperty, value); }

        public bool IsTorchOn { get => (bool)GetValue(IsTorchOnProperty); set => SetValue(IsTorchOnProperty, value); }

        /// <summary>A code read by the camera; ignored while not scanning.</summary>
        public void RaiseScanResult(Result result)
        {
            if (IsScanning)
            {
                OnScanResult?.Invoke(result);
            }
        }
    }

    public class ZXingDefaultOverlay : Grid
    {
        public delegate void FlashButtonClickedDelegate(Button sender, EventArgs e);

        public static readonly BindableProperty TopTextProperty = BindableProperty.Create(nameof(TopText), typeof(string), typeof(ZXingDefaultOverlay), string.Empty);
        public static readonly BindableProperty BottomTextProperty = BindableProperty.Create(nameof(BottomText), typeof(string), typeof(ZXingDefaultOverlay), string.Empty);
        public static readonly BindableProperty ShowFlashButtonProperty = BindableProperty.Create(nameof(ShowFlashButton), typeof(bool), typeof(ZXingDefaultOverlay), false);

        public event FlashButtonClickedDelegate FlashButtonClicked;

        public ZXingDefaultOverlay()
        {
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var arriba = new Label { HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White };
            arriba.SetBinding(Label.TextProperty, new Binding(nameof(TopText), source: this));
            var abajo = new Label { HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White };
            abajo.SetBinding(Label.TextProperty, new Binding(nameof(BottomText), source: this));
            var flash = new Button { Text = "Flash", HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start };
            flash.SetBinding(IsVisibleProperty, new Binding(nameof(ShowFlashButton), source: this));
            flash.Clicked += (s, e) => FlashButtonClicked?.Invoke(flash, e);

            Children.Add(arriba, 0, 0);
            Children.Add(abajo, 0, 2);
            Children.Add(flash, 0, 0);
        }

        public string TopText { get => (string)GetValue(TopTextProperty); set => SetValue(TopTextProperty, value); }

        public string BottomText { get => (string)GetValue(BottomTextProperty); set => SetValue(BottomTextProperty, value); }

        public bool ShowFlashButton { get => (bool)GetValue(ShowFlashButtonProperty); set => SetValue(ShowFlashButtonProperty, value); }
    }
}
