/*
 * Modal dialog that asks for three replacement folders (auto-save, warnings and stock), pairing
 * each current path with a new path held in dependency properties that the XAML binds to through
 * DataContext. The caller passes validity flags to the constructor, then sets the old paths,
 * DefaultFolder and optionally OverrideDefaultValues before showing it. On Loaded the new paths
 * are filled either from the old paths or from DefaultFolder. OK creates any missing new folders
 * and closes the dialog only when none failed, and the closing handler cancels every other attempt
 * to leave.
 */
using Kernel.dotnet;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF
{
    /// <summary>
    /// Interaction logic for Dlg_WPF_BackupFolders.xaml
    /// </summary>
    public partial class Dlg_WPF_BackupFolders : Window
    {

        /// <summary>
        /// These registrations pass no metadata, so each string path defaults to null and
        /// OverrideDefaultValues defaults to false until the caller or a binding sets them.
        /// </summary>
        public static readonly DependencyProperty AutoSaveOldPathProperty = DependencyProperty.Register("AutoSaveOldPath", typeof(string), typeof(Dlg_WPF_BackupFolders));
        public static readonly DependencyProperty AutoSaveNewPathProperty = DependencyProperty.Register("AutoSaveNewPath", typeof(string), typeof(Dlg_WPF_BackupFolders));
        public static readonly DependencyProperty WarningsOldPathProperty = DependencyProperty.Register("WarningsOldPath", typeof(string), typeof(Dlg_WPF_BackupFolders));
        public static readonly DependencyProperty WarningsNewPathProperty = DependencyProperty.Register("WarningsNewPath", typeof(string), typeof(Dlg_WPF_BackupFolders));
        public static readonly DependencyProperty StockOldPathProperty = DependencyProperty.Register("StockOldPath", typeof(string), typeof(Dlg_WPF_BackupFolders));
        public static readonly DependencyProperty StockNewPathProperty = DependencyProperty.Register("StockNewPath", typeof(string), typeof(Dlg_WPF_BackupFolders));
        public static readonly DependencyProperty OverrideDefaultValuesProperty = DependencyProperty.Register("OverrideDefaultValues", typeof(bool), typeof(Dlg_WPF_BackupFolders));

        public Dlg_WPF_BackupFolders(bool isAutoSaveDirectoryValid, bool isWarningsDirectoryValid, bool isStockDirectoryValid)
        {
            InitializeComponent();
            TranslateControls();

            // A directory reported as valid locks its new-path text box and browse button, so only
            // invalid ones can be edited; for example, isWarningsDirectoryValid = true disables
            // tbWarningsNew and btnWarningsSearch.
            tbAutoSaveNew.IsEnabled = !isAutoSaveDirectoryValid;
            btnAutoSaveSearch.IsEnabled = !isAutoSaveDirectoryValid;

            tbWarningsNew.IsEnabled = !isWarningsDirectoryValid;
            btnWarningsSearch.IsEnabled = !isWarningsDirectoryValid;

            tbStockNew.IsEnabled = !isStockDirectoryValid;
            btnStockSearch.IsEnabled = !isStockDirectoryValid;

            // Runs before DataContext is set and before the caller can assign the old paths or
            // DefaultFolder, so the new paths start null here; they are set again on Loaded, once
            // the caller's values are in place.
            applyOverrideDefaultValues();
            Loaded += (s, e) => applyOverrideDefaultValues();
            DataContext = this; //so bindings to dependency properties work to :)

            
        }

        /// <summary>
        /// Value used for all three new paths when OverrideDefaultValues is false; it is a plain
        /// field, so changing it after Loaded has no effect until the checkbox handler runs again.
        /// </summary>
        public string DefaultFolder;

        private void TranslateControls()
        {
            // Every text is looked up in the AUTOS_ERR section by numeric id with a fallback
            // string; ids 10 and 11 are shared by the three old/new label pairs.
            HN_Localization department = new HN_Localization("AUTOS_ERR");
            Title = department.Translate(6, "__Please adapt the following settings");
            btnOK.Content = department.Translate(23, "__OK");

            lAutoSaveOld.Content = department.Translate(10, "__Current folder:");
            lAutoSaveNew.Content = department.Translate(11, "__New folder:");

            lWarningsOld.Content = department.Translate(10, "__Current folder:");
            lWarningsNew.Content = department.Translate(11, "__New folder:");

            lStockOld.Content = department.Translate(10, "__Current folder:");
            lStockNew.Content = department.Translate(11, "__New folder:");

            gbAutoSaveDirectory.Header = department.Translate(7, "__Input backup folder");
            gbWarningsDirectory.Header = department.Translate(14, "__Input folder for warnings");
            gbStockDirectory.Header = department.Translate(15, "__Input folder for stock ");

            cbOverrideDefaultValues.Content = department.Translate(22, "__Override default values");
            // The tooltip comes from the TOOLTIP section through the static overload, is
            // translated once and is assigned to all three browse buttons.
            string ToolTip = HN_Localization.Translate("TOOLTIP", 8, "__Select file/folder");
            btnAutoSaveSearch.ToolTip = ToolTip;
            btnWarningsSearch.ToolTip = ToolTip;
            btnStockSearch.ToolTip = ToolTip;
        }

        public string AutoSaveOldPath
        {
            get => (string)GetValue(AutoSaveOldPathProperty);
            set => SetValue(AutoSaveOldPathProperty, value);
        }
        public string AutoSaveNewPath
        {
            get => (string)GetValue(AutoSaveNewPathProperty);
            set => SetValue(AutoSaveNewPathProperty, value);
        }
        public string WarningsOldPath
        {
            get => (string)GetValue(WarningsOldPathProperty);
            set => SetValue(WarningsOldPathProperty, value);
        }
        public string WarningsNewPath
        {
            get => (string)GetValue(WarningsNewPathProperty);
            set => SetValue(WarningsNewPathProperty, value);
        }
        public string StockOldPath
        {
            get => (string)GetValue(StockOldPathProperty);
            set => SetValue(StockOldPathProperty, value);
        }
        public string StockNewPath
        {
            get => (string)GetValue(StockNewPathProperty);
            set => SetValue(StockNewPathProperty, value);
        }
        public bool OverrideDefaultValues
        {
            get => (bool)GetValue(OverrideDefaultValuesProperty);
            set => SetValue(OverrideDefaultValuesProperty, value);
        }

        /// <summary>
        /// Overwrites all three new paths together, whichever text boxes are enabled: true copies
        /// each old path across, false puts DefaultFolder into all three, so any value typed or
        /// browsed earlier is lost.
        /// </summary>
        private void applyOverrideDefaultValues()
        {
            if (OverrideDefaultValues)
            {
                AutoSaveNewPath = AutoSaveOldPath;
                WarningsNewPath = WarningsOldPath;
                StockNewPath = StockOldPath;
            }
            else
            {
                AutoSaveNewPath = DefaultFolder;
                WarningsNewPath = DefaultFolder;
                StockNewPath = DefaultFolder;
            }
        }

        #region searchfolder

        private string getFolder(string selectedFolder)
        {
            // EnsureHandle creates the native window handle if it does not exist yet, so the
            // folder browser always gets an owner handle.
            IntPtr mainWindowHandle = new System.Windows.Interop.WindowInteropHelper(this).EnsureHandle();
            // selectedFolder goes in by ref as the starting folder and receives the chosen one; a
            // false return gives null, so callers keep their current path.
            if (HN_Utils.OpenBrowseFolderDialog(ref selectedFolder, mainWindowHandle))
            {
                return selectedFolder;
            }
            return null;
        }
        #endregion


        #region events

        /// <summary>
        /// The three new paths are checked independently, and a failure does not stop the later
        /// checks, so several messages can appear and focus ends on the last failing text box. A
        /// null or empty path makes CreateDirectory throw, which is caught and counts as a failure.
        /// </summary>
        private void OnOK(object sender, RoutedEventArgs e)
        {
            bool isAborted = false;

            //Directory
            if (!System.IO.Directory.Exists(AutoSaveNewPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(AutoSaveNewPath);
                }
                catch (Exception)
                {
                    isAborted = true; //Programmabbruch
                    MessageBox.Show(HN_Localization.Translate("AUTOS_ERR", 12, "The directory doesn't exist!"));
                    tbAutoSaveNew.Focus();
                }
            }
            if (!System.IO.Directory.Exists(WarningsNewPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(WarningsNewPath);
                }
                catch (Exception)
                {
                    isAborted = true; //Programmabbruch
                    MessageBox.Show(HN_Localization.Translate("AUTOS_ERR", 12, "The directory doesn't exist!"));
                    tbWarningsNew.Focus();
                }
            }
            if (!System.IO.Directory.Exists(StockNewPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(StockNewPath);
                }
                catch (Exception)
                {
                    isAborted = true; //Programmabbruch
                    MessageBox.Show(HN_Localization.Translate("AUTOS_ERR", 12, "The directory doesn't exist!"));
                    tbStockNew.Focus();
                }
            }
            // Setting DialogResult to true closes the modal window; evFormClosing then sees true
            // and lets it close.
            if (!isAborted)
                DialogResult = true;
        }

        /// <summary>
        /// Re-derives the new paths whenever the override checkbox changes, discarding edits made
        /// in the text boxes.
        /// </summary>
        private void OnOverrideDefaultValuesChanged(object sender, RoutedEventArgs e)
        {
            applyOverrideDefaultValues();
        }

        private void OnSearchAutoSave(object sender, RoutedEventArgs e)
        {
            // A null result means the browser was cancelled, so the bound path stays as it was.
            String res = getFolder(AutoSaveNewPath);
            if (res != null)
                AutoSaveNewPath = res;
        }

        private void OnSearchWarnings(object sender, RoutedEventArgs e)
        {
            String res = getFolder(WarningsNewPath);
            if (res != null)
                WarningsNewPath = res;
        }

        private void OnSearchStock(object sender, RoutedEventArgs e)
        {
            String res = getFolder(StockNewPath);
            if (res != null)
                StockNewPath = res;
        }
        #endregion

        /// <summary>
        /// Cancels any close attempt unless OK has set DialogResult to true, so the dialog can only
        /// be left once all three folders exist or were created.
        /// </summary>
        private void evFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == null || DialogResult == false)
            {
                MessageBox.Show(HN_Localization.Translate("AUTOS_ERR", 13, "__You have to take over the backup folder with OK!"));
                e.Cancel = true;
            }
        }
    }
}
