/*
 * An ICommand that closes the window given to its constructor. It can run whenever a window was
 * given.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Presentation.WPF.Email.ViewModel.Commands
{
    /// <summary>Closes the window it was made for.</summary>
    public class CloseWindowCommand : ICommand
    {
        private readonly Window _window;

        public CloseWindowCommand(Window window)
        {
            _window = window;
        }

        /// <summary>
        /// The accessors are empty because the answer of CanExecute cannot change: the window field
        /// is readonly.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return _window != null;
        }

        public void Execute(object parameter)
        {
            _window.Close();
        }
    }
}
