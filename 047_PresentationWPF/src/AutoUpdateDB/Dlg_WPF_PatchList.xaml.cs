/*
 * Shows the list of pending database patches and, when the user accepts, runs them through a
 * background worker while mapping its progress reports onto the patch list. Initialize must be
 * called first. It loads the patches through the update manager, exposes them as PatchesView and
 * makes the window its own binding source. It also sets button behaviour from the forced-update
 * state and the Configuration value. evApplyPatches starts the worker, UpdateProgressChanged
 * routes each report either to the Sub* controls or to the current patch entry, and
 * UpdateProgressCompleted shows the outcome and closes the window.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Presentation.WPF.Extensions.Commands.CExtended;
using Presentation.WPF.UserControls;
using Kernel.dotnet;
using Kernel.dotnet.AutoUpdateDB;
using Kernel.dotnet.BackWorker;

namespace Presentation.WPF.AutoUpdateDB
{
    /// <summary>
    /// Logique d'interaction pour Dlg_WPF_PatchList.xaml
    /// </summary>
    public partial class Dlg_WPF_PatchList : Presentation.WPF.UserControls.W_ExtendedWindow
    {
        /// <summary>
        /// One manager per window; it holds the Patches collection that the view, the progress
        /// handler and the button handlers all read.
        /// </summary>
        private HN_UpdateManager _updateManager = new HN_UpdateManager();

        public ICollectionView PatchesView
        {
            get; set;
        }
        public Dlg_WPF_PatchList() 
        {
            InitializeComponent();
            TranslateControls();
            this.Icon = HN_Utils.GetBrandIconAsImageSource();
        }

        private void TranslateControls()
        {
            HN_Localization loc = new HN_Localization("DB_UPDATE");

            this.Title = loc.Translate(0, "__Updates");
            lPatchesFound.Content = loc.Translate(8, "__Patches have been found, do you wish to install them ?");
            btnNoLater.Content = loc.Translate(9, "__No, later");
            btnYes.Content = loc.Translate(10, "__Yes");
            cb_ActiveUpdate.Content = loc.Translate(23, "__Don't ask me next time.");
        }

        /// <summary>
        /// Index into Patches of the patch the worker is reporting on; -1 sends reports to the
        /// SubText, SubLabel and SubProgressBar controls instead. Only progress code 4 changes it.
        /// </summary>
        private int _currentPatchInstallation = -1;

        /// <summary>
        /// Returns true only when the patch list holds at least one entry, so the caller can skip
        /// showing the dialog otherwise. Configuration 0 keeps the default buttons, 1 turns Yes and
        /// No into plain dialog answers, and 2 shows the failed-update message.
        /// </summary>
        public bool Initialize(string versionExe, bool allowTestPatches, int Configuration = 0)
        {
            // Initialize
            _updateManager.InitManager(versionExe, allowTestPatches);
            _updateManager.InitPatchList();

            // The default view wraps the manager's collection itself rather than a copy, so
            // bindings on PatchesView see the same entries that UpdateProgressChanged later
            // updates.
            this.PatchesView = CollectionViewSource.GetDefaultView(_updateManager.Patches);

            this.DataContext = this;

            // When updates are mandatory, No exits the application and the opt-out box is hidden,
            // since declining is not an option.
            if( _updateManager.forceUpdateApply() )
            {
                btnNoLater.Content = HN_Localization.Translate("BUTT_TXT", 4, "__No");   // No
                lPatchesFound.Content = HN_Localization.Translate("DB_UPDATE", 14, "__New Patche(s) available(s), you have to install them before continue"); //" The updates are mandatory to continue. "
                btnNoLater.Click += new RoutedEventHandler(this.btnNoLaterExit_Click);
                cb_ActiveUpdate.Visibility = Visibility.Collapsed;
            }

            switch(Configuration)
            {
                /// configuration c# used from boot screen
                case 1:
                    cb_ActiveUpdate.Visibility = Visibility.Collapsed;
                    btnNoLater.IsCancel = true;
                    btnYes.IsDefault = true;
                    // Removing a new delegate for the same method on this instance detaches a
                    // matching earlier subscription if there is one. Without this, Yes would start
                    // the installation here instead of only answering the dialog.
                    btnYes.Click -= new RoutedEventHandler(this.evApplyPatches);
                    btnNoLater.Click -= new RoutedEventHandler(this.btnNoLater_Click);
                    btnYes.Click += delegate (object s, RoutedEventArgs e)
                    {
                        // Setting DialogResult closes a window opened with ShowDialog and hands
                        // the answer back to the caller.
                        this.DialogResult = true;
                    };
                    btnNoLater.Click += delegate (object s, RoutedEventArgs e)
                    {
                        this.DialogResult = false;
                    };
                    break;
                case 2:  // case the updates have already failed in the stored procedure
                    cb_ActiveUpdate.Visibility = Visibility.Collapsed;
                    btnNoLater.Content = HN_Localization.Translate("BUTT_TXT", 4, "__No");   // No
                    // After a failed update, declining exits the application.
                    btnNoLater.Click += new RoutedEventHandler(this.btnNoLaterExit_Click);
                    lPatchesFound.Content = HN_Localization.Translate("DB_UPDATE", 19, "___The previous update failed. You have to load the data to continue:"); //"___The previous update failed. You have to load the data to continue:" 
                    break;
            }

            return _updateManager.Patches.Count > 0;
        }

        public void ClearUpdates()
        {
            _updateManager.ClearUpdates();
        }

        private void evApplyPatches(object sender, RoutedEventArgs e)
        {
            // Both buttons stay disabled for the whole run; the window only closes from
            // UpdateProgressCompleted.
            this.btnNoLater.IsEnabled = false;
            this.btnYes.IsEnabled = false;
            this.cb_ActiveUpdate.Visibility = Visibility.Collapsed;
            HN_UpdateBKWorker bkWorker = new HN_UpdateBKWorker();
            /// BackgroungWorker for scalability because with this classe , we can start more
            /// than one task.
            bkWorker.ProgressChanged += new ProgressChangedEventHandler(UpdateProgressChanged);
            bkWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.UpdateProgressCompleted);
            // ApplyUpdates receives the worker before RunWorkerAsync is called, so whatever it
            // sets up on the worker is in place when the run begins.
            _updateManager.ApplyUpdates(bkWorker);
            bkWorker.RunWorkerAsync();
        }

        /// <summary>
        /// ProgressPercentage carries a message code, not a percentage, and UserState carries the
        /// payload: text for codes 32 and 1, an int for 4, 16 and 2. For example, (4, 2) selects
        /// patch 2 and marks it Loading, (16, 50) sets its maximum to 50 and zeroes its progress,
        /// and each (8, null) adds 1. A payload of 0 for code 2 marks the patch as successfully
        /// done; any other value marks it failed.
        /// </summary>
        private void UpdateProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // By default, we consider that the progressBar belong to a sub patch
            switch (e.ProgressPercentage)
            {
                case 32:                // Push data
                    if (_currentPatchInstallation == -1)
                        this.SubText.Content = (string)e.UserState;
                    else
                        _updateManager.Patches[_currentPatchInstallation].ResourceDataInstallation = (string)e.UserState;
                    break;
                case 1:                 // Permanent description
                    if (_currentPatchInstallation == -1)
                        this.SubLabel.Content = (string)e.UserState;
                    else
                        _updateManager.Patches[_currentPatchInstallation].PermanentDataInstallation = (string)e.UserState;
                    break;
                case 4:                 // Current patch in memory loaded
                    // Is it a principal or sub patch
                    _currentPatchInstallation = (int)e.UserState;
                    if (_currentPatchInstallation == -1)
                    {
                        this.SubStackPanel.Visibility = Visibility.Visible;
                        this.SubProgressBar.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        _updateManager.Patches[_currentPatchInstallation].State = ePatchState.Loading;
                        if (this.SubStackPanel.IsVisible)
                        {
                            this.SubStackPanel.Visibility = Visibility.Collapsed;
                            this.SubProgressBar.Visibility = Visibility.Collapsed;
                        }
                    }
                    break;
                case 16:                // Total Data maximum of one specified data
                    if (_currentPatchInstallation == -1)
                    {
                        this.SubProgressBar.Maximum = (int)e.UserState;
                        this.SubProgressBar.Minimum = 0;
                        this.SubProgressBar.Value = 0;
                    }
                    else
                    {
                        _updateManager.Patches[_currentPatchInstallation].MaximumDataInstallation = (int)e.UserState;
                        _updateManager.Patches[_currentPatchInstallation].PercentageInstallation = 0;
                    }
                    break;
                case 8:                 // Next step
                    if (_currentPatchInstallation == -1)
                        this.SubProgressBar.Value += 1;
                    else
                        _updateManager.Patches[_currentPatchInstallation].PercentageInstallation += 1;
                    break;
                case 2:                 // State of patch installation
                    _updateManager.Patches[_currentPatchInstallation].State =(int)e.UserState == 0? ePatchState.LoadingDoneSucessful : ePatchState.LoadingDoneFail;
                    break;

            }
        }

        private void UpdateProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result must be an int, with 0 meaning success. A worker that ended with an
            // exception counts as a failure.
            int ret = e.Error == null ? (int)e.Result : -1;
            if (ret == 0)
            {
                MessageBox.Show(this, HN_Localization.Translate("DB_UPDATE", 20, "__The Update data successfully done."), this.Title, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                MessageBox.Show(this, HN_Localization.Translate("DB_UPDATE", 21, "__The Update data failed! please check your configuration and retry."), this.Title, MessageBoxButton.OK, MessageBoxImage.Error);               
            }
            // DialogResult is true for success and failure alike, so the outcome reaches the user
            // only through the message box.
            this.DialogResult = true;
            this.Close();
        }
        private void cb_displayUpdateNextTime_Checked(object sender, RoutedEventArgs e)
        {
            // The value is inverted: ticking "Don't ask me next time" passes false, and unticking
            // it passes true.
            _updateManager.SetDisplayMenu(!cb_ActiveUpdate.IsChecked.Value);
        }

        private void btnNoLater_Click(object sender, RoutedEventArgs e)
        {
            // Exits only when updates are mandatory; otherwise this handler does nothing.
            if ( _updateManager.forceUpdateApply() == true ) 
            { 
                HN_Utils.ApplicationExit();
            }
        }

        private void W_ExtendedWindow_ContentRendered(object sender, EventArgs e)
        {
            // When the manager asks for an immediate start, installation begins once the window
            // content is first drawn, without waiting for Yes. evApplyPatches does not use the
            // null arguments.
            if( _updateManager.getStartDirectlyUpdate() )
            {
                evApplyPatches(null, null);
            }
        }

        private void btnNoLaterExit_Click(object sender, RoutedEventArgs e)
        {
            HN_Utils.ApplicationExit();
        }
    }
}
