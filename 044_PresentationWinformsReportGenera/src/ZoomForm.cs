/*
 * Modal dialog that lets the user pick a zoom percentage from a DomainUpDown filled with the
 * values 10 to 1000. The static ShowDialog builds the form, copies right-to-left and icon from the
 * owner, translates its texts through the owner's Loc, seeds the control and shows it. The
 * TextChanged handler parses the typed text into Zoom and enables OK only inside the range,
 * Validating rejects text that is not numeric, and Leave replaces empty text. On OK the chosen
 * Zoom is written back through the ref parameter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// The form which contains the zoom options for the report.
    /// </summary>
    public class ZoomForm : Form
    {
        #region "Constants"
        /// <summary>
        /// The min zoom factor. 
        /// </summary>
        private const int MIN_ZOOM = 10;
        
        /// <summary>
        /// The max zoom factor.
        /// </summary>
        private const int MAX_ZOOM = 1000;
        #endregion

        #region "Controls"
        private IContainer components;
        private FlowLayoutPanel _buttonsPanel;
        private Button _okButton;
        private Button _cancelButton;
        private Label _zoomLabel;
        /// <summary>
        /// Holds one string item per allowed percentage; the user may also type free text, which
        /// the handlers below check.
        /// </summary>
        private DomainUpDown _zoomDomainUpDown;
        private TableLayoutPanel _mainPanel;
        #endregion

        #region "Properties"
        /// <summary>
        /// Gets the main window instance.
        /// </summary>
        private MainForm MainWindow { get; set; }
        
        /// <summary>
        /// Gets the zoom factor.
        /// </summary>
        /// <value>The zoom.</value>
        public int Zoom { get; private set; }
        #endregion

        #region "Ctor"
        /// <summary>
        /// Initializes a new instance of the <see cref="ZoomForm"/> class.
        /// </summary>
        public ZoomForm()
        {
            InitializeComponent();
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Translates all texts.
        /// </summary>
        private void Translate()
        {
            // Each text is looked up by a numeric key with the designer text passed alongside;
            // MainWindow must be set first, as ShowDialog does.
            this.Text = MainWindow.Loc.Translate(334,  this.Text);
            this._zoomLabel.Text = MainWindow.Loc.Translate(335, this._zoomLabel.Text);
            this._cancelButton.Text = MainWindow.Loc.Translate(112, this._cancelButton.Text);
            this._okButton.Text = MainWindow.Loc.Translate(111, this._okButton.Text);
        }

        /// <summary>
        /// Fills the up-down control with all entries between 10 and 1000.
        /// </summary>
        /// <param name="zoom">The zoom factor to put into the up-down control as default.</param>
        private void InitDomainUpDown(int zoom)
        {
            // Adds 991 string items, 10 through 1000 inclusive.
            for (var i = MIN_ZOOM; i <= MAX_ZOOM; i++)
            {
                var items = this._zoomDomainUpDown.Items;
                items.Add(i.ToString());
            }

            // Setting Text raises TextChanged, which first fills Zoom and sets the OK button
            // state; until then Zoom is 0.
            this._zoomDomainUpDown.Text = zoom.ToString();
        }

        /// <summary>
        /// Determines whether a string contains only numeric values.
        /// </summary>
        /// <param name="str">The string to verify.</param>
        /// <returns><c>true</c> if only numeric chars, <c>false</c> otherwise.</returns>
        private bool OnlyNumericChars(string str)
        {
            // An empty string passes, since no character fails the check; char.IsNumber also
            // accepts numeric characters beyond 0-9, which Convert.ToInt32 later rejects.
            foreach (var item in str)
            {
                if (!char.IsNumber(item))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region "Event Handlers"
        /// <summary>
        /// Handles the Validating event of the _zoomDomainUpDown control.
        /// </summary>
        private void OnZoomDomainUpDownValidating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the control until its text holds only numeric characters.
            e.Cancel = !OnlyNumericChars(this._zoomDomainUpDown.Text);
        }

        /// <summary>
        /// Handles the Leave event of the _zoomDomainUpDown control.
        /// </summary>
        private void OnZoomDomainUpDownLeave(object sender, EventArgs e)
        {
            if (this._zoomDomainUpDown.Text == string.Empty)
            {
                // The handler is detached so the substituted text does not go through TextChanged;
                // Zoom is set directly instead and the OK button state is left as it was.
                this._zoomDomainUpDown.TextChanged -= OnZoomDomainUpDownTextChanged;
                this._zoomDomainUpDown.Text = @"1";
                this.Zoom = 1;
                this._zoomDomainUpDown.TextChanged += OnZoomDomainUpDownTextChanged;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the _zoomDomainUpDown control.
        /// </summary>
        private void OnZoomDomainUpDownTextChanged(object sender, EventArgs e)
        {
            // Remark: To prevent any reentrancies, we remove the event handler first
            this._zoomDomainUpDown.TextChanged -= OnZoomDomainUpDownTextChanged;

            try
            {
                // Examples: "250" gives Zoom 250 and enables OK; "5" gives Zoom 5 but disables OK;
                // "" or "1a" throws FormatException and a value beyond int range throws
                // OverflowException, both leaving Zoom unchanged and OK disabled.
                this.Zoom = Convert.ToInt32(this._zoomDomainUpDown.Text);
                this._okButton.Enabled = this.Zoom >= MIN_ZOOM && this.Zoom <= MAX_ZOOM;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                this._okButton.Enabled = false;
            }

            // Reattached after the try so the handler is restored whether or not parsing failed.
            this._zoomDomainUpDown.TextChanged += OnZoomDomainUpDownTextChanged;
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Shows the Zoom dialog.
        /// </summary>
        /// <param name="zoomFactor">The zoom factor.</param>
        /// <param name="owner">The owner of this dialog.</param>
        public static bool ShowDialog(ref int zoomFactor, MainForm owner)
        {
            var form = new ZoomForm()
            {
                RightToLeft = owner.RightToLeft,
                Icon = owner.Icon,
                MainWindow = owner
            };

            form.Translate();
            form.InitDomainUpDown(zoomFactor);
            // This is the inherited Form.ShowDialog, which blocks until the OK or Cancel button
            // sets DialogResult through its DialogResult property, or the window is closed.
            var result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The caller's value changes only on OK; cancelling leaves zoomFactor untouched.
                zoomFactor = form.Zoom;
            }

            return result == DialogResult.OK;
        }
        #endregion

        #region "Designer"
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
            this._buttonsPanel = new FlowLayoutPanel();
            this._cancelButton = new Button();
            this._okButton = new Button();
            this._zoomLabel = new Label();
            this._zoomDomainUpDown = new DomainUpDown();
            this._mainPanel = new TableLayoutPanel();
            this._buttonsPanel.SuspendLayout();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.AutoSize = true;
            this._buttonsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._buttonsPanel.BackColor = SystemColors.Control;
            this._buttonsPanel.Controls.Add(this._cancelButton);
            this._buttonsPanel.Controls.Add(this._okButton);
            this._buttonsPanel.Dock = DockStyle.Bottom;
            this._buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            this._buttonsPanel.Location = new Point(0, 60);
            this._buttonsPanel.Name = "_buttonsPanel";
            this._buttonsPanel.Padding = new Padding(0, 5, 10, 0);
            this._buttonsPanel.Size = new Size(284, 34);
            this._buttonsPanel.TabIndex = 0;
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = DialogResult.Cancel;
            this._cancelButton.Location = new Point(196, 8);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new Size(75, 23);
            this._cancelButton.TabIndex = 1;
            this._cancelButton.Text = "__Cancel";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _okButton
            // 
            this._okButton.DialogResult = DialogResult.OK;
            this._okButton.Location = new Point(115, 8);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new Size(75, 23);
            this._okButton.TabIndex = 0;
            this._okButton.Text = "__Ok";
            this._okButton.UseVisualStyleBackColor = true;
            // 
            // _zoomLabel
            // 
            this._zoomLabel.Anchor = AnchorStyles.Left;
            this._zoomLabel.AutoSize = true;
            this._zoomLabel.Location = new Point(13, 23);
            this._zoomLabel.Name = "_zoomLabel";
            this._zoomLabel.Size = new Size(190, 13);
            this._zoomLabel.TabIndex = 1;
            this._zoomLabel.Text = "__Percentage (between 10 and 1000):";
            // 
            // _zoomDomainUpDown
            // 
            this._zoomDomainUpDown.Anchor = AnchorStyles.Left;
            this._zoomDomainUpDown.Location = new Point(209, 20);
            this._zoomDomainUpDown.Name = "_zoomDomainUpDown";
            this._zoomDomainUpDown.Size = new Size(64, 20);
            this._zoomDomainUpDown.TabIndex = 2;
            this._zoomDomainUpDown.TextChanged += OnZoomDomainUpDownTextChanged;
            this._zoomDomainUpDown.Leave += OnZoomDomainUpDownLeave;
            this._zoomDomainUpDown.Validating += OnZoomDomainUpDownValidating;
            // 
            // _mainPanel
            // 
            this._mainPanel.AutoSize = true;
            this._mainPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._mainPanel.ColumnCount = 2;
            this._mainPanel.ColumnStyles.Add(new ColumnStyle());
            this._mainPanel.ColumnStyles.Add(new ColumnStyle());
            this._mainPanel.Controls.Add(this._zoomDomainUpDown, 1, 0);
            this._mainPanel.Controls.Add(this._zoomLabel, 0, 0);
            this._mainPanel.Dock = DockStyle.Fill;
            this._mainPanel.Location = new Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Padding = new Padding(10);
            this._mainPanel.RowCount = 1;
            this._mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._mainPanel.Size = new Size(284, 60);
            this._mainPanel.TabIndex = 3;
            // 
            // ZoomForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(284, 94);
            this.Controls.Add(this._mainPanel);
            this.Controls.Add(this._buttonsPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ZoomForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "__Zoom options";
            this._buttonsPanel.ResumeLayout(false);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
