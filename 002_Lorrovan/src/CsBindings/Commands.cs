/*
 * Three ICommand shapes for bindings. CommandHandler runs a parameterless action and CommandAction
 * passes the command parameter; both have availability fixed at construction. DelegateCommand asks
 * a predicate instead and ties its change event to WPF's requery. A subclass in the Utilities
 * namespace exposes CommandHandler under a second name.
 */
using System;
using System.Windows.Input;

namespace Lorrovan
{
    // Command running an action without parameter.
    public class CommandHandler : ICommand
    {
        private readonly Action m_action;
        private readonly bool m_canExecute;

        public CommandHandler(Action action, bool canExecute)
        {
            m_action = action;
            m_canExecute = canExecute;
        }

        /// <summary>
        /// Availability never changes, so handlers are not kept and the event is never raised.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => m_canExecute;

        public void Execute(object parameter) => m_action();
    }

    // Command running an action with the command parameter.
    public class CommandAction : ICommand
    {
        private readonly Action<object> m_action;
        private readonly bool m_canExecute;

        public CommandAction(Action<object> action, bool canExecute)
        {
            m_action = action;
            m_canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => m_canExecute;

        public void Execute(object parameter) => m_action(parameter);
    }

    // Command whose availability is asked again each time WPF requeries commands.
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> m_action;
        private readonly Predicate<object> m_canExecute;

        public DelegateCommand(Action<object> action, Predicate<object> canExecute)
        {
            m_action = action;
            m_canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to CommandManager.RequerySuggested, so WPF calls CanExecute
            // again whenever it requeries commands, for example after focus or input changes.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// A null predicate means the command is always available.
        /// </summary>
        public bool CanExecute(object parameter) => m_canExecute == null || m_canExecute(parameter);

        public void Execute(object parameter) => m_action(parameter);
    }
}

namespace Lorrovan.Utilities
{
    /// <summary>
    /// Behaves the same as Lorrovan.CommandHandler; only the name differs.
    /// </summary>
    public class CommandHandler : Lorrovan.CommandHandler
    {
        public CommandHandler(Action action, bool canExecute) : base(action, canExecute) { }
    }
}
