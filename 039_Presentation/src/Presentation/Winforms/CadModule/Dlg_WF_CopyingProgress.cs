/*
 * Shows a small progress box with a spinning indicator while the caller's action runs on a
 * BackgroundWorker. The form starts the worker when it loads and closes itself when the worker
 * finishes. If the action throws, the dialog result is set to Abort and the exception message is
 * shown before the form closes.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Presentation.Winforms.CadModule
{
    public partial class Dlg_WF_CopyingProgress : Form
    {
        BackgroundWorker _worker;

        public Dlg_WF_CopyingProgress(Action toExecute)
        {
            InitializeComponent();
            Translate();

            _worker = new BackgroundWorker();
            _worker.DoWork += (s, e) =>
            {
                // DoWork runs on a thread-pool thread, so the action runs off the UI thread.
                toExecute();
            };
            _worker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                {
                    this.DialogResult = DialogResult.Abort;
                    MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Close();
            };
        }



        private void Translate()
        {
            HN_Localization m_local = new HN_Localization("PGS_BAR");
            lMessage.Text = m_local.Translate(1, "__Copying..");



        }


        private void Dlg_WF_CopyingProgress_Load(object sender, EventArgs e)
        {
            // The worker starts only on Load, so the completion handler's Close can never run
            // before the form exists.
            _worker.RunWorkerAsync();
            circularProgress1.IsRunning = true;

        }
    }
}
