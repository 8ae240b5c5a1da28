namespace DrariDor.Hatch
{
    partial class Dlg_WU_HatchEditor
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_HatchEditor));
            this.ttHatchTooltip = new System.Windows.Forms.ToolTip();
            this.bigPreview = new HGraphicsViewer.HGraphicsViewerControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._generalGroupBox = new System.Windows.Forms.GroupBox();
            this._generalSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._descriptionLabel = new System.Windows.Forms.Label();
            this._codeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._showHistoryButton = new System.Windows.Forms.Button();
            this.cbPrefix = new System.Windows.Forms.ComboBox();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.bLoadHatch = new System.Windows.Forms.Button();
            this._descriptionFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._descriptionTextBox = new System.Windows.Forms.TextBox();
            this._editDescriptionButton = new System.Windows.Forms.Button();
            this._codeLabel = new System.Windows.Forms.Label();
            this.gPreview = new System.Windows.Forms.GroupBox();
            this.gThumbnail = new System.Windows.Forms.GroupBox();
            this.dScale = new DevComponents.Editors.DoubleInput();
            this.lScale = new System.Windows.Forms.Label();
            this.thumbnailPreview = new HGraphicsViewer.HGraphicsViewerControl();
            this.pMain = new System.Windows.Forms.Panel();
            this._generalGroupBox.SuspendLayout();
            this._generalSettingsTableLayoutPanel.SuspendLayout();
            this._codeFlowLayoutPanel.SuspendLayout();
            this._descriptionFlowLayoutPanel.SuspendLayout();
            this.gPreview.SuspendLayout();
            this.gThumbnail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dScale)).BeginInit();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // bigPreview
            // 
            this.bigPreview.BackColor = System.Drawing.Color.Gray;
            this.bigPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bigPreview.Location = new System.Drawing.Point(3, 16);
            this.bigPreview.Name = "bigPreview";
            this.bigPreview.Size = new System.Drawing.Size(466, 466);
            this.bigPreview.TabIndex = 0;
            this.bigPreview.Resize += new System.EventHandler(this.bigPreview_Resize);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // _generalGroupBox
            // 
            this._generalGroupBox.Controls.Add(this._generalSettingsTableLayoutPanel);
            this._generalGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._generalGroupBox.Location = new System.Drawing.Point(0, 0);
            this._generalGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this._generalGroupBox.Name = "_generalGroupBox";
            this._generalGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._generalGroupBox.Size = new System.Drawing.Size(686, 81);
            this._generalGroupBox.TabIndex = 5;
            this._generalGroupBox.TabStop = false;
            this._generalGroupBox.Text = "__General Settings";
            // 
            // _generalSettingsTableLayoutPanel
            // 
            this._generalSettingsTableLayoutPanel.ColumnCount = 4;
            this._generalSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._generalSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this._generalSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._generalSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._generalSettingsTableLayoutPanel.Controls.Add(this._descriptionLabel, 0, 1);
            this._generalSettingsTableLayoutPanel.Controls.Add(this._codeFlowLayoutPanel, 1, 0);
            this._generalSettingsTableLayoutPanel.Controls.Add(this.bLoadHatch, 3, 0);
            this._generalSettingsTableLayoutPanel.Controls.Add(this._descriptionFlowLayoutPanel, 1, 1);
            this._generalSettingsTableLayoutPanel.Controls.Add(this._codeLabel, 0, 0);
            this._generalSettingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._generalSettingsTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this._generalSettingsTableLayoutPanel.Name = "_generalSettingsTableLayoutPanel";
            this._generalSettingsTableLayoutPanel.RowCount = 2;
            this._generalSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._generalSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._generalSettingsTableLayoutPanel.Size = new System.Drawing.Size(680, 62);
            this._generalSettingsTableLayoutPanel.TabIndex = 53;
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.BackColor = System.Drawing.SystemColors.Window;
            this._descriptionLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this._descriptionLabel.Location = new System.Drawing.Point(2, 34);
            this._descriptionLabel.Margin = new System.Windows.Forms.Padding(2);
            this._descriptionLabel.MinimumSize = new System.Drawing.Size(0, 12);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._descriptionLabel.Size = new System.Drawing.Size(81, 18);
            this._descriptionLabel.TabIndex = 1;
            this._descriptionLabel.Text = "__Description : ";
            // 
            // _codeFlowLayoutPanel
            // 
            this._codeFlowLayoutPanel.AutoSize = true;
            this._codeFlowLayoutPanel.Controls.Add(this._showHistoryButton);
            this._codeFlowLayoutPanel.Controls.Add(this.cbPrefix);
            this._codeFlowLayoutPanel.Controls.Add(this.tbCode);
            this._codeFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._codeFlowLayoutPanel.Location = new System.Drawing.Point(88, 3);
            this._codeFlowLayoutPanel.Name = "_codeFlowLayoutPanel";
            this._codeFlowLayoutPanel.Size = new System.Drawing.Size(394, 26);
            this._codeFlowLayoutPanel.TabIndex = 53;
            // 
            // _showHistoryButton
            // 
            this._showHistoryButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._showHistoryButton.BackColor = System.Drawing.Color.Transparent;
            this._showHistoryButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this._showHistoryButton.Image = ((System.Drawing.Image)(resources.GetObject("_showHistoryButton.Image")));
            this._showHistoryButton.Location = new System.Drawing.Point(3, 3);
            this._showHistoryButton.MaximumSize = new System.Drawing.Size(20, 20);
            this._showHistoryButton.MinimumSize = new System.Drawing.Size(20, 20);
            this._showHistoryButton.Name = "_showHistoryButton";
            this._showHistoryButton.Size = new System.Drawing.Size(20, 20);
            this._showHistoryButton.TabIndex = 0;
            this._showHistoryButton.UseVisualStyleBackColor = false;
            // 
            // cbPrefix
            // 
            this.cbPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrefix.FormattingEnabled = true;
            this.cbPrefix.Location = new System.Drawing.Point(29, 3);
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.Size = new System.Drawing.Size(53, 21);
            this.cbPrefix.TabIndex = 50;
            // 
            // tbCode
            // 
            this.tbCode.BackColor = System.Drawing.SystemColors.Window;
            this.tbCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbCode.Location = new System.Drawing.Point(88, 3);
            this.tbCode.MaxLength = 55;
            this.tbCode.MinimumSize = new System.Drawing.Size(4, 20);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(132, 20);
            this.tbCode.TabIndex = 49;
            this.tbCode.WordWrap = false;
            // 
            // bLoadHatch
            // 
            this.bLoadHatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLoadHatch.Image = global::HDialogs.Properties.Resources.OpenHatch;
            this.bLoadHatch.Location = new System.Drawing.Point(583, 3);
            this.bLoadHatch.Name = "bLoadHatch";
            this._generalSettingsTableLayoutPanel.SetRowSpan(this.bLoadHatch, 2);
            this.bLoadHatch.Size = new System.Drawing.Size(94, 58);
            this.bLoadHatch.TabIndex = 1;
            this.bLoadHatch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bLoadHatch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bLoadHatch.UseVisualStyleBackColor = true;
            this.bLoadHatch.Click += new System.EventHandler(this.bLoadHatch_Click);
            // 
            // _descriptionFlowLayoutPanel
            // 
            this._descriptionFlowLayoutPanel.AutoSize = true;
            this._descriptionFlowLayoutPanel.Controls.Add(this._descriptionTextBox);
            this._descriptionFlowLayoutPanel.Controls.Add(this._editDescriptionButton);
            this._descriptionFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._descriptionFlowLayoutPanel.Location = new System.Drawing.Point(88, 35);
            this._descriptionFlowLayoutPanel.Name = "_descriptionFlowLayoutPanel";
            this._descriptionFlowLayoutPanel.Size = new System.Drawing.Size(394, 26);
            this._descriptionFlowLayoutPanel.TabIndex = 54;
            // 
            // _descriptionTextBox
            // 
            this._descriptionTextBox.BackColor = System.Drawing.SystemColors.Window;
            this._descriptionTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._descriptionTextBox.Location = new System.Drawing.Point(3, 3);
            this._descriptionTextBox.MinimumSize = new System.Drawing.Size(4, 16);
            this._descriptionTextBox.Name = "_descriptionTextBox";
            this._descriptionTextBox.Size = new System.Drawing.Size(357, 20);
            this._descriptionTextBox.TabIndex = 0;
            this._descriptionTextBox.WordWrap = false;
            // 
            // _editDescriptionButton
            // 
            this._editDescriptionButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._editDescriptionButton.BackColor = System.Drawing.Color.Transparent;
            this._editDescriptionButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this._editDescriptionButton.Image = ((System.Drawing.Image)(resources.GetObject("_editDescriptionButton.Image")));
            this._editDescriptionButton.Location = new System.Drawing.Point(366, 3);
            this._editDescriptionButton.MaximumSize = new System.Drawing.Size(20, 20);
            this._editDescriptionButton.MinimumSize = new System.Drawing.Size(20, 20);
            this._editDescriptionButton.Name = "_editDescriptionButton";
            this._editDescriptionButton.Size = new System.Drawing.Size(20, 20);
            this._editDescriptionButton.TabIndex = 1;
            this._editDescriptionButton.UseVisualStyleBackColor = false;
            this._editDescriptionButton.Click += new System.EventHandler(this._editDescriptionButton_Click);
            // 
            // _codeLabel
            // 
            this._codeLabel.AutoSize = true;
            this._codeLabel.BackColor = System.Drawing.SystemColors.Window;
            this._codeLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this._codeLabel.Location = new System.Drawing.Point(3, 0);
            this._codeLabel.Name = "_codeLabel";
            this._codeLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._codeLabel.Size = new System.Drawing.Size(47, 18);
            this._codeLabel.TabIndex = 50;
            this._codeLabel.Text = "__Code:";
            // 
            // gPreview
            // 
            this.gPreview.Controls.Add(this.bigPreview);
            this.gPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gPreview.Location = new System.Drawing.Point(214, 0);
            this.gPreview.Margin = new System.Windows.Forms.Padding(2);
            this.gPreview.Name = "gPreview";
            this.gPreview.Size = new System.Drawing.Size(472, 485);
            this.gPreview.TabIndex = 6;
            this.gPreview.TabStop = false;
            this.gPreview.Text = "__Preview";
            // 
            // gThumbnail
            // 
            this.gThumbnail.Controls.Add(this.dScale);
            this.gThumbnail.Controls.Add(this.lScale);
            this.gThumbnail.Controls.Add(this.thumbnailPreview);
            this.gThumbnail.Dock = System.Windows.Forms.DockStyle.Left;
            this.gThumbnail.Location = new System.Drawing.Point(0, 0);
            this.gThumbnail.Name = "gThumbnail";
            this.gThumbnail.Size = new System.Drawing.Size(214, 485);
            this.gThumbnail.TabIndex = 3;
            this.gThumbnail.TabStop = false;
            this.gThumbnail.Text = "__Thumbnail";
            // 
            // dScale
            // 
            this.dScale.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dScale.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dScale.Increment = 0.02D;
            this.dScale.Location = new System.Drawing.Point(11, 60);
            this.dScale.MaxValue = 5D;
            this.dScale.MinValue = 0.1D;
            this.dScale.Name = "dScale";
            this.dScale.ShowUpDown = true;
            this.dScale.Size = new System.Drawing.Size(90, 20);
            this.dScale.TabIndex = 3;
            this.dScale.Value = 1D;
            this.dScale.ValueChanged += new System.EventHandler(this.dScale_ValueChanged);
            // 
            // lScale
            // 
            this.lScale.AutoSize = true;
            this.lScale.Location = new System.Drawing.Point(8, 32);
            this.lScale.Name = "lScale";
            this.lScale.Size = new System.Drawing.Size(190, 13);
            this.lScale.TabIndex = 2;
            this.lScale.Text = "__Adjust scale to have great thumbnail";
            // 
            // thumbnailPreview
            // 
            this.thumbnailPreview.BackColor = System.Drawing.Color.Gray;
            this.thumbnailPreview.Location = new System.Drawing.Point(11, 97);
            this.thumbnailPreview.Name = "thumbnailPreview";
            this.thumbnailPreview.Size = new System.Drawing.Size(50, 50);
            this.thumbnailPreview.TabIndex = 1;
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.gPreview);
            this.pMain.Controls.Add(this.gThumbnail);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 81);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(686, 485);
            this.pMain.TabIndex = 7;
            // 
            // Dlg_WU_HatchEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMain);
            this.Controls.Add(this._generalGroupBox);
            this.Name = "Dlg_WU_HatchEditor";
            this.Size = new System.Drawing.Size(686, 566);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.Dlg_WU_HatchEditor_Validating);
            this.Validated += new System.EventHandler(this.Dlg_WU_HatchEditor_Validated);
            this._generalGroupBox.ResumeLayout(false);
            this._generalSettingsTableLayoutPanel.ResumeLayout(false);
            this._generalSettingsTableLayoutPanel.PerformLayout();
            this._codeFlowLayoutPanel.ResumeLayout(false);
            this._codeFlowLayoutPanel.PerformLayout();
            this._descriptionFlowLayoutPanel.ResumeLayout(false);
            this._descriptionFlowLayoutPanel.PerformLayout();
            this.gPreview.ResumeLayout(false);
            this.gThumbnail.ResumeLayout(false);
            this.gThumbnail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dScale)).EndInit();
            this.pMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private HGraphicsViewer.HGraphicsViewerControl bigPreview;
        private System.Windows.Forms.Button bLoadHatch;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox _generalGroupBox;
        private System.Windows.Forms.TableLayoutPanel _generalSettingsTableLayoutPanel;
        private System.Windows.Forms.Label _descriptionLabel;
        private System.Windows.Forms.FlowLayoutPanel _codeFlowLayoutPanel;
        private System.Windows.Forms.Button _showHistoryButton;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.FlowLayoutPanel _descriptionFlowLayoutPanel;
        private System.Windows.Forms.TextBox _descriptionTextBox;
        private System.Windows.Forms.Button _editDescriptionButton;
        private System.Windows.Forms.Label _codeLabel;
        private System.Windows.Forms.ComboBox cbPrefix;
        private System.Windows.Forms.GroupBox gPreview;
        private System.Windows.Forms.GroupBox gThumbnail;
        private System.Windows.Forms.Label lScale;
        private HGraphicsViewer.HGraphicsViewerControl thumbnailPreview;
        private System.Windows.Forms.Panel pMain;
        private DevComponents.Editors.DoubleInput dScale;
        private System.Windows.Forms.ToolTip ttHatchTooltip;
    }
}
