/*
 * Extends ControlBase with an Entity value that binds two-way, an image source for a remove
 * button, and a command that clears the entity. The constructor creates the command, which calls
 * RemoveEntityExecute. That method sets Entity to null, and the two-way binding carries the
 * cleared value back to the bound source. SearchItem is an empty event-handler hook for derived
 * controls to start a search.
 */
using Rendara.XamarinSqliteBase.Model;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Rendara.ControlsNuGet.Base.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlEntidadBase : ControlBase
    {
        ICommand _removeEntityCommand;


        /// <summary>
        /// Because the binding mode defaults to TwoWay, setting or clearing Entity inside the
        /// control updates the bound source property.
        /// </summary>
        public static readonly BindableProperty EntityProperty = BindableProperty.Create("Entity", typeof(object), typeof(ControlEntidadBase), default(object), BindingMode.TwoWay);
        
        public static readonly BindableProperty SourceImageRemoveProperty =
            BindableProperty.Create("SourceImageRemove", typeof(ImageSource), typeof(ControlEntidadBase), null);

        public ControlEntidadBase()
        {
            InitializeComponent();
            // The command is assigned through the setter after InitializeComponent, so a change
            // notification is raised for XAML bindings to RemoveEntityCommand.
            this.RemoveEntityCommand = new Command(RemoveEntityExecute);
        }

        public ICommand RemoveEntityCommand
        {
            set
            {
                _removeEntityCommand = value;
                OnPropertyChanged();
            }

            get
            {
                return _removeEntityCommand;
            }
        }

        public object Entity
        {
            get
            {
                return GetValue(EntityProperty);
            }
            set
            {
                SetValue(EntityProperty, value);
                OnPropertyChanged();
            }
        }


        public ImageSource SourceImageRemove
        {
            set
            {
                SetValue(SourceImageRemoveProperty, value);
                OnPropertyChanged();
            }

            get
            {
                return (ImageSource)GetValue(SourceImageRemoveProperty);
            }
        }

        public virtual void SearchItem(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The command parameter is ignored. Any exception raised while clearing the entity,
        /// including one from change handlers, is logged rather than rethrown.
        /// </summary>
        public virtual void RemoveEntityExecute(object obj)
        {
            try
            {
                Entity = null;
            }
            catch (Exception ex)
            {
                LogManager.WriteLogErr(typeof(ControlEntidadBase).ToString(), "RemoveEntityExecute", ex);
            }
        }
    }
}
