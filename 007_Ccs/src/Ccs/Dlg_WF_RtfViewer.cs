/*
 * Shows rich or plain text in a read-only, printable rich text box inside a dialog with OK,
 * Cancel, Print and Save buttons. Callers set it up through SetIcon, SetTitle, SetButtons and
 * SetText; SetText loads the content and then resizes the window to fit it, within limits set by
 * the screen size. MergeRTFStrings uses a hidden second box to join several fragments into one RTF
 * string, first stripping two control sequences from each one. On load the button captions are
 * localized. The messageType flag removes the box from tab focus and hides its caret on click.
 */
using Kernel.dotnet;
using Presentation.Winforms.CustomControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ccs
{
    /// <summary>
    /// Dialogo per visualizzazione messaggi rtf con interfaccia comune
    /// </summary>
    public partial class Dlg_WF_RtfViewer : Form
    {

        private Button _saveButton;
        private Panel _mainPanel;
        private Button _cancelButton;
        private Button _okButton;
        private RichTextBoxPrint _richTextBox;
        /// <summary>
        /// Hidden box (Visible = false) used only as the buffer that collects fragments in
        /// MergeRTFStrings.
        /// </summary>
        private RichTextBoxPrint _richTextBox2;
        private Button _printButton;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// When true, the viewer box gets no tab stop on load and its caret is hidden whenever it
        /// is clicked.
        /// </summary>
        private bool messageType;

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// Each fragment is converted and loaded into the visible box, as RTF if it starts with
        /// {\rtf1 and as plain text otherwise. Its formatted content is then copied into the hidden
        /// box, and the hidden box's RTF is returned. Null entries count as empty strings, and the
        /// visible box is left holding the last fragment.
        /// </summary>
        public string MergeRTFStrings(List<string> rtfStrings)
        {
            _richTextBox.Clear();
            _richTextBox2.Clear();

            string rtfWFConvert = string.Empty;
            foreach (string rtfString in rtfStrings)
            {
                // converto la stringa rtf da mfc a wf
                string rtfMFCDef = rtfString ?? string.Empty;
                rtfWFConvert = ConvertRtfFromMfcToWf(rtfMFCDef);
                if (rtfWFConvert.StartsWith("{\\rtf1"))
                    _richTextBox.Rtf = rtfWFConvert;
                else
                    _richTextBox.Text = rtfWFConvert;
                _richTextBox.SelectAll();
                _richTextBox2.DeselectAll();
                // Assigning SelectedRtf inserts at the hidden box's selection instead of replacing
                // its whole content, so earlier fragments are kept with their formatting.
                _richTextBox2.SelectedRtf = _richTextBox.SelectedRtf;
                _richTextBox.DeselectAll();
                _richTextBox2.DeselectAll();
                // This tests the raw input, so null or empty entries add no separator line.
                if (!string.IsNullOrEmpty(rtfString))
                    _richTextBox2.AppendText(Environment.NewLine);
            }
            var res = _richTextBox2.Rtf;

            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Sets the form icon
        /// </summary>
        public void SetIcon(Icon icon)
        {
            this.Icon = icon;
        }
        /// <summary>
        /// Sets title bar text
        /// </summary>
        public void SetTitle(string title)
        {
            this.Text = title;
        }
        /// <summary>
        /// Shows/hides form buttons
        /// </summary>
        public void SetButtons(bool ok, bool cancel, bool print, bool save)
        {
            _okButton.Visible = ok;
            _cancelButton.Visible = cancel;
            _printButton.Visible = print;
            _saveButton.Visible = save;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Imposta il testo del richtextbox
        /// </summary>
        public void SetText(string text)
        {
            // The Length > 5 check keeps Substring(0, 6) in range. The text must not be null. For
            // example, "{\rtf1\ansi…" is loaded as RTF, while "hello" is loaded as plain text.
            if (text.Length > 5 && text.Substring(0, 6).Equals("{\\rtf1"))
                _richTextBox.Rtf = text;
            else
                _richTextBox.Text = text;

            ResizeWindowToFitContents();
        }
        private void Translate()
        {
            // Captions are looked up by id in the BUTT_TXT set, with the current caption passed
            // along each time. The object is disposed after the four lookups.
            HN_Localization localization = new HN_Localization("BUTT_TXT");
            if (localization != null)
            {
                _okButton.Text = localization.Translate(1, _okButton.Text);
                _cancelButton.Text = localization.Translate(2, _cancelButton.Text);
                _printButton.Text = localization.Translate(8, _printButton.Text);
                _saveButton.Text = localization.Translate(6, _saveButton.Text);
                localization.Dispose();
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Width is the panel's horizontal padding plus the box's client width. Height is the
        /// button row plus the panel's vertical padding plus the box's preferred height. These are
        /// capped at 60% and 80% of the primary screen's working area. For example, on a 1920x1040
        /// area a width of 1500 is cut to 1152 and word wrap is turned on.
        /// </summary>
        private void ResizeWindowToFitContents()
        {
            // Retrieve the primary screen
            System.Drawing.Rectangle primaryScreen = Screen.PrimaryScreen.WorkingArea;
            // Calculate 60% and 80% max resizing
            double maxWidth = primaryScreen.Width * 0.6;
            double maxHeight = primaryScreen.Height * 0.8;

            var previewSize = _richTextBox.GetPreferredSize(Size.Empty);
            var clientRTB = _richTextBox.ClientSize;
            var w = _mainPanel.Padding.Horizontal + clientRTB.Width;
            var h = tlpButtons.Size.Height + _mainPanel.Padding.Vertical + previewSize.Height;

            if (w > maxWidth)
            {
                w = (int)maxWidth;
                _richTextBox.WordWrap = true;
            }
            if (h > maxHeight)
                h = (int)maxHeight;

            this.ClientSize = new Size(w, h);
            // Docking to Fill again makes the box follow the panel's size after the explicit
            // resizing.
            this._richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Removes the first "\#" and then the first "\&gt;" in what remains; "\&gt;" is only
        /// looked for when "\#" was found. For example, "a\#b\&gt;c" becomes "abc", but "a\&gt;b"
        /// is returned unchanged.
        /// </summary>
        private string ConvertRtfFromMfcToWf(string mfcRtfString)
        {
            string rtfWfString;
            Int32 iRtfPos = mfcRtfString.IndexOf(@"\#");

            if (iRtfPos > -1)
            {
                string rtfWfString1 = mfcRtfString.Substring(0, iRtfPos);
                rtfWfString1 += mfcRtfString.Substring(iRtfPos + 2);
                iRtfPos = rtfWfString1.IndexOf(@"\>");
                if (iRtfPos > -1)
                {
                    rtfWfString = rtfWfString1.Substring(0, iRtfPos);
                    rtfWfString += rtfWfString1.Substring(iRtfPos+2);
                }
                else 
                    rtfWfString = rtfWfString1;
            }
            else 
                rtfWfString = mfcRtfString;

            GC.KeepAlive(this);

            return rtfWfString;
        }

        /// <summary>
        /// Column 1 of the button table takes all spare width, and Save is anchored right within
        /// it, so all four buttons line up at the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            _cancelButton = new Button();
            _okButton = new Button();
            _printButton = new Button();
            _saveButton = new Button();
            _richTextBox = new RichTextBoxPrint();
            _richTextBox2 = new RichTextBoxPrint();
            _mainPanel = new Panel();
            tlpButtons = new TableLayoutPanel();
            _mainPanel.SuspendLayout();
            tlpButtons.SuspendLayout();
            SuspendLayout();
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Location = new Point(506, 3);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new Size(75, 23);
            _cancelButton.TabIndex = 1;
            _cancelButton.Text = "Cancel";
            _cancelButton.UseVisualStyleBackColor = true;
            // 
            // _okButton
            // 
            _okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            _okButton.DialogResult = DialogResult.OK;
            _okButton.Location = new Point(425, 3);
            _okButton.Name = "_okButton";
            _okButton.Size = new Size(75, 23);
            _okButton.TabIndex = 0;
            _okButton.Text = "Ok";
            _okButton.UseVisualStyleBackColor = true;
            // 
            // _printButton
            // 
            _printButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            _printButton.Location = new Point(344, 3);
            _printButton.Name = "_printButton";
            _printButton.Size = new Size(75, 23);
            _printButton.TabIndex = 2;
            _printButton.Text = "Print";
            _printButton.UseVisualStyleBackColor = true;
            _printButton.Click += new EventHandler(OnPrintButtonClick);
            // 
            // _saveButton
            // 
            _saveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            _saveButton.Location = new Point(263, 3);
            _saveButton.Name = "_saveButton";
            _saveButton.Size = new Size(75, 23);
            _saveButton.TabIndex = 3;
            _saveButton.Text = "Save";
            _saveButton.UseVisualStyleBackColor = true;
            _saveButton.Click += new EventHandler(OnSaveButtonClick);
            // 
            // _richTextBox
            // 
            var _richTextBoxBackColor = System.Drawing.SystemColors.Window;
            _richTextBox.BackColor = _richTextBoxBackColor;
            _richTextBox.BorderStyle = BorderStyle.None;
            _richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _richTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _richTextBox.Location = new Point(5, 5);
            _richTextBox.Name = "_richTextBox";
            _richTextBox.ReadOnly = true;
            _richTextBox.Size = new Size(574, 118);
            _richTextBox.TabIndex = 1;
            _richTextBox.Text = "";
            _richTextBox.WordWrap = false;
            _richTextBox.ContentsResized += new ContentsResizedEventHandler(OnRichTextBoxContentsResized);
            _richTextBox.Click += new System.EventHandler(this._richTextBox_Click);
            // 
            // _richTextBox2
            // 
            _richTextBox2.Location = new Point(0, 417);
            _richTextBox2.Name = "_richTextBox2";
            _richTextBox2.Size = new Size(456, 42);
            _richTextBox2.TabIndex = 2;
            _richTextBox2.Text = "";
            _richTextBox2.Visible = false;
            // 
            // _mainPanel
            // 
            _mainPanel.AutoScroll = true;
            _mainPanel.Controls.Add(_richTextBox);
            _mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _mainPanel.Location = new Point(0, 0);
            _mainPanel.Name = "_mainPanel";
            _mainPanel.Padding = new Padding(5);
            _mainPanel.Size = new Size(584, 128);
            _mainPanel.TabIndex = 3;
            // 
            // tlpButtons
            // 
            tlpButtons.ColumnCount = 5;
            tlpButtons.ColumnStyles.Add(new ColumnStyle());
            tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpButtons.ColumnStyles.Add(new ColumnStyle());
            tlpButtons.ColumnStyles.Add(new ColumnStyle());
            tlpButtons.ColumnStyles.Add(new ColumnStyle());
            tlpButtons.Controls.Add(this._saveButton, 1, 0);
            tlpButtons.Controls.Add(this._cancelButton, 4, 0);
            tlpButtons.Controls.Add(this._printButton, 2, 0);
            tlpButtons.Controls.Add(this._okButton, 3, 0);
            tlpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            tlpButtons.Location = new Point(0, 128);
            tlpButtons.Name = "tlpButtons";
            tlpButtons.RowCount = 1;
            tlpButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpButtons.Size = new Size(584, 29);
            tlpButtons.TabIndex = 4;
            // 
            // Dlg_WF_RtfViewer
            // 
            AcceptButton = _okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            var _this_BackColor = System.Drawing.SystemColors.Window;
            this.BackColor = _this_BackColor;
            CancelButton = _cancelButton;
            ClientSize = new Size(584, 157);
            Controls.Add(this._mainPanel);
            Controls.Add(this._richTextBox2);
            Controls.Add(this.tlpButtons);
            var _this_Forecolor = System.Drawing.SystemColors.WindowText;
            this.ForeColor = _this_Forecolor;
            MaximizeBox = false;
            MinimizeBox = false;
            var tMinimumSize = new System.Drawing.Size(400, 100);
            this.MinimumSize = tMinimumSize;
            Name = "Dlg_WF_RtfViewer";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Rtf viewer";
            TopMost = true;
            Load += new EventHandler(OnLoad);
            this._mainPanel.ResumeLayout(false);
            this.tlpButtons.ResumeLayout(false);
            ResumeLayout(false);
            this.Resize += new EventHandler(this.Dlg_WF_RtfViewer_Resize);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            Translate();

            if (messageType)
                _richTextBox.TabStop = false;

            GC.KeepAlive(this);
        }

        private void OnPrintButtonClick(object sender, EventArgs e)
        {
            _richTextBox.Print();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// An existing file is deleted before the visible box's RTF is written. If the dialog is
        /// cancelled, nothing is written.
        /// </summary>
        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "RTF files (*.rtf)|*.rtf";
            dlg.FilterIndex = 1;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(dlg.FileName))
                    File.Delete(dlg.FileName);
                File.WriteAllText(dlg.FileName, _richTextBox.Rtf);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sets the box's client area to the content's needed rectangle plus 20 pixels each way,
        /// for example 400x150 becomes 420x170. The auto-scrolling panel scrolls when the box grows
        /// beyond it.
        /// </summary>
        private void OnRichTextBoxContentsResized(object sender, ContentsResizedEventArgs e)
        {
            RichTextBox richTextBox = sender as RichTextBox;
            Size adjustedSize = new Size(
                e.NewRectangle.Width + 20,
                e.NewRectangle.Height + 20);
            richTextBox.ClientSize = adjustedSize;

            GC.KeepAlive(this);
        }
        private void _richTextBox_Click(object sender, EventArgs e)
        {
            if (messageType)
                HideCaret(_richTextBox.Handle);
            GC.KeepAlive(this);
        }

        private void Dlg_WF_RtfViewer_Resize(object sender, EventArgs e)
        {
            _richTextBox.Invalidate();

            GC.KeepAlive(this);
        }

        #region Clean Up

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try { Clean_up(); }
                finally { base.Dispose(true); }
            }
            else base.Dispose(false);
        }

        private void Clean_up()
        {
            if (components != null) components.Dispose();
            GC.KeepAlive(this);
        }

        #endregion

    }
}
