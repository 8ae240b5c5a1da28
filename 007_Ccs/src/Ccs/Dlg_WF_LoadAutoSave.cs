/*
 * A Windows Forms dialog that shows jobs on the left and, for the selected job, date and time rows
 * on the right, from which the user picks one row to load. Choosing a job clears the date list,
 * enables the delete button when a job is selected, and refills the dates through
 * FillListView_DateTime. Start is enabled only while exactly one date row is selected.
 * Double-click or Return on the dates, Delete on the jobs and Escape on the form are routed to the
 * button handlers. Translate fills column headers and captions, and UpdateSizeOfBackups appends a
 * size in MB to the jobs label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.Database;
using Kernel.dotnet.Translation;

namespace Ccs
{
    public partial class Dlg_WF_LoadAutoSave : Form
    {
        /// <summary>
        /// FindItemWithText selects the first job whose text begins with sJob, or nothing if none
        /// does. Selecting it raises SelectedIndexChanged, which rebuilds the date list, so call
        /// this before SelectDate.
        /// </summary>
        public void SelectJob(string sJob)
        {
            ListViewItem listViewItem = this.listView_Job.FindItemWithText(sJob);
            if (listViewItem != null)
            {
                listViewItem.Selected = true;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Compares the third sub-item of each row with sDate for exact equality and sets Selected
        /// on each match, then gives the list focus. An empty list is skipped by the guard.
        /// </summary>
        public void SelectDate(string sDate)
        {
            int rowIndex = 0;
            if (0 < this.listView_DateTime.Items.Count)
            {
                do
                {
                    ListViewItem listViewItem = this.listView_DateTime.Items[rowIndex];
                    if (listViewItem.SubItems[2].Text == sDate)
                    {
                        listViewItem.Selected = true;
                        this.listView_DateTime.Select();
                    }
                    rowIndex++;
                }
                while (rowIndex < this.listView_DateTime.Items.Count);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reflects only the dates of the currently selected job, because the date list is rebuilt
        /// on each job change.
        /// </summary>
        public bool HasSomethingToRestore()
        {
            bool hasDates = this.listView_DateTime.Items.Count > 0;
            GC.KeepAlive(this);
            return hasDates;
        }

        /// <summary>
        /// On a finalizer call (disposing false) the components container is left alone; only the base
        /// class is told to release.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Base disposal sits in finally so it still runs if disposing the components container
            // throws.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void Translate()
        {
            HN_Translation translation = new HN_Translation("WF_LOAD_AS");
            HN_Translation translation2 = new HN_Translation("TOOLTIP");
            if (translation2 != null)
            {
                this.toolTip1.SetToolTip(this.bDeleteJobs, translation2.Get(17, "__Delete"));
            }
            // Column widths come from the list widths with truncation. A date list of width 281
            // gets two columns of 140, and a job list of width 279 gets 181 (279 × 0.65 = 181.35)
            // and 97 (279 × 0.35 = 97.65).
            this.listView_DateTime.Columns.Add(translation.Get(4, "__Date"), this.listView_DateTime.Width / 2);
            this.listView_DateTime.Columns.Add(translation.Get(5, "__Time"), this.listView_DateTime.Width / 2);
            this.listView_Job.Columns.Add(translation.Get(6, "__Job"), (int)(listView_Job.Width * 0.65));
            this.listView_Job.Columns.Add(translation.Get(7, "__Ver."), (int)(listView_Job.Width * 0.35));
            HN_Translation translation3 = new HN_Translation("BUTT_TXT");
            if (translation3 != null)
            {
                this.bStart.Text = translation3.Get(80, "__Load");
                this.bClose.Text = translation3.Get(9, "__Close");
            }
            // Labels take their texts from entries 2 and 3 of the same table. The window title
            // falls back to its designer text when entry 8 is absent.
            translation.Translate(this.lJobs, 2);
            translation.Translate(this.lDates, 3);
            base.Text = translation.Get(8, base.Text);
            IDisposable disposable = translation;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            IDisposable disposable2 = translation3;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            IDisposable disposable3 = translation2;
            if (disposable3 != null)
            {
                disposable3.Dispose();
            }
            GC.KeepAlive(this);
        }

        private unsafe void UpdateSizeOfBackups()
        {
            // Resetting lJobs from entry 2 first keeps repeated calls from stacking several size
            // suffixes onto the label.
            HN_Translation translation = new HN_Translation("WF_LOAD_AS");
            translation.Translate(this.lJobs, 2);
            string text;
            // The result is treated as bytes and divided by 1024 × 1024. For example, 5,242,880
            // becomes 5.00, formatted with two decimals in the current culture.
            double backupSizeMB = (double)Module1.pmp(Module1.pmd(Module1.neo())) / 1048576.0;
            text = backupSizeMB.ToString("F2");
            this.lJobs.Text = this.lJobs.Text + " (" + text + " MB)";
            IDisposable disposable = translation;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void listView_DateTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView_DateTime.SelectedItems.Count == 1)
            {
                // With MultiSelect off, a count of one is the only state in which a date row is
                // chosen.
                this.bStart.Enabled = true;
            }
            else
            {
                this.bStart.Enabled = false;
            }
            GC.KeepAlive(this);
        }

        private void listView_DateTime_DoubleClick(object sender, EventArgs e)
        {
            // Double-click starts a load only with one row selected. Return in the KeyDown handler
            // below calls the start handler without that check.
            if (this.listView_DateTime.SelectedItems.Count == 1)
            {
                this.bStart_Click(null, null);
            }
        }

        private void listView_DateTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bStart_Click(null, null);
            }
        }

        private void listView_Job_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Start is disabled before the refill, so a stale date choice cannot be loaded for a
            // different job.
            this.bStart.Enabled = false;
            this.listView_DateTime.Items.Clear();
            this.bDeleteJobs.Enabled = (this.listView_Job.SelectedItems.Count > 0);
            this.FillListView_DateTime();
        }

        private void listView_DateTime_Enter(object sender, EventArgs e)
        {
        }

        private void listView_Job_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.bDeleteJobs_Click(null, null);
            }
        }

        private void Dlg_WF_LoadAutoSave_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Escape before any child control. Clicking bClose,
            // whose DialogResult is Cancel, closes a modal dialog.
            if (e.KeyCode == Keys.Escape)
            {
                this.bClose.PerformClick();
            }
            GC.KeepAlive(this);
        }

        private void listView_DateTime_Leave(object sender, EventArgs e)
        {
            // Leaving the date list repeats the single-selection check, so Start matches the
            // selection when focus moves away.
            if (this.listView_DateTime.SelectedItems.Count == 1)
            {
                this.bStart.Enabled = true;
            }
            else
            {
                this.bStart.Enabled = false;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// bStart returns OK and bClose returns Cancel; Start and delete begin disabled until a
        /// selection enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WF_LoadAutoSave));
            this.listView_DateTime = new ListView();
            this.listView_Job = new ListView();
            this.panelBar = new Panel();
            this.bStart = new Button();
            this.bDeleteJobs = new Button();
            this.bClose = new Button();
            this.lDates = new Label();
            this.lText = new Label();
            this.lJobs = new Label();
            this.panelMain = new Panel();
            this.PNL_WarningSize = new Panel();
            this.PNG_WarningSize = new PictureBox();
            this.TXT_WarningSize = new TextBox();
            this.toolTip1 = new ToolTip(this.components);
            this.panelBar.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.PNL_WarningSize.SuspendLayout();
            ((ISupportInitialize)this.PNG_WarningSize).BeginInit();
            base.SuspendLayout();
            this.listView_DateTime.Alignment = ListViewAlignment.Left;
            this.listView_DateTime.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listView_DateTime.FullRowSelect = true;
            this.listView_DateTime.GridLines = true;
            this.listView_DateTime.HideSelection = false;
            this.listView_DateTime.Location = new Point(305, 146);
            this.listView_DateTime.Margin = new Padding(4);
            this.listView_DateTime.MultiSelect = false;
            this.listView_DateTime.Name = "listView_DateTime";
            this.listView_DateTime.Size = new Size(281, 448);
            this.listView_DateTime.TabIndex = 3;
            this.listView_DateTime.UseCompatibleStateImageBehavior = false;
            this.listView_DateTime.View = System.Windows.Forms.View.Details;
            this.listView_DateTime.SelectedIndexChanged += this.listView_DateTime_SelectedIndexChanged;
            this.listView_DateTime.DoubleClick += this.listView_DateTime_DoubleClick;
            this.listView_DateTime.Enter += this.listView_DateTime_Enter;
            this.listView_DateTime.KeyDown += this.listView_DateTime_KeyDown;
            this.listView_DateTime.Leave += this.listView_DateTime_Leave;
            this.listView_Job.Alignment = ListViewAlignment.Left;
            this.listView_Job.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listView_Job.CheckBoxes = false;
            this.listView_Job.FullRowSelect = true;
            this.listView_Job.GridLines = true;
            this.listView_Job.HideSelection = false;
            this.listView_Job.Location = new Point(15, 146);
            this.listView_Job.Margin = new Padding(4);
            this.listView_Job.MultiSelect = false;
            this.listView_Job.Name = "listView_Job";
            this.listView_Job.Size = new Size(279, 448);
            this.listView_Job.TabIndex = 9;
            this.listView_Job.UseCompatibleStateImageBehavior = false;
            this.listView_Job.View = System.Windows.Forms.View.Details;
            this.listView_Job.SelectedIndexChanged += this.listView_Job_SelectedIndexChanged;
            this.listView_Job.KeyDown += this.listView_Job_KeyDown;
            this.panelBar.BackColor = SystemColors.Control;
            this.panelBar.Controls.Add(this.bStart);
            this.panelBar.Controls.Add(this.bDeleteJobs);
            this.panelBar.Controls.Add(this.bClose);
            this.panelBar.Dock = DockStyle.Bottom;
            this.panelBar.Location = new Point(0, 599);
            this.panelBar.Margin = new Padding(4);
            this.panelBar.Name = "panelBar";
            this.panelBar.Size = new Size(599, 43);
            this.panelBar.TabIndex = 16;
            this.bStart.AccessibleRole = AccessibleRole.PushButton;
            this.bStart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bStart.BackColor = Color.Transparent;
            this.bStart.DialogResult = DialogResult.OK;
            this.bStart.Enabled = false;
            this.bStart.Location = new Point(376, 7);
            this.bStart.Margin = new Padding(4);
            this.bStart.Name = "bStart";
            this.bStart.Size = new Size(100, 28);
            this.bStart.TabIndex = 1;
            this.bStart.Text = "Start";
            this.bStart.UseVisualStyleBackColor = false;
            this.bStart.Click += this.bStart_Click;
            this.bDeleteJobs.AccessibleRole = AccessibleRole.PushButton;
            this.bDeleteJobs.BackColor = Color.Transparent;
            this.bDeleteJobs.Enabled = false;
            this.bDeleteJobs.Image = (Image)componentResourceManager.GetObject("bDeleteJobs.Image");
            this.bDeleteJobs.Location = new Point(16, 9);
            this.bDeleteJobs.Margin = new Padding(4);
            this.bDeleteJobs.Name = "bDeleteJobs";
            this.bDeleteJobs.Size = new Size(27, 25);
            this.bDeleteJobs.TabIndex = 2;
            this.bDeleteJobs.UseVisualStyleBackColor = false;
            this.bDeleteJobs.Click += this.bDeleteJobs_Click;
            this.bClose.AccessibleRole = AccessibleRole.PushButton;
            this.bClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bClose.BackColor = Color.Transparent;
            this.bClose.DialogResult = DialogResult.Cancel;
            this.bClose.Location = new Point(484, 7);
            this.bClose.Margin = new Padding(4);
            this.bClose.Name = "bClose";
            this.bClose.Size = new Size(100, 28);
            this.bClose.TabIndex = 0;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = false;
            this.lDates.BackColor = Color.Transparent;
            this.lDates.ForeColor = SystemColors.WindowText;
            this.lDates.Location = new Point(305, 123);
            this.lDates.Margin = new Padding(4, 0, 4, 0);
            this.lDates.Name = "lDates";
            this.lDates.Size = new Size(232, 26);
            this.lDates.TabIndex = 14;
            this.lDates.Text = "Date and time";
            this.lText.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.lText.BackColor = Color.Transparent;
            this.lText.ForeColor = SystemColors.WindowText;
            this.lText.Location = new Point(15, 15);
            this.lText.Margin = new Padding(4, 0, 4, 0);
            this.lText.Name = "lText";
            this.lText.Size = new Size(567, 74);
            this.lText.TabIndex = 15;
            this.lJobs.BackColor = Color.Transparent;
            this.lJobs.ForeColor = SystemColors.WindowText;
            this.lJobs.Location = new Point(17, 123);
            this.lJobs.Margin = new Padding(4, 0, 4, 0);
            this.lJobs.Name = "lJobs";
            this.lJobs.Size = new Size(219, 26);
            this.lJobs.TabIndex = 17;
            this.lJobs.Text = "Jobs";
            this.panelMain.Controls.Add(this.PNL_WarningSize);
            this.panelMain.Controls.Add(this.listView_DateTime);
            this.panelMain.Controls.Add(this.listView_Job);
            this.panelMain.Controls.Add(this.lJobs);
            this.panelMain.Controls.Add(this.lText);
            this.panelMain.Controls.Add(this.lDates);
            this.panelMain.Controls.Add(this.panelBar);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Margin = new Padding(4);
            this.panelMain.MinimumSize = new Size(0, 26);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(599, 642);
            this.panelMain.TabIndex = 40;
            this.PNL_WarningSize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PNL_WarningSize.Controls.Add(this.PNG_WarningSize);
            this.PNL_WarningSize.Controls.Add(this.TXT_WarningSize);
            this.PNL_WarningSize.Location = new Point(15, 10);
            this.PNL_WarningSize.Margin = new Padding(4);
            this.PNL_WarningSize.Name = "PNL_WarningSize";
            this.PNL_WarningSize.Size = new Size(573, 79);
            this.PNL_WarningSize.TabIndex = 18;
            this.PNG_WarningSize.Location = new Point(24, 5);
            this.PNG_WarningSize.Margin = new Padding(4);
            this.PNG_WarningSize.Name = "PNG_WarningSize";
            this.PNG_WarningSize.Size = new Size(73, 66);
            this.PNG_WarningSize.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PNG_WarningSize.TabIndex = 1;
            this.PNG_WarningSize.TabStop = false;
            this.TXT_WarningSize.BackColor = SystemColors.Window;
            this.TXT_WarningSize.Enabled = false;
            this.TXT_WarningSize.ForeColor = SystemColors.WindowText;
            this.TXT_WarningSize.Location = new Point(119, 4);
            this.TXT_WarningSize.Margin = new Padding(4);
            this.TXT_WarningSize.MinimumSize = new Size(4, 24);
            this.TXT_WarningSize.Multiline = true;
            this.TXT_WarningSize.Name = "TXT_WarningSize";
            this.TXT_WarningSize.Size = new Size(448, 70);
            this.TXT_WarningSize.TabIndex = 0;
            this.TXT_WarningSize.Text = "__Bakup folder size @(1)Mo is greater than Maximum backup \r\nsize @(2)Mo set in 'General options'.";
            this.TXT_WarningSize.WordWrap = false;
            SizeF autoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleDimensions = autoScaleDimensions;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(599, 642);
            base.Controls.Add(this.panelMain);
            this.ForeColor = SystemColors.WindowText;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            this.Margin = new Padding(4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(537, 666);
            base.Name = "Dlg_WF_LoadAutoSave";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Load AutoSave Backup";
            this.KeyDown += this.Dlg_WF_LoadAutoSave_KeyDown;
            this.panelBar.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.PNL_WarningSize.ResumeLayout(false);
            this.PNL_WarningSize.PerformLayout();
            ((ISupportInitialize)this.PNG_WarningSize).EndInit();
            base.ResumeLayout(false);
        }

        private IContainer components;

        private ListView listView_Job;

        private Panel panelBar;

        private Button bStart;

        private Button bDeleteJobs;

        private Button bClose;

        private Label lDates;

        private Label lText;

        private Label lJobs;

        private Panel panelMain;

        private Panel PNL_WarningSize;

        private TextBox TXT_WarningSize;

        private PictureBox PNG_WarningSize;

        private ToolTip toolTip1;

        private ListView listView_DateTime;
    }
}
