namespace SolraVio.Forms
{
    partial class TypeClipboardForm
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
            this.lb_typeClipboard = new System.Windows.Forms.ListBox();
            this.label_typeClipboard = new System.Windows.Forms.Label();
            this.bt_deleteSelected = new System.Windows.Forms.Button();
            this.bt_insertSelected = new System.Windows.Forms.Button();
            this.bt_deleteAll = new System.Windows.Forms.Button();
            this.bt_insertAll = new System.Windows.Forms.Button();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lb_typeClipboard
            // 
            this.lb_typeClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_typeClipboard.FormattingEnabled = true;
            this.lb_typeClipboard.Location = new System.Drawing.Point(3, 27);
            this.lb_typeClipboard.Name = "lb_typeClipboard";
            this.lb_typeClipboard.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_typeClipboard.Size = new System.Drawing.Size(283, 108);
            this.lb_typeClipboard.TabIndex = 0;
            this.lb_typeClipboard.SelectedValueChanged += new System.EventHandler(this.lb_typeClipboard_SelectedValueChanged);
            // 
            // label_typeClipboard
            // 
            this.label_typeClipboard.AutoSize = true;
            this.label_typeClipboard.Location = new System.Drawing.Point(3, 7);
            this.label_typeClipboard.Name = "label_typeClipboard";
            this.label_typeClipboard.Size = new System.Drawing.Size(89, 13);
            this.label_typeClipboard.TabIndex = 5;
            this.label_typeClipboard.Text = "__Type clipboard";
            // 
            // bt_deleteSelected
            // 
            this.bt_deleteSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_deleteSelected.Image = global::SolraVio.Properties.Resources.bin_selected_16;
            this.bt_deleteSelected.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_deleteSelected.Location = new System.Drawing.Point(292, 113);
            this.bt_deleteSelected.Name = "bt_deleteSelected";
            this.bt_deleteSelected.Size = new System.Drawing.Size(23, 23);
            this.bt_deleteSelected.TabIndex = 4;
            this.bt_deleteSelected.UseVisualStyleBackColor = true;
            this.bt_deleteSelected.Click += new System.EventHandler(this.bt_deleteSelected_Click);
            // 
            // bt_insertSelected
            // 
            this.bt_insertSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_insertSelected.Image = global::SolraVio.Properties.Resources.plus_selected_16;
            this.bt_insertSelected.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bt_insertSelected.Location = new System.Drawing.Point(292, 84);
            this.bt_insertSelected.Name = "bt_insertSelected";
            this.bt_insertSelected.Size = new System.Drawing.Size(23, 23);
            this.bt_insertSelected.TabIndex = 3;
            this.bt_insertSelected.UseVisualStyleBackColor = true;
            this.bt_insertSelected.Click += new System.EventHandler(this.bt_insertSelected_Click);
            // 
            // bt_deleteAll
            // 
            this.bt_deleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_deleteAll.Image = global::SolraVio.Properties.Resources.bin_16;
            this.bt_deleteAll.Location = new System.Drawing.Point(292, 55);
            this.bt_deleteAll.Name = "bt_deleteAll";
            this.bt_deleteAll.Size = new System.Drawing.Size(23, 23);
            this.bt_deleteAll.TabIndex = 2;
            this.bt_deleteAll.UseVisualStyleBackColor = true;
            this.bt_deleteAll.Click += new System.EventHandler(this.bt_deleteAll_Click);
            // 
            // bt_insertAll
            // 
            this.bt_insertAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_insertAll.Image = global::SolraVio.Properties.Resources.plus_16;
            this.bt_insertAll.Location = new System.Drawing.Point(292, 26);
            this.bt_insertAll.Name = "bt_insertAll";
            this.bt_insertAll.Size = new System.Drawing.Size(23, 23);
            this.bt_insertAll.TabIndex = 1;
            this.bt_insertAll.UseVisualStyleBackColor = true;
            this.bt_insertAll.Click += new System.EventHandler(this.bt_insertAll_Click);
            // 
            // TypeClipboardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_typeClipboard);
            this.Controls.Add(this.bt_deleteSelected);
            this.Controls.Add(this.bt_insertSelected);
            this.Controls.Add(this.bt_deleteAll);
            this.Controls.Add(this.bt_insertAll);
            this.Controls.Add(this.lb_typeClipboard);
            this.Enabled = false;
            this.Name = "TypeClipboardForm";
            this.Size = new System.Drawing.Size(318, 138);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lb_typeClipboard;
        private System.Windows.Forms.Button bt_insertAll;
        private System.Windows.Forms.Button bt_deleteAll;
        private System.Windows.Forms.Button bt_insertSelected;
        private System.Windows.Forms.Button bt_deleteSelected;
        private System.Windows.Forms.Label label_typeClipboard;
        private System.Windows.Forms.ToolTip tooltip;
    }
}
