using System;
using System.Windows.Input;

namespace MovieMaker.Models.Base
{
    /// <summary>
    /// A command that runs an action and can always execute.
    /// </summary>
    public class CommandBase : ICommand
    {
        private readonly Action<object> m_execute;

        public CommandBase(Action<object> execute)
        {
            m_execute = execute;
        }

        /// <summary>
        /// Never raised: CanExecute does not change.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            m_execute(parameter);
        }
    }
}
