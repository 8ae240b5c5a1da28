/*
 * Shows a modal progress dialog built from the handle's data and can run an action on a
 * BackgroundWorker while it is open. The worker starts only once the dialog loads and closes it
 * back on the UI thread when done, so DoWork(Action) returns after the work has finished.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Framework3D;
using SolraVio.Forms;

namespace SolraVio {
    public class ProgressBarThreadHandle {
        private Control mParent;
        private ProgressBarThreadHandleData mData;
        private ProgressBarDlg pbDlg;
        private BackgroundWorker bWorker;

        public ProgressBarThreadHandleData Data {
            get { return mData; }
            set { mData = value; }
        }

        public ProgressBarThreadHandle(Control aParent, ProgressBarThreadHandleData aData) {
            mParent = aParent;
            mData = aData;
        }

        /// <summary>
        /// No-op when no dialog is open; clearing pbDlg lets the next DoWork build a fresh dialog.
        /// </summary>
        public void Close() {
            if (pbDlg != null) {
                pbDlg.Close();
                pbDlg = null;
            }
        }

        /// <summary>
        /// Blocks in ShowDialog until the worker closes the dialog. An exception from work is
        /// captured by BackgroundWorker and, with no RunWorkerCompleted handler attached, does not
        /// reach this caller.
        /// </summary>
        public void DoWork(Action work) {
            pbDlg = new ProgressBarDlg(mData);
            bWorker = new BackgroundWorker();
            bWorker.DoWork += (s, e) => {
                try {
                    work.Invoke();
                } finally {
                    // The dialog belongs to the UI thread, so its close is marshalled through
                    // Invoke; it closes when the work fails too.
                    pbDlg.Invoke(new Action(() => { Close(); }));
                }
            };
            // Starting on Load ensures the dialog is on screen before the finally block calls
            // Invoke on it.
            pbDlg.Load += (s, e) => bWorker.RunWorkerAsync();
            ShowDialog();
        }

        /// <summary>
        /// Shows the dialog with no work attached; it stays open until Close is called from
        /// elsewhere.
        /// </summary>
        public void DoWork() {
            pbDlg = new ProgressBarDlg(mData);
            ShowDialog();
        }

        private void ShowDialog() {
            if (mParent == null) {
                pbDlg.StartPosition = FormStartPosition.CenterScreen;
                pbDlg.ShowDialog();
            } else {
                // From another thread the ShowDialog call is marshalled onto the parent's UI
                // thread.
                if (mParent.InvokeRequired) {
                    mParent.Invoke(new Action(() => { pbDlg.ShowDialog(mParent); }));
                } else {
                    pbDlg.StartPosition = FormStartPosition.CenterParent;
                    pbDlg.ShowDialog(mParent);
                }
            }
        }
    }
}
