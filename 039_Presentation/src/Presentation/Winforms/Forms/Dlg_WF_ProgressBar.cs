/*
 * Drives a BackgroundWorker from a modal window. Assigning Worker links the worker's progress to
 * the bar and its completion to closing the window. Showing the form then starts the work, so
 * Worker has to be set before the form is shown, or the window closes at once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Presentation.Winforms.Forms
{
    /// <summary>
    /// A modal progress window that runs a background worker: it starts the worker when shown,
    /// shows the worker's progress and closes when the work is done.
    /// </summary>
    public class Dlg_WF_ProgressBar : Form
    {
        private readonly ProgressBar _progress = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = 100 };
        private BackgroundWorker _worker;

        public Dlg_WF_ProgressBar()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            Width = 400;
            Height = 80;
            Controls.Add(_progress);
        }

        public BackgroundWorker Worker
        {
            get { return _worker; }
            set
            {
                _worker = value;
                // Reported percentages are clamped into the bar's range because setting
                // ProgressBar.Value outside Minimum..Maximum throws; with Maximum 100, a report of
                // 150 shows as 100.
                _worker.ProgressChanged += (s, e) => _progress.Value = Math.Max(_progress.Minimum, Math.Min(_progress.Maximum, e.ProgressPercentage));
                _worker.RunWorkerCompleted += (s, e) => Close();
            }
        }

        public void SetMaximum(int maximum)
        {
            _progress.Maximum = maximum;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A worker that is already busy is not started a second time. The window then closes
            // at once, just as it does with no worker, so the caller's ShowDialog returns right
            // away.
            if (_worker != null && !_worker.IsBusy)
                _worker.RunWorkerAsync();
            else
                Close();
        }
    }
}
