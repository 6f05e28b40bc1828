// Stand-in for Prism: the named event of the element runs the command, with CommandParameter or else the event's args.
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Prism.Behaviors
{
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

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

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// There is no OnDetachingFrom here, so the handler stays attached, while Prism removes it
        /// on detaching.
        /// </summary>
        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += (sender, e) => BindingContext = bindable.BindingContext;
            // A missing event leaves eventInfo null, and this stub throws NullReferenceException
            // where Prism throws ArgumentException.
            var eventInfo = bindable.GetType().GetRuntimeEvent(EventName);
            var handler = GetType().GetTypeInfo().GetDeclaredMethod(nameof(OnEventRaised));
            eventInfo.AddEventHandler(bindable, handler.CreateDelegate(eventInfo.EventHandlerType, this));
        }

        private void OnEventRaised(object sender, EventArgs e)
        {
            var parameter = CommandParameter ?? e;
            if (Command != null && Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
        }
    }
}
