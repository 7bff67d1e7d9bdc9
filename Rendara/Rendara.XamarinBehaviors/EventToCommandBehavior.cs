using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Rendara.XamarinBehaviors
{
    /// <summary>
    /// Runs Command, with the event's arguments, each time the view raises the event named
    /// EventName. The behavior takes the view's BindingContext, so {Binding} paths reach the
    /// view's data.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);

        private EventInfo _evento;
        private Delegate _manejador;

        public string EventName
        {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // Behaviors don't take the view's BindingContext by themselves, so it is copied here
            // and kept in step by the handler added next.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;

            // EventName must be set before the behavior is attached: a null name makes
            // GetRuntimeEvent throw, and a name the view's type lacks throws ArgumentException.
            _evento = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"{bindable.GetType().Name} no tiene el evento '{EventName}'");
            // OnEvent's (object, object) signature fits any handler type whose two parameters are
            // reference types. CreateDelegate fails for value-type arguments or a non-void return.
            _manejador = GetType().GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(_evento.EventHandlerType, this);
            _evento.AddEventHandler(bindable, _manejador);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // Removes the same delegate instance that was added; a new delegate would not unhook
            // it.
            _evento?.RemoveEventHandler(bindable, _manejador);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            if (Command != null && Command.CanExecute(eventArgs))
            {
                Command.Execute(eventArgs);
            }
        }
    }
}
