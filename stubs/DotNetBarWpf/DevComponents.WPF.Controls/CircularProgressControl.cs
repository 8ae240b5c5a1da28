// Stand-in for DevComponents.WPF.Controls (DotNetBar for WPF, controls): the busy indicator the program's XAML
// names, built on WPF's indeterminate ProgressBar.
using System.Windows.Controls;

namespace DevComponents.WPF.Controls
{
    /// <summary>A busy indicator: an indeterminate progress bar.</summary>
    public class CircularProgressControl : ProgressBar
    {
        public CircularProgressControl()
        {
            IsIndeterminate = true;
        }
    }
}
