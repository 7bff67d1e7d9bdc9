#nullable disable
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rendara.ControlsNuGet.Base.View;
using Rendara.ControlsNuGet.Controls;
using Rendara.XamarinBehaviors;
using Rendara.XamarinLogBase;
using Rendara.XamarinViewModelsBase;

namespace Rendara.ControlsNuGet.Controls.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlScanner : ControlBase
    {
        /// <summary>
        /// Bound from the XAML EventToCommandBehavior on the entry's Completed event; it is set
        /// once in the constructor, and replacing it later reaches the entry only through the
        /// OnPropertyChanged notification.
        /// </summary>
        private ICommand _commandCompletedScaner = null;
        private string _textCodigoBarras = null;
        protected ILogManager _logManager = null;
        public static readonly BindableProperty CompletedLecturaActionProperty = BindableProperty.Create("CompletedLecturaAction", typeof(Func<string, System.Threading.Tasks.Task<object>>), typeof(ControlScanner), null, BindingMode.OneWay);
        /// <summary>
        /// OneWayToSource: the control writes the callback's result out to the consumer and never
        /// reads a value from the binding.
        /// </summary>
        public static readonly BindableProperty ObjetoRespuestaActionProperty = BindableProperty.Create("ObjetoRespuestaAction", typeof(object), typeof(ControlScanner), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty ErrorCapturaLecturaProperty = BindableProperty.Create("ErrorCapturaLectura", typeof(string), typeof(ControlScanner), null, BindingMode.OneWay);
        public static readonly BindableProperty EsperandoLecturaProperty = BindableProperty.Create("EsperandoLectura", typeof(string), typeof(ControlScanner), null, BindingMode.OneWay);
        public static readonly BindableProperty BarCodeIconProperty = BindableProperty.Create("BarCodeIcon", typeof(FileImageSource), typeof(ControlScanner), null, BindingMode.OneWay);
        /// <summary>
        /// Plain CLR property rather than a BindableProperty; the entry's Text binds to it by path,
        /// and the raised notification is what pushes a cleared value back into the entry.
        /// </summary>
        public string TextCodigoBarras { 
            get
            {
                return _textCodigoBarras;
            }
            set
            {
                _textCodigoBarras = value;
                OnPropertyChanged("TextCodigoBarras");
            }
        }

        public ICommand CommandCompletedScaner
        {
            get
            {
                return _commandCompletedScaner;
            }
            set
            {
                _commandCompletedScaner = value;
                OnPropertyChanged("CommandCompletedScaner");
            }
        }

        /// <summary>
        /// Receives the scanned text and returns an object that ends up in ObjetoRespuestaAction.
        /// If it is null, scans are ignored and the text stays in the entry.
        /// </summary>
        public Func<string, System.Threading.Tasks.Task<object>> CompletedLecturaAction
        {
            get
            {
                return ((Func<string, System.Threading.Tasks.Task<object>>)GetValue(CompletedLecturaActionProperty));
            }
            set
            {
                SetValue(CompletedLecturaActionProperty, value);
                OnPropertyChanged("CompletedLecturaAction");
            }
        }

        public object ObjetoRespuestaAction
        {
            get
            {
                return ((object)GetValue(ObjetoRespuestaActionProperty));
            }
            set
            {
                SetValue(ObjetoRespuestaActionProperty, value);
                OnPropertyChanged("ObjetoRespuestaAction");
            }
        }

        public string ErrorCapturaLectura
        {
            get
            {
                return ((string)GetValue(ErrorCapturaLecturaProperty));
            }
            set
            {
                SetValue(ErrorCapturaLecturaProperty, value);
                OnPropertyChanged("ErrorCapturaLectura");
            }
        }


        public string EsperandoLectura
        {
            get
            {
                return ((string)GetValue(EsperandoLecturaProperty));
            }
            set
            {
                SetValue(EsperandoLecturaProperty, value);
                OnPropertyChanged("EsperandoLectura");
            }
        }

        public FileImageSource BarCodeIcon
        {
            get
            {
                return ((FileImageSource)GetValue(BarCodeIconProperty));
            }
            set
            {
                SetValue(BarCodeIconProperty, value);
                OnPropertyChanged("BarCodeIcon");
            }
        }

        /// <summary>
        /// InitializeComponent must run first so barcodeEntry, barcodeLabel and barcodeButton exist
        /// before their events are hooked.
        /// </summary>
        public ControlScanner()
		{
            
            InitializeComponent();
            _logManager = Locator.Instance.Resolve<ILogManager>();

            CommandCompletedScaner = new Command(CommandCompletedScanerExecute);

            
            // While the hidden entry (height 0) has focus, the waiting prompt shows instead of the
            // button; losing focus reverses this.
            barcodeEntry.Focused += (sender, args) => {
                barcodeLabel.IsVisible = true;
                barcodeButton.IsVisible = false;
            };

            barcodeEntry.Unfocused += (sender, args) => {
                barcodeLabel.IsVisible = false;
                barcodeButton.IsVisible = true;
            };

            // Focusing the control itself sends focus on to the entry, so the scanner input goes
            // to the entry.
            this.Focused += (sender, args) =>
            {
                barcodeEntry.Focus();
            };

        }

        private void CommandCompletedScanerExecute(object obj)
        {
            CompletadaLecturaCodigoBarras(obj, null);
        }

        /// <summary>
        /// Handler for the button's Clicked event in XAML; it returns focus to the entry so the
        /// next scan is captured.
        /// </summary>
        public void SetFocusControl(object sender, EventArgs e) { 
            barcodeEntry.Focus();
        }

        /// <summary>
        /// async void, so the exceptions are caught here; any exception is logged and not rethrown,
        /// and the text is left in place.
        /// </summary>
        async private void CompletadaLecturaCodigoBarras(object sender, EventArgs e)
        {
            try
            {
                // Empty or whitespace-only input is skipped without calling the callback.
                if (CompletedLecturaAction != null && !string.IsNullOrWhiteSpace(TextCodigoBarras))
                {
                    ObjetoRespuestaAction = await CompletedLecturaAction.Invoke(TextCodigoBarras);
                    // The text is cleared only after the callback's task has finished, so the next
                    // scan begins with an empty entry.
                    TextCodigoBarras = string.Empty;
                }

            }
            catch (Exception ex)
            {
                _logManager.WriteLogErr(typeof(ControlScanner).ToString(), "CompletadaLecturaCodigoBarras", ex);
            }
        }  
    }
}
