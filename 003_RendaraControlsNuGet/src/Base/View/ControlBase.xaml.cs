/*
 * A base Xamarin.Forms content view for custom controls. It offers bindable label, placeholder,
 * enabled and visible properties, and resolves dialog, navigation and log services from the
 * locator when it is constructed. It can also open a search view model and receive the item the
 * user picks: it subscribes to a one-off MessagingCenter message keyed by a fresh GUID, navigates
 * to the search page with that key, and passes any non-null item it gets back to SetEntityValue,
 * which derived controls override.
 */
using Rendara.XamarinDialogServiceBase;
using Rendara.XamarinLogBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsBase;
using Rendara.XamarinViewModelsExtendido;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Rendara.ControlsNuGet.Base.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlBase : ContentView
    {
        protected IDialogService DialogService;
        protected INavigationService NavigationService;
        protected ILogManager LogManager;

        /// <summary>
        /// Both default to true, so a control is enabled and shown until a binding or caller
        /// changes them.
        /// </summary>
        public static readonly BindableProperty EnabledProperty = BindableProperty.Create("Enabled", typeof(bool), typeof(ControlBase), true);
        public static readonly BindableProperty VisibleProperty = BindableProperty.Create("Visible", typeof(bool), typeof(ControlBase), true);

        public static readonly BindableProperty TextoLabelProperty =
            BindableProperty.Create("TextoLabel", typeof(string), typeof(ControlBase), null);

        public static readonly BindableProperty TextoPlaceholderProperty =
            BindableProperty.Create("TextoPlaceholder", typeof(string), typeof(ControlBase), null);

        public string TextoPlaceholder
        {
            set
            {
                SetValue(TextoPlaceholderProperty, value);
                OnPropertyChanged();
            }

            get
            {
                return (string)GetValue(TextoPlaceholderProperty);
            }
        }

        public string TextoLabel
        {
            set
            {
                SetValue(TextoLabelProperty, value);
                OnPropertyChanged();
            }

            get
            {
                return (string)GetValue(TextoLabelProperty);
            }
        }

        public bool Enabled
        {
            set
            {
                SetValue(EnabledProperty, value);
                OnPropertyChanged();
            }

            get
            {
                return (bool)GetValue(EnabledProperty);
            }
        }

        public bool Visible
        {
            set
            {
                SetValue(VisibleProperty, value);
                OnPropertyChanged();
            }

            get
            {
                return (bool)GetValue(VisibleProperty);
            }
        }

        /// <summary>
        /// The locator must already hold these three services when any control is built, because
        /// the search flow and derived controls use the fields without further lookup.
        /// </summary>
        public ControlBase()
        {
            InitializeComponent();

            DialogService = Locator.Instance.Resolve<IDialogService>();
            NavigationService = Locator.Instance.Resolve<INavigationService>();
            LogManager = Locator.Instance.Resolve<ILogManager>();
        }

        /// <summary>
        /// This is async void, so callers cannot await it and exceptions do not propagate; they are
        /// logged here instead. The constraints tie the search view model B to the item type T that
        /// it publishes back.
        /// </summary>
        public virtual async void SearchBuscadorExecute<VM, B, T>(object parameter = null, object parameter2 = null)
            where VM : ViewModelBase, new()
            where B : BuscadorBaseViewModel<T, VM>
            where T : BaseItemNubbix, new()
        {
            try
            {
                DialogService.ShowSplash();

                // Each call gets a unique message key, so two controls searching at once cannot
                // receive each other's result.
                var mensaje = Guid.NewGuid().ToString();

                MessagingCenter.Unsubscribe<BuscadorBaseViewModel<T, VM>, T>(this, mensaje);
                MessagingCenter.Subscribe<BuscadorBaseViewModel<T, VM>, T>(this, mensaje, async (BuscadorBaseViewModel<T, VM> cvm, T itemDevuelto) =>
                {
                    // The handler removes itself on the first delivery, so any later message under
                    // the same key is ignored.
                    MessagingCenter.Unsubscribe<BuscadorBaseViewModel<T, VM>, T>(this, mensaje);
                    // A null item leaves the control's current value unchanged.
                    if (itemDevuelto != null)
                    { 
                        await SetEntityValue<T>(itemDevuelto);
                    }
                    return;
                });
                // The key is passed to the search page so it can publish the chosen item under it.
                // The splash is hidden in the finally block once navigation finishes, not when the
                // item comes back.
                await NavigationService.NavigateToAsync<B>(parameter, parameter2, mensaje, true, false);
            }
            catch (Exception ex)
            {
                LogManager.WriteLogErr(typeof(ControlBase).ToString(), "SearchBuscadorExecute", ex);
            }
            finally
            {
                if (DialogService != null)
                {
                    DialogService.HideSplash();
                }
            }
        }

        /// <summary>
        /// By default this does nothing. Derived controls override it to store the item returned by
        /// the search.
        /// </summary>
        protected virtual async Task SetEntityValue<T>(T entity)
            where T : BaseItemNubbix, new()
        {
        }
    }
}
