/*
 * Event handler that opens the send-email dialog modally. It copies attachment paths from the
 * event arguments when they are an EmailEventArg and the dialog's DataContext is a SendEmailVM.
 */
using Kernel.dotnet.Email.Model;
using Presentation.WPF.Email.View;
using Presentation.WPF.Email.ViewModel;
using System;
using System.Windows;

namespace Presentation.WPF.Email
{
    public class EmailDialogHelper
    {
        /// <summary>
        /// Open <see cref="Dlg_WPF_SendEmail"/> dialog
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="emailEventArg">EMmail prefill arguments</param>
        public static void OpenViewSendEmailHandler(object sender,  System.EventArgs emailEventArg)
        {
            var dialog = new Dlg_WPF_SendEmail();
            var viewModel = dialog.DataContext as SendEmailVM;
            // Any other argument type opens the form without attachments.
            if (viewModel is not null && emailEventArg is EmailEventArg eventArg)
            {
                viewModel.EmailMessage.AttachmentsPaths = eventArg.EmailMsg.AttachmentsPaths;
            }
            dialog.ShowDialog();
        }
    }

}
