/*
 * After loading the XAML, the window binds a new SendEmailVM, which receives the window so it can
 * set its title and close it.
 */
using Presentation.WPF.Email.ViewModel;
using System.Windows;

namespace Presentation.WPF.Email.View
{
    /// <summary>
    /// Interaction logic for Dlg_WPF_SendEmail.xaml
    /// </summary>
    public partial class Dlg_WPF_SendEmail : Window
    {
        public Dlg_WPF_SendEmail()
        {
            InitializeComponent();
            DataContext = new SendEmailVM(this);
        }
    }
}
