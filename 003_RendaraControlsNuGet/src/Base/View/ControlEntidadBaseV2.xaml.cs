/*
 * A reusable Xamarin.Forms control that displays one bound entity, lets a tap start a search, and
 * offers a delete button that clears the entity. The Entity bindable property drives everything:
 * each change runs EntityChanged, which calls OnEntityChanged to show or hide deleteButton.
 * RemoveEntityCommand sets Entity to null, which goes back through that same path and hides the
 * button. Taps and the button's visibility both depend on the Enabled flag inherited from
 * ControlBase.
 */
using Rendara.ControlsNuGet.Base.ViewModel;
using System;
using System.Windows.Input;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;



namespace Rendara.ControlsNuGet.Base.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlEntidadBaseV2 : ControlBase
    {
        /// <summary>
        /// Two-way by default, so a null set inside the control also reaches the bound source;
        /// EntityChanged runs only when the stored value actually changes.
        /// </summary>
        public static readonly BindableProperty EntityProperty =
          BindableProperty.Create("Entity", typeof(object),
              typeof(ControlEntidadBaseV2), null, BindingMode.TwoWay, null, EntityChanged);

        public static readonly BindableProperty SourceImageRemoveProperty =
         BindableProperty.Create("SourceImageRemove", typeof(ImageSource),
             typeof(ControlEntidadBaseV2), null);

        /// <summary>
        /// Defaults to true, so the delete button can appear unless a page turns removal off.
        /// </summary>
        public static readonly BindableProperty AllowRemoveProperty =
         BindableProperty.Create("AllowRemove", typeof(bool),
             typeof(ControlEntidadBaseV2), true);


        private ICommand _removeEntityCommand;


        public ControlEntidadBaseV2()
        {
            InitializeComponent();

            // The command is created here, once the XAML elements exist.
            RemoveEntityCommand = new Command(RemoveEntityExecute);
        }

        public ICommand RemoveEntityCommand
        {
            get
            {
                return _removeEntityCommand;

            }
            set
            {
                _removeEntityCommand = value;
                OnPropertyChanged();
            }
        }

        public object Entity
        {
            set
            {
                SetValue(EntityProperty, value);
                OnPropertyChanged();

            }
            get
            {
                return (object)GetValue(EntityProperty);
            }
        }

        public ImageSource SourceImageRemove
        {
            get => (ImageSource)GetValue(SourceImageRemoveProperty);
            set
            {
                SetValue(SourceImageRemoveProperty, value);
                OnPropertyChanged();
            }
        }

        public bool AllowRemove
        {
            get => (bool)GetValue(AllowRemoveProperty);
            set
            {
                SetValue(AllowRemoveProperty, value);
                OnPropertyChanged();
            }
        }

        private static void EntityChanged(BindableObject bindable,
                                            object oldValue,
                                            object newValue)
        {
            ControlEntidadBaseV2 view = bindable as ControlEntidadBaseV2;
            if (view != null) view.OnEntityChanged(oldValue,
                                                       newValue);
        }

        /// <summary>
        /// For example, a non-null entity with Enabled and AllowRemove both true shows the button,
        /// and a null entity hides it. This runs only on Entity changes, so later changes to
        /// Enabled or AllowRemove take effect at the next Entity change.
        /// </summary>
        protected virtual void OnEntityChanged(object oldValue, object newValue)
        {

            if (newValue != null && Enabled && AllowRemove)
                deleteButton.IsVisible = true;
            else
                deleteButton.IsVisible = false;
        }

        /// <summary>
        /// Does nothing here; it is virtual so subclasses can supply the action run on a tap.
        /// </summary>
        public virtual void SearchItem(System.Object sender, System.EventArgs e)
        {

        }

        void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            // Taps are ignored while Enabled is false.
            if(Enabled)
                SearchItem(sender, e);
        }

        public virtual void RemoveEntityExecute(object obj)
        {
            try
            {
                // Going through the setter runs EntityChanged, which hides the delete button; an
                // exception is logged, not rethrown.
                Entity = null;
            }
            catch (Exception ex)
            {
                LogManager.WriteLogErr(typeof(ControlEntidadBaseV2).ToString(), "RemoveEntityExecute", ex);
            }
        }

        void DoneEntrySelectable_Focused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            // doneEntry gives up focus as soon as it receives it, so it never keeps focus.
            doneEntry.Unfocus();
        }
    }
}
