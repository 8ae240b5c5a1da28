using System;
using System.Windows.Forms;
using Framework3D;

namespace SolraVio.Forms
{
    /// <summary>
    /// The modal window that ProgressBarThreadHandle shows while its work runs: it shows the
    /// title and percentage of the shared data, which the worker thread writes.
    /// </summary>
    public class ProgressBarDlg : Form
    {
        private readonly ProgressBarThreadHandleData data;
        private readonly ProgressBar progressBar;
        private readonly Timer timer;

        public ProgressBarDlg(ProgressBarThreadHandleData data)
        {
            this.data = data;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(360, 40);
            progressBar = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = 100 };
            Controls.Add(progressBar);
            timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => ShowData();
            Load += (s, e) => { ShowData(); timer.Start(); };
            FormClosed += (s, e) => timer.Dispose();
        }

        private void ShowData()
        {
            Text = data?.Title ?? string.Empty;
            progressBar.Value = Math.Max(0, Math.Min(100, data?.Percentage ?? 0));
        }
    }
}
