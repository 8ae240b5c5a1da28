/*
 * Shows a topmost progress dialog that does not take focus, on its own STA thread, while a long
 * report job runs on the caller's thread. ShowForm starts that thread, stores the single instance
 * in the static _form and waits briefly for its handle. The static SetReportProgresses and
 * CloseForm then reach that instance, and do nothing until its handle exists. Progress objects
 * raise Changed events, and each handler marshals the update onto the dialog thread with Invoke. A
 * Stopwatch and a 500 ms timer keep the elapsed-time label current.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Kernel.dotnet.wrapper;

namespace Presentation.Winforms.ReportGenerator
{
    public class WaitForm : Form
    {
        /// <summary>
        /// The one shared instance used by all static methods; it is assigned on the dialog thread,
        /// so callers check IsHandleCreated before touching it.
        /// </summary>
        private static WaitForm _form;

        private readonly Stopwatch _stopwatch = new Stopwatch();
        /// <summary>
        /// The attached progress sources; each is unsubscribed before it is replaced, so an earlier
        /// source stops updating the form.
        /// </summary>
        private ReportProgress _reportProgress;
        private ReportProgress _subReportProgress;

        private IContainer components;
        private PictureBox _spinnerPictureBox;
        private Label _titleLabel;
        private Label _messageLabel;
        private Label lElapsedTime;
        private System.Windows.Forms.Timer timer1;
        private Label lReportProgress;
        private ProgressBar pbReportProgress;
        private ProgressBar pbSubReportProgress;
        private Label lSubReportProgress;

        public WaitForm(string formTitle, string title, string message, bool showTimer = true)
        {
            InitializeComponent();

            _titleLabel.Text = title;
            _messageLabel.Text = message;

            // The stopwatch starts at construction, so the shown time includes the moments before
            // the dialog appears; ticking every 500 ms means each new second shows within half a
            // second.
            _stopwatch.Start();
            timer1.Interval = 500;
            timer1.Tick += refreshElapsedTime;
            timer1.Start();
        }

        /// <summary>
        /// Returning true lets the dialog appear without taking focus from the window the user is
        /// working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void onReportProgressChanged(ReportProgress.ChangedEvent changedEvent)
        {
            // Changed may fire on another thread, so the control update is marshalled to the
            // dialog thread; CURRENT updates the bar, CAPTION the label, and other events are
            // ignored.
            _form.Invoke(new MethodInvoker(delegate
            {
                if (changedEvent == ReportProgress.ChangedEvent.CURRENT)
                    pbReportProgress.Value = (int) _reportProgress.Percentage();
                else if (changedEvent == ReportProgress.ChangedEvent.CAPTION)
                    lReportProgress.Text = _reportProgress.Caption();
            }));
        }

        private void onSubReportProgressChanged(ReportProgress.ChangedEvent changedEvent)
        {
            _form.Invoke(new MethodInvoker(delegate
            {
                if (changedEvent == ReportProgress.ChangedEvent.CURRENT)
                {
                    pbSubReportProgress.Value = (int) _subReportProgress.Percentage();
                }
                else if (changedEvent == ReportProgress.ChangedEvent.CAPTION)
                {
                    lSubReportProgress.Text = _subReportProgress.Caption();
                }
                
                // Visibility is re-evaluated on every event but written only when it changes, so
                // the sub bar appears once progress leaves 0 and hides again at 100.
                var visibility = showSubReportProgress();
                if (_form.lSubReportProgress.Visible != visibility)
                {
                    _form.lSubReportProgress.Visible = visibility;
                    _form.pbSubReportProgress.Visible = visibility;
                }
            }));
        }

        private void refreshElapsedTime(object sender, EventArgs e)
        {
            // TimeSpan.Hours wraps at 24; for example 3725 seconds show as 01:02:05.
            lElapsedTime.Text = $"{_stopwatch.Elapsed.Hours:00}:{_stopwatch.Elapsed.Minutes:00}:{_stopwatch.Elapsed.Seconds:00}";
        }

        public static void ShowForm(string formTitle, string title, string message)
        {
            // ShowDialog runs the message loop on this thread, and Windows Forms needs STA;
            // IsBackground keeps the thread from holding the process open.
            var thread = new Thread(() =>
            {
                _form = new WaitForm(formTitle, title, message);
                _form.ShowDialog();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();

            // Now wait until the form is created, or more than 1 sec goes by
            for (var i = 0; i < 10; i++)
            {
                // Polls at most ten times at 100 ms; if the handle is still missing afterwards,
                // the static calls below do nothing until it appears.
                if (_form != null && _form.IsHandleCreated) break;
                Thread.Sleep(100);
            }
        }

        public void CloseWaitForm()
        {
            // Close must run on the dialog thread, so it is marshalled with Invoke, which blocks
            // the caller until it has run.
            this.Invoke(new MethodInvoker(Close));
        }

        private void SetReportProgress(ReportProgress reportProgress)
        {
            // Passing null only detaches the old source and leaves the bar and label as they were.
            if (_reportProgress != null) _reportProgress.Changed -= onReportProgressChanged;
            _reportProgress = reportProgress;

            if (reportProgress != null)
            {
                reportProgress.Changed += onReportProgressChanged;

                // Shows the main bar and label and seeds them with the source's current state,
                // since Changed only reports later changes.
                _form.Invoke(new MethodInvoker(delegate
                {
                    _form.lReportProgress.Visible = true;
                    _form.pbReportProgress.Visible = true;
                    _form.lReportProgress.Text = reportProgress.Caption();
                    _form.pbReportProgress.Value = (int) reportProgress.Percentage();
                }));
            }
        }

        private void SetSubReportProgress(ReportProgress reportProgress)
        {
            if (_subReportProgress != null) _subReportProgress.Changed -= onSubReportProgressChanged;
            _subReportProgress = reportProgress;

            if (reportProgress != null)
            {
                reportProgress.Changed += onSubReportProgressChanged;

                _form.Invoke(new MethodInvoker(delegate
                {
                    _form.lSubReportProgress.Text = reportProgress.Caption();
                    _form.pbSubReportProgress.Value = (int) reportProgress.Percentage();
                    // Unlike the main bar, the sub bar starts hidden unless its progress is
                    // already strictly between 0 and 100.
                    _form.lSubReportProgress.Visible = showSubReportProgress();
                    _form.pbSubReportProgress.Visible = showSubReportProgress();
                }));
            }
        }

        private bool showSubReportProgress()
        {
            // After truncation to int, 0 and 100 both hide the sub bar while 1 to 99 show it.
            var p = (int) _subReportProgress.Percentage();
            return p > 0 && p < 100;
        }

        public static void CloseForm()
        {
            // Detaching both sources first stops further Changed callbacks from invoking on a form
            // that is closing.
            SetReportProgresses(null, null);
            if (_form != null && _form.IsHandleCreated)
            {
                _form.CloseWaitForm();
            }
        }

        public static void SetReportProgresses(ReportProgress reportProgress, ReportProgress subReportProgress = null)
        {
            // Before the dialog handle exists this does nothing, so the sources are neither
            // attached nor remembered.
            if (_form != null && _form.IsHandleCreated)
            {
                _form.SetReportProgress(reportProgress);
                _form.SetSubReportProgress(subReportProgress);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(WaitForm));
            this._spinnerPictureBox = new PictureBox();
            this._titleLabel = new Label();
            this._messageLabel = new Label();
            this.lElapsedTime = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lReportProgress = new Label();
            this.pbReportProgress = new ProgressBar();
            this.pbSubReportProgress = new ProgressBar();
            this.lSubReportProgress = new Label();
            ((ISupportInitialize) this._spinnerPictureBox).BeginInit();
            this.SuspendLayout();
            // 
            // _spinnerPictureBox
            // 
            this._spinnerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._spinnerPictureBox.Image = (Image) resources.GetObject("_spinnerPictureBox.Image");
            this._spinnerPictureBox.Location = new Point(12, 84);
            this._spinnerPictureBox.Name = "_spinnerPictureBox";
            this._spinnerPictureBox.Size = new Size(320, 95);
            this._spinnerPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this._spinnerPictureBox.TabIndex = 0;
            this._spinnerPictureBox.TabStop = false;
            // 
            // _titleLabel
            // 
            this._titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._titleLabel.Font = new Font("Segoe UI Light", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this._titleLabel.Location = new Point(12, 9);
            this._titleLabel.Name = "_titleLabel";
            this._titleLabel.Size = new Size(320, 27);
            this._titleLabel.TabIndex = 1;
            this._titleLabel.Text = "__Please wait";
            this._titleLabel.TextAlign = ContentAlignment.TopCenter;
            // 
            // _messageLabel
            // 
            this._messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._messageLabel.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._messageLabel.Location = new Point(12, 36);
            this._messageLabel.Name = "_messageLabel";
            this._messageLabel.Size = new Size(320, 45);
            this._messageLabel.TabIndex = 2;
            this._messageLabel.Text = "__The document will be generated shortly";
            // 
            // lElapsedTime
            // 
            this.lElapsedTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lElapsedTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.lElapsedTime.Location = new Point(279, 246);
            this.lElapsedTime.Name = "lElapsedTime";
            this.lElapsedTime.Size = new Size(53, 23);
            this.lElapsedTime.TabIndex = 3;
            this.lElapsedTime.Text = "00:00:00";
            this.lElapsedTime.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lReportProgress
            // 
            this.lReportProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lReportProgress.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lReportProgress.Location = new Point(12, 182);
            this.lReportProgress.Name = "lReportProgress";
            this.lReportProgress.Size = new Size(320, 16);
            this.lReportProgress.TabIndex = 4;
            this.lReportProgress.Text = "@ProgressCaption";
            this.lReportProgress.Visible = false;
            // 
            // pbReportProgress
            // 
            this.pbReportProgress.Location = new Point(12, 201);
            this.pbReportProgress.MarqueeAnimationSpeed = 0;
            this.pbReportProgress.Name = "pbReportProgress";
            this.pbReportProgress.Size = new Size(320, 23);
            this.pbReportProgress.TabIndex = 5;
            this.pbReportProgress.Visible = false;
            // 
            // pbSubReportProgress
            // 
            this.pbSubReportProgress.Location = new Point(12, 246);
            this.pbSubReportProgress.MarqueeAnimationSpeed = 0;
            this.pbSubReportProgress.Name = "pbSubReportProgress";
            this.pbSubReportProgress.Size = new Size(261, 23);
            this.pbSubReportProgress.TabIndex = 7;
            this.pbSubReportProgress.Visible = false;
            // 
            // lSubReportProgress
            // 
            this.lSubReportProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lSubReportProgress.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.lSubReportProgress.Location = new Point(12, 227);
            this.lSubReportProgress.Name = "lSubReportProgress";
            this.lSubReportProgress.Size = new Size(320, 16);
            this.lSubReportProgress.TabIndex = 6;
            this.lSubReportProgress.Text = "@ProgressCaption";
            this.lSubReportProgress.Visible = false;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(344, 274);
            this.ControlBox = false;
            this.Controls.Add(this.pbSubReportProgress);
            this.Controls.Add(this.lSubReportProgress);
            this.Controls.Add(this.pbReportProgress);
            this.Controls.Add(this.lReportProgress);
            this.Controls.Add(this.lElapsedTime);
            this.Controls.Add(this._messageLabel);
            this.Controls.Add(this._titleLabel);
            this.Controls.Add(this._spinnerPictureBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(350, 280);
            this.Name = "WaitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((ISupportInitialize) this._spinnerPictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
