namespace Presentation.Winforms
{
    partial class ErrorPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorPanel));
            this.gv_errors = new System.Windows.Forms.DataGridView();
            this.Icon = new System.Windows.Forms.DataGridViewImageColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Level = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myErrorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cb_errors = new System.Windows.Forms.CheckBox();
            this.cb_warning = new System.Windows.Forms.CheckBox();
            this.cb_messages = new System.Windows.Forms.CheckBox();
            this.p_bar = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.cb_selected = new System.Windows.Forms.ComboBox();
            this.errorGridViewContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gv_errors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myErrorsBindingSource)).BeginInit();
            this.p_bar.SuspendLayout();
            this.errorGridViewContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // gv_errors
            // 
            this.gv_errors.AllowUserToAddRows = false;
            this.gv_errors.AllowUserToDeleteRows = false;
            this.gv_errors.AllowUserToResizeColumns = false;
            this.gv_errors.AllowUserToResizeRows = false;
            this.gv_errors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gv_errors.AutoGenerateColumns = false;
            this.gv_errors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_errors.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gv_errors.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_errors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_errors.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gv_errors.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gv_errors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_errors.ColumnHeadersVisible = false;
            this.gv_errors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Icon,
            this.Message,
            this.Level});
            this.gv_errors.DataSource = this.myErrorsBindingSource;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_errors.DefaultCellStyle = defaultCellStyle;
            this.gv_errors.GridColor = System.Drawing.SystemColors.Window;
            this.gv_errors.Location = new System.Drawing.Point(0, 0);
            this.gv_errors.Margin = new System.Windows.Forms.Padding(4);
            this.gv_errors.MultiSelect = false;
            this.gv_errors.Name = "gv_errors";
            this.gv_errors.ReadOnly = true;
            this.gv_errors.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gv_errors.RowHeadersVisible = false;
            this.gv_errors.RowHeadersWidth = 62;
            rowsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_errors.RowsDefaultCellStyle = rowsCellStyle;
            this.gv_errors.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gv_errors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_errors.ShowCellToolTips = false;
            this.gv_errors.Size = new System.Drawing.Size(902, 26);
            this.gv_errors.TabIndex = 2;
            this.gv_errors.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_errors_CellClick);
            this.gv_errors.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.evDataBindingComplete);
            // 
            // Icon
            // 
            this.Icon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Icon.DataPropertyName = "Icon";
            this.Icon.Frozen = true;
            this.Icon.HeaderText = "Icon";
            this.Icon.MinimumWidth = 24;
            this.Icon.Name = "Icon";
            this.Icon.ReadOnly = true;
            this.Icon.Width = 24;
            // 
            // Message
            // 
            this.Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Message.DataPropertyName = "Message";
            this.Message.HeaderText = "Message";
            this.Message.MinimumWidth = 8;
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            // 
            // Level
            // 
            this.Level.DataPropertyName = "Level";
            this.Level.HeaderText = "Level";
            this.Level.MinimumWidth = 8;
            this.Level.Name = "Level";
            this.Level.ReadOnly = true;
            this.Level.Visible = false;
            // 
            // cb_errors
            // 
            this.cb_errors.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_errors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cb_errors.Checked = true;
            this.cb_errors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_errors.Image = global::Presentation.Winforms.Properties.Resources.Error_24;
            this.cb_errors.Location = new System.Drawing.Point(3, 0);
            this.cb_errors.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cb_errors.Name = "cb_errors";
            this.cb_errors.Size = new System.Drawing.Size(130, 30);
            this.cb_errors.TabIndex = 0;
            this.cb_errors.Text = "0 Errors";
            this.cb_errors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_errors.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_errors.UseVisualStyleBackColor = true;
            this.cb_errors.CheckedChanged += new System.EventHandler(this.cb_errors_CheckedChanged);
            // 
            // cb_warning
            // 
            this.cb_warning.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_warning.Checked = true;
            this.cb_warning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_warning.Image = global::Presentation.Winforms.Properties.Resources.Exclamation_Mark_24;
            this.cb_warning.Location = new System.Drawing.Point(139, 0);
            this.cb_warning.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cb_warning.Name = "cb_warning";
            this.cb_warning.Size = new System.Drawing.Size(130, 30);
            this.cb_warning.TabIndex = 1;
            this.cb_warning.Text = "0 Warning";
            this.cb_warning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_warning.UseVisualStyleBackColor = true;
            this.cb_warning.CheckedChanged += new System.EventHandler(this.cb_errors_CheckedChanged);
            // 
            // cb_messages
            // 
            this.cb_messages.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_messages.Checked = true;
            this.cb_messages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_messages.Image = global::Presentation.Winforms.Properties.Resources.Message_24;
            this.cb_messages.Location = new System.Drawing.Point(275, 0);
            this.cb_messages.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cb_messages.Name = "cb_messages";
            this.cb_messages.Size = new System.Drawing.Size(130, 30);
            this.cb_messages.TabIndex = 2;
            this.cb_messages.Text = "0 Messages";
            this.cb_messages.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_messages.UseVisualStyleBackColor = true;
            this.cb_messages.CheckedChanged += new System.EventHandler(this.cb_errors_CheckedChanged);
            // 
            // p_bar
            // 
            this.p_bar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.p_bar.Controls.Add(this.btnClose);
            this.p_bar.Controls.Add(this.cb_selected);
            this.p_bar.Controls.Add(this.cb_messages);
            this.p_bar.Controls.Add(this.cb_warning);
            this.p_bar.Controls.Add(this.cb_errors);
            this.p_bar.Location = new System.Drawing.Point(0, 0);
            this.p_bar.Name = "p_bar";
            this.p_bar.Size = new System.Drawing.Size(911, 32);
            this.p_bar.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(882, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(26, 26);
            this.btnClose.TabIndex = 5;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.onClose);
            // 
            // cb_selected
            // 
            this.cb_selected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_selected.FormattingEnabled = true;
            this.cb_selected.Location = new System.Drawing.Point(754, 6);
            this.cb_selected.Name = "cb_selected";
            this.cb_selected.Size = new System.Drawing.Size(121, 21);
            this.cb_selected.TabIndex = 4;
            this.cb_selected.SelectedIndexChanged += new System.EventHandler(this.cb_selected_SelectedIndexChanged);
            // 
            // errorGridViewContainer
            // 
            this.errorGridViewContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errorGridViewContainer.AutoScroll = true;
            this.errorGridViewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorGridViewContainer.Controls.Add(this.gv_errors);
            this.errorGridViewContainer.Location = new System.Drawing.Point(4, 34);
            this.errorGridViewContainer.Name = "errorGridViewContainer";
            this.errorGridViewContainer.Size = new System.Drawing.Size(904, 288);
            this.errorGridViewContainer.TabIndex = 5;
            // 
            // ErrorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.p_bar);
            this.Controls.Add(this.errorGridViewContainer);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ErrorPanel";
            this.Size = new System.Drawing.Size(911, 325);
            ((System.ComponentModel.ISupportInitialize)(this.gv_errors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myErrorsBindingSource)).EndInit();
            this.p_bar.ResumeLayout(false);
            this.errorGridViewContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gv_errors;
        private System.Windows.Forms.DataGridViewImageColumn Icon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Message;
        private System.Windows.Forms.DataGridViewTextBoxColumn Level;
        private System.Windows.Forms.BindingSource myErrorsBindingSource;
        private System.Windows.Forms.CheckBox cb_errors;
        private System.Windows.Forms.CheckBox cb_warning;
        private System.Windows.Forms.CheckBox cb_messages;
        private System.Windows.Forms.Panel p_bar;
        private System.Windows.Forms.ComboBox cb_selected;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel errorGridViewContainer;
    }
}
