using System.Windows;

namespace Presentation.WPF
{
    // A member of the progress window that the order article list sets (ccs-order): whether the
    // window shows only its title bar and border (no buttons in its caption).
    public partial class Dlg_WPF_ProgressBar
    {
        public bool ShowTitleAndBorderOnly
        {
            get { return WindowStyle == WindowStyle.ToolWindow; }
            set { WindowStyle = value ? WindowStyle.ToolWindow : WindowStyle.SingleBorderWindow; }
        }
    }
}
