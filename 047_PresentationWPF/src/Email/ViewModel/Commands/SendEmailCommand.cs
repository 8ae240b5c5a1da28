using System;
using System.Windows.Input;
using Kernel.dotnet.Email.Model;

namespace Presentation.WPF.Email.ViewModel.Commands
{
    /// <summary>
    /// Sends the message given as parameter through the view model; it can run only while the addresses hold
    /// no error.
    /// </summary>
    public class SendEmailCommand : ICommand
    {
        private readonly SendEmailVM _viewModel;

        public SendEmailCommand(SendEmailVM viewModel)
        {
            _viewModel = viewModel;
            _viewModel.ErrorsChanged += (s, e) => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return parameter is EmailMessage && !_viewModel.HasErrors;
        }

        public void Execute(object parameter)
        {
            _viewModel.SendEmail((EmailMessage)parameter);
        }
    }
}
