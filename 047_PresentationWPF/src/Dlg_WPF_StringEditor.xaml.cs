/*
 * A small modal editor for one string. It remembers the value it was opened with and puts the
 * caret at the end of the text. OK closes with DialogResult true. Cancel or Escape restores the
 * remembered value and closes without setting DialogResult, so ShowDialog returns false.
 */
namespace Presentation.WPF
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using Kernel.dotnet;
    using System.Windows.Interop;

    public partial class Dlg_WPF_StringEditor : Window
    {
        string initialValue;
        string currentValue;

        public string CurrentValue
        {
            get { return currentValue; }
            set { currentValue = value; }
        }
        public Dlg_WPF_StringEditor(string initialValue, string windowTitle)
        {
            this.initialValue = initialValue;
            this.currentValue = initialValue;
            InitializeComponent();
            Title = windowTitle;
            Icon = HN_Utils.GetBrandIconAsImageSource();

            textBox.Focus();
            textBox.Select(textBox.Text.Length, 0);
        }
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            OnCancel();
        }

        void OnOk()
        {
            DialogResult = true;
            Close();
        }

        void OnCancel()
        {
            // Restoring initialValue means CurrentValue reads the opening value after a cancel,
            // whatever it held before.
            currentValue = initialValue;
            Close();
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Escape)
            {
                OnCancel();
            }
        }
    }
}
