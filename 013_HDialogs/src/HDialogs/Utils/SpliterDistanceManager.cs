using System;
using System.Windows.Forms;

namespace HDialogs.Utils
{
    /// <summary>
    /// Keeps a splitter's distance between two openings of a dialog, in the user's settings under the
    /// dialog's name; after restoring it the dialog's view is zoomed to fit again.
    /// </summary>
    public class SpliterDistanceManager
    {
        private const string SettingsKey = @"Software\Telnetix\Ccs\Settings\";
        private readonly SplitContainer _splitContainer;
        private readonly string _name;
        private readonly Action _afterRestore;

        public SpliterDistanceManager(SplitContainer splitContainer, string name, Action afterRestore)
        {
            _splitContainer = splitContainer;
            _name = name;
            _afterRestore = afterRestore;
            _splitContainer.Layout += (sender, e) =>
            {
                if (RestoreSettingsOnLayoutShow && e.AffectedProperty == "Visible" && _splitContainer.Visible)
                    RestoreWindowSettings();
            };
        }

        /// <summary>
        /// The kept distance is put back each time the splitter is shown.
        /// </summary>
        public bool RestoreSettingsOnLayoutShow { get; set; }

        public void SaveWindowSettings()
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(SettingsKey + _name))
                key?.SetValue("SplitterDistance", _splitContainer.SplitterDistance);
        }

        /// <summary>
        /// A kept distance outside the container's size is brought back inside it.
        /// </summary>
        public void RestoreWindowSettings()
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SettingsKey + _name))
            {
                if (key != null)
                {
                    int size = _splitContainer.Orientation == Orientation.Vertical ? _splitContainer.Width : _splitContainer.Height;
                    int distance = Math.Max(_splitContainer.Panel1MinSize, Math.Min((int)key.GetValue("SplitterDistance", _splitContainer.SplitterDistance), size - _splitContainer.Panel2MinSize));
                    if (distance > 0)
                        _splitContainer.SplitterDistance = distance;
                }
            }
            _afterRestore?.Invoke();
        }
    }
}
