/*
 * A small dialog that asks for a page or section number, bounded above by MaxPages or MaxSections.
 * The list box chooses page (index 0) or section (index 1), sets IsSection and the prompt label,
 * then re-clamps the current text. Every text change is clamped by CheckValue and parsed into
 * Number, and the Go button is enabled only while that parse succeeds. Go sets DialogResult to OK
 * and closes, after which the caller reads Number and IsSection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Presentation.Winforms.ReportGenerator
{
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling",
        Justification = "There's no actual problem, this is because of the Wpf WindowsFormsHost element requiring the System.Windows.Forms assembly.")]
    [SuppressMessage(
        "Microsoft.Naming",
        "CA1709:IdentifiersShouldBeCasedCorrectly",
        MessageId = "MW",
        Justification = "MW is an abreviation for MainWindow and it's really the correct casing.")]
    public class GoToForm : Form
    {
        private Container _components = null;
        private Label _goToWhatLabel;
        private Label _whatLabel;
        private System.Windows.Forms.ListBox _pageListBox;
        private TextBox _numberTextBox;
        private Button _goButton;
        private FlowLayoutPanel _buttonsPanel;

        /// <summary>
        /// The owner form supplies the Loc translator as well as the icon and right-to-left
        /// setting.
        /// </summary>
        private MainForm MainWindow { get; set; }

        /// <summary>
        /// MainWindow and both maxima must be set before SelectedIndex = 0, because that assignment
        /// runs OnPageListBoxSelectedIndexChanged, which reads MainWindow.Loc and clamps against
        /// MaxPages. Maxima set by the caller later only take effect on the next text change.
        /// </summary>
        public GoToForm(MainForm owner)
        {
            InitializeComponent();
            this.Icon = owner.Icon;
            this.RightToLeft = owner.RightToLeft;
            this.MainWindow = owner;
            this.MaxPages = 1;
            this.MaxSections = 1;
            this.Number = 1;
            _pageListBox.SelectedIndex = 0;
            this.Translate();
        }

        public int Number { get; private set; }

        public bool IsSection { get; private set; }

        public int MaxPages { get; set; }

        public int MaxSections { get; set; }

        private void OnGoToFormLoad(object sender, EventArgs e)
        {
            _pageListBox.Select();
        }

        private void OnPageListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this._pageListBox.SelectedIndex)
            {
                case 0:
                    this.IsSection = false;
                    this._whatLabel.Text = MainWindow.Loc.Translate(162, "__Page:");
                    break;
                case 1:
                    this.IsSection = true;
                    this._whatLabel.Text = MainWindow.Loc.Translate(163, "__Section:");
                    break;
            }
            // Re-running the text handler re-clamps a number against the new limit. For example, 7
            // entered for pages becomes 3 when switching to sections with MaxSections 3.
            this.OnNumberTextBoxTextChanged(this, EventArgs.Empty);
        }

        private void OnGoButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// An empty string returns true. char.IsNumber also accepts non-ASCII numeric characters
        /// such as '½', which Convert.ToInt32 rejects.
        /// </summary>
        private bool OnlyNumericChars(string str)
        {
            foreach (char c in str)
            {
                if (!char.IsNumber(c)) return false;
            }
            return true;
        }

        /// <summary>
        /// Empty or null text stays empty, which later disables Go. Otherwise only the upper bound
        /// is applied: with max 10, "25" becomes "10", "0" stays "0", and text that fails to
        /// convert becomes "1".
        /// </summary>
        private string CheckValue(int max, string text)
        {
            if (text == null) return string.Empty;
            if (text == string.Empty) return string.Empty;
            int result = 1;
            try
            {
                result = Math.Min(max, Convert.ToInt32(text));
            }
            catch
            {
                // ignored
            }
            return result.ToString();
        }

        private void OnNumberTextBoxValidating(object sender, CancelEventArgs e)
        {
            e.Cancel = !this.OnlyNumericChars(this._numberTextBox.Text);
        }

        private void OnNumberTextBoxTextChanged(object sender, EventArgs e)
        {
            // The handler writes the Text it is reacting to, so it detaches itself first to avoid
            // re-entering. It reattaches at the end.
            _numberTextBox.TextChanged -= OnNumberTextBoxTextChanged;

            this._numberTextBox.Text = this.IsSection ?
                this.CheckValue(this.MaxSections, this._numberTextBox.Text) :
                this.CheckValue(this.MaxPages, this._numberTextBox.Text);
            // Empty text makes Convert.ToInt32 throw FormatException, which leaves Number
            // unchanged and disables Go.
            try
            {
                this.Number = Convert.ToInt32(this._numberTextBox.Text);
                this._goButton.Enabled = true;
            }
            catch (FormatException)
            {
                this._goButton.Enabled = false;
            }

            _numberTextBox.TextChanged += OnNumberTextBoxTextChanged;
        }

        /// <summary>
        /// Leaving an empty box resets it to 1 and re-enables Go. The handler is detached so the
        /// write is not routed through CheckValue.
        /// </summary>
        private void OnNumberTextBoxLeave(object sender, EventArgs e)
        {
            if (this._numberTextBox.Text != string.Empty) return;

            _numberTextBox.TextChanged -= OnNumberTextBoxTextChanged;
            this._numberTextBox.Text = "1";
            this.Number = 1;
            this._goButton.Enabled = true;
            _numberTextBox.TextChanged += OnNumberTextBoxTextChanged;
        }

        /// <summary>
        /// The designer text of each control serves as the fallback when no translation exists.
        /// </summary>
        private void Translate()
        {
            this._goToWhatLabel.Text = MainWindow.Loc.Translate(164, this._goToWhatLabel.Text);
            this._goButton.Text = MainWindow.Loc.Translate(165, this._goButton.Text);
            this.Text = MainWindow.Loc.Translate(166, this.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._components != null)
                {
                    this._components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoToForm));
            this._goToWhatLabel = new System.Windows.Forms.Label();
            this._whatLabel = new System.Windows.Forms.Label();
            this._pageListBox = new System.Windows.Forms.ListBox();
            this._numberTextBox = new System.Windows.Forms.TextBox();
            this._goButton = new System.Windows.Forms.Button();
            this._buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _goToWhatLabel
            // 
            this._goToWhatLabel.AutoSize = true;
            this._goToWhatLabel.Location = new System.Drawing.Point(12, 9);
            this._goToWhatLabel.Name = "_goToWhatLabel";
            this._goToWhatLabel.Size = new System.Drawing.Size(62, 13);
            this._goToWhatLabel.TabIndex = 0;
            this._goToWhatLabel.Text = "Go to what:";
            // 
            // _whatLabel
            // 
            this._whatLabel.AutoSize = true;
            this._whatLabel.Location = new System.Drawing.Point(113, 9);
            this._whatLabel.Name = "_whatLabel";
            this._whatLabel.Size = new System.Drawing.Size(29, 13);
            this._whatLabel.TabIndex = 1;
            this._whatLabel.Text = "label";
            // 
            // _pageListBox
            // 
            this._pageListBox.FormattingEnabled = true;
            this._pageListBox.Items.AddRange(new object[] {
            "Page",
            "Section"});
            this._pageListBox.Location = new System.Drawing.Point(15, 25);
            this._pageListBox.Name = "_pageListBox";
            this._pageListBox.Size = new System.Drawing.Size(82, 56);
            this._pageListBox.TabIndex = 2;
            this._pageListBox.SelectedIndexChanged += new System.EventHandler(this.OnPageListBoxSelectedIndexChanged);
            // 
            // _numberTextBox
            // 
            this._numberTextBox.Location = new System.Drawing.Point(116, 25);
            this._numberTextBox.Name = "_numberTextBox";
            this._numberTextBox.Size = new System.Drawing.Size(51, 20);
            this._numberTextBox.TabIndex = 3;
            this._numberTextBox.Text = "1";
            this._numberTextBox.TextChanged += new System.EventHandler(this.OnNumberTextBoxTextChanged);
            this._numberTextBox.Leave += new System.EventHandler(this.OnNumberTextBoxLeave);
            this._numberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnNumberTextBoxValidating);
            // 
            // _goButton
            // 
            this._goButton.Location = new System.Drawing.Point(119, 8);
            this._goButton.Name = "_goButton";
            this._goButton.Size = new System.Drawing.Size(51, 23);
            this._goButton.TabIndex = 4;
            this._goButton.Text = "Go";
            this._goButton.UseVisualStyleBackColor = true;
            this._goButton.Click += new System.EventHandler(this.OnGoButtonClick);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.BackColor = System.Drawing.SystemColors.Control;
            this._buttonsPanel.Controls.Add(this._goButton);
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._buttonsPanel.Location = new System.Drawing.Point(0, 91);
            this._buttonsPanel.Name = "_buttonsPanel";
            this._buttonsPanel.Padding = new System.Windows.Forms.Padding(0, 5, 10, 0);
            this._buttonsPanel.Size = new System.Drawing.Size(183, 42);
            this._buttonsPanel.TabIndex = 5;
            // 
            // GoToForm
            // 
            this.AcceptButton = this._goButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(183, 133);
            this.Controls.Add(this._buttonsPanel);
            this.Controls.Add(this._numberTextBox);
            this.Controls.Add(this._pageListBox);
            this.Controls.Add(this._whatLabel);
            this.Controls.Add(this._goToWhatLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GoToForm";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Go to…";
            this.Load += new System.EventHandler(this.OnGoToFormLoad);
            this._buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
