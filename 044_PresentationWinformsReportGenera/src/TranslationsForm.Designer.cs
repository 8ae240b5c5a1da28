using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace Presentation.Winforms.ReportGenerator
{
    partial class TranslationsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._buttonsPanel = new System.Windows.Forms.Panel();
            this._acceptButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._languageList = new System.Windows.Forms.DataGridView();
            this.TranslationIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.TranslationLanguageID = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            this.TranslationText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._deleteTranslationButton = new System.Windows.Forms.Button();
            this._addTranslationButton = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._controlsPanel = new System.Windows.Forms.Panel();
            this._buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._languageList)).BeginInit();
            this._controlsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.BackColor = System.Drawing.SystemColors.Control;
            this._buttonsPanel.Controls.Add(this._acceptButton);
            this._buttonsPanel.Controls.Add(this._cancelButton);
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonsPanel.Location = new System.Drawing.Point(0, 227);
            this._buttonsPanel.Name = "_buttonsPanel";
            this._buttonsPanel.Padding = new System.Windows.Forms.Padding(0, 5, 10, 0);
            this._buttonsPanel.Size = new System.Drawing.Size(264, 34);
            this._buttonsPanel.TabIndex = 1;
            // 
            // _acceptButton
            // 
            this._acceptButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._acceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._acceptButton.Location = new System.Drawing.Point(90, 8);
            this._acceptButton.Name = "_acceptButton";
            this._acceptButton.Size = new System.Drawing.Size(75, 23);
            this._acceptButton.TabIndex = 0;
            this._acceptButton.Text = "__Ok";
            this._acceptButton.UseVisualStyleBackColor = true;
            this._acceptButton.Click += new System.EventHandler(this.OnAcceptButtonClick);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(171, 8);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 1;
            this._cancelButton.Text = "__Cancel";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _languageList
            // 
            this._languageList.AllowUserToAddRows = false;
            this._languageList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._languageList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this._languageList.BackgroundColor = System.Drawing.SystemColors.Window;
            this._languageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._languageList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this._languageList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._languageList.ColumnHeadersVisible = false;
            this._languageList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TranslationIcon,
            this.TranslationLanguageID,
            this.TranslationText});
            this._languageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._languageList.EnableHeadersVisualStyles = false;
            this._languageList.Location = new System.Drawing.Point(0, 0);
            this._languageList.Name = "_languageList";
            this._languageList.ReadOnly = true;
            this._languageList.RowHeadersVisible = false;
            this._languageList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._languageList.Size = new System.Drawing.Size(264, 192);
            this._languageList.TabIndex = 5;
            this._languageList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evDoubleClick);
            // 
            // TranslationIcon
            // 
            this.TranslationIcon.FillWeight = 25.38071F;
            this.TranslationIcon.HeaderText = "TranslationIcon";
            this.TranslationIcon.Name = "TranslationIcon";
            this.TranslationIcon.ReadOnly = true;
            this.TranslationIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // TranslationLanguageID
            // 
            // 
            // 
            // 
            this.TranslationLanguageID.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.TranslationLanguageID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TranslationLanguageID.HeaderText = "TranslationLanguageID";
            this.TranslationLanguageID.Name = "TranslationLanguageID";
            this.TranslationLanguageID.ReadOnly = true;
            this.TranslationLanguageID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TranslationLanguageID.Visible = false;
            // 
            // TranslationText
            // 
            this.TranslationText.FillWeight = 174.6193F;
            this.TranslationText.HeaderText = "TranslationText";
            this.TranslationText.Name = "TranslationText";
            this.TranslationText.ReadOnly = true;
            this.TranslationText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // _deleteTranslationButton
            // 
            this._deleteTranslationButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._deleteTranslationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._deleteTranslationButton.ForeColor = System.Drawing.Color.Transparent;
            this._deleteTranslationButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Minus;
            this._deleteTranslationButton.Location = new System.Drawing.Point(213, 3);
            this._deleteTranslationButton.Margin = new System.Windows.Forms.Padding(3, 3, 13, 3);
            this._deleteTranslationButton.Name = "_deleteTranslationButton";
            this._deleteTranslationButton.Size = new System.Drawing.Size(32, 32);
            this._deleteTranslationButton.TabIndex = 4;
            this._toolTip.SetToolTip(this._deleteTranslationButton, "__Removes the translation selected in the list");
            this._deleteTranslationButton.UseVisualStyleBackColor = true;
            this._deleteTranslationButton.Click += new System.EventHandler(this.OnDeleteTranslationButtonClick);
            // 
            // _addTranslationButton
            // 
            this._addTranslationButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._addTranslationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._addTranslationButton.ForeColor = System.Drawing.Color.Transparent;
            this._addTranslationButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Plus;
            this._addTranslationButton.Location = new System.Drawing.Point(168, 3);
            this._addTranslationButton.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this._addTranslationButton.Name = "_addTranslationButton";
            this._addTranslationButton.Size = new System.Drawing.Size(32, 32);
            this._addTranslationButton.TabIndex = 3;
            this._toolTip.SetToolTip(this._addTranslationButton, "__Adds a new translation to the list");
            this._addTranslationButton.UseVisualStyleBackColor = true;
            this._addTranslationButton.Click += new System.EventHandler(this.OnAddTranslationButtonClick);
            // 
            // _controlsPanel
            // 
            this._controlsPanel.Controls.Add(this._deleteTranslationButton);
            this._controlsPanel.Controls.Add(this._addTranslationButton);
            this._controlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._controlsPanel.Location = new System.Drawing.Point(0, 192);
            this._controlsPanel.Name = "_controlsPanel";
            this._controlsPanel.Size = new System.Drawing.Size(264, 35);
            this._controlsPanel.TabIndex = 6;
            // 
            // TranslationsForm
            // 
            this.AcceptButton = this._acceptButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(264, 261);
            this.Controls.Add(this._languageList);
            this.Controls.Add(this._controlsPanel);
            this.Controls.Add(this._buttonsPanel);
            this.MinimumSize = new System.Drawing.Size(280, 300);
            this.Name = "TranslationsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Languages";
            this._buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._languageList)).EndInit();
            this._controlsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel _buttonsPanel;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.Button _acceptButton;
        private System.Windows.Forms.Button _addTranslationButton;
        private System.Windows.Forms.Button _deleteTranslationButton;
        private System.Windows.Forms.DataGridView _languageList;
        private System.Windows.Forms.ToolTip _toolTip;

        private DataGridViewImageColumn TranslationIcon;
        private DataGridViewIntegerInputColumn TranslationLanguageID;
        private DataGridViewTextBoxColumn TranslationText;
        private Panel _controlsPanel;
    }
}
