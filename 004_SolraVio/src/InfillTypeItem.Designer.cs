namespace SolraVio
{
    partial class InfillTypeItem
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pb_icon;
        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Label lb_description;
        private System.Windows.Forms.Panel p_delete;
        private System.Windows.Forms.PictureBox pb_redDelete;
        private System.Windows.Forms.PictureBox pb_cancel;
        private System.Windows.Forms.Panel p_main2;
        private System.Windows.Forms.Panel p_functions;
        private System.Windows.Forms.PictureBox pb_delete;
        private System.Windows.Forms.PictureBox bt_edit;
        private System.Windows.Forms.PictureBox bt_apply;
        private System.Windows.Forms.CheckBox cb_check;
        private System.Windows.Forms.Timer t_animation;
        private System.Windows.Forms.PictureBox pb_error;
        private System.Windows.Forms.Label lb_selected;
        private System.Windows.Forms.PictureBox pb_warning;
        private System.Windows.Forms.Panel p_linked;
        private System.Windows.Forms.TableLayoutPanel p_main;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                toolTip.RemoveAll();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_description = new System.Windows.Forms.Label();
            this.p_delete = new System.Windows.Forms.Panel();
            this.pb_cancel = new System.Windows.Forms.PictureBox();
            this.pb_redDelete = new System.Windows.Forms.PictureBox();
            this.p_main2 = new System.Windows.Forms.Panel();
            this.p_main = new System.Windows.Forms.TableLayoutPanel();
            this.lb_selected = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pb_warning = new System.Windows.Forms.PictureBox();
            this.pb_icon = new System.Windows.Forms.PictureBox();
            this.pb_error = new System.Windows.Forms.PictureBox();
            this.p_functions = new System.Windows.Forms.Panel();
            this.bt_apply = new System.Windows.Forms.PictureBox();
            this.bt_edit = new System.Windows.Forms.PictureBox();
            this.pb_delete = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cb_check = new System.Windows.Forms.CheckBox();
            this.p_linked = new System.Windows.Forms.Panel();
            this.t_animation = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.p_delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_redDelete)).BeginInit();
            this.p_main2.SuspendLayout();
            this.p_main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_warning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).BeginInit();
            this.p_functions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bt_apply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_delete)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Enabled = false;
            this.lb_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name.Location = new System.Drawing.Point(3, 0);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(45, 15);
            this.lb_name.TabIndex = 1;
            this.lb_name.Text = "Name";
            this.lb_name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // lb_description
            // 
            this.lb_description.AutoSize = true;
            this.lb_description.Enabled = false;
            this.lb_description.Location = new System.Drawing.Point(3, 18);
            this.lb_description.Name = "lb_description";
            this.lb_description.Size = new System.Drawing.Size(61, 13);
            this.lb_description.TabIndex = 2;
            this.lb_description.Text = "Main profile";
            this.lb_description.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_delete
            // 
            this.p_delete.BackColor = System.Drawing.SystemColors.ControlDark;
            this.p_delete.Controls.Add(this.pb_cancel);
            this.p_delete.Controls.Add(this.pb_redDelete);
            this.p_delete.Dock = System.Windows.Forms.DockStyle.Right;
            this.p_delete.Location = new System.Drawing.Point(380, 0);
            this.p_delete.Name = "p_delete";
            this.p_delete.Size = new System.Drawing.Size(112, 44);
            this.p_delete.TabIndex = 3;
            this.p_delete.Resize += new System.EventHandler(this.p_delete_Resize);
            // 
            // pb_cancel
            // 
            this.pb_cancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pb_cancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pb_cancel.Image = global::SolraVio.Properties.Resources.Redo_32;
            this.pb_cancel.Location = new System.Drawing.Point(0, 0);
            this.pb_cancel.Name = "pb_cancel";
            this.pb_cancel.Size = new System.Drawing.Size(56, 44);
            this.pb_cancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_cancel.TabIndex = 1;
            this.pb_cancel.TabStop = false;
            this.pb_cancel.Click += new System.EventHandler(this.pb_cancel_Click);
            this.pb_cancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_redDelete
            // 
            this.pb_redDelete.BackColor = System.Drawing.Color.Red;
            this.pb_redDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.pb_redDelete.Image = global::SolraVio.Properties.Resources.Trash_32;
            this.pb_redDelete.Location = new System.Drawing.Point(56, 0);
            this.pb_redDelete.Name = "pb_redDelete";
            this.pb_redDelete.Size = new System.Drawing.Size(56, 44);
            this.pb_redDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_redDelete.TabIndex = 0;
            this.pb_redDelete.TabStop = false;
            this.pb_redDelete.Click += new System.EventHandler(this.pb_redDelete_Click);
            this.pb_redDelete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_main2
            // 
            this.p_main2.BackColor = System.Drawing.Color.White;
            this.p_main2.Controls.Add(this.p_main);
            this.p_main2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_main2.Location = new System.Drawing.Point(0, 0);
            this.p_main2.Name = "p_main2";
            this.p_main2.Size = new System.Drawing.Size(380, 44);
            this.p_main2.TabIndex = 4;
            this.p_main2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_main_MouseDown);
            this.p_main2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_main
            // 
            this.p_main.AutoSize = true;
            this.p_main.ColumnCount = 5;
            this.p_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.p_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.p_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.p_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.p_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.p_main.Controls.Add(this.lb_selected, 0, 0);
            this.p_main.Controls.Add(this.panel1, 3, 0);
            this.p_main.Controls.Add(this.panel2, 2, 0);
            this.p_main.Controls.Add(this.p_functions, 4, 0);
            this.p_main.Controls.Add(this.panel3, 1, 0);
            this.p_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_main.Location = new System.Drawing.Point(0, 0);
            this.p_main.Name = "p_main";
            this.p_main.RowCount = 1;
            this.p_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.p_main.Size = new System.Drawing.Size(380, 44);
            this.p_main.TabIndex = 13;
            this.p_main.Click += new System.EventHandler(this.mouse_Click);
            this.p_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_main_MouseDown);
            this.p_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // lb_selected
            // 
            this.lb_selected.AutoSize = true;
            this.lb_selected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_selected.Location = new System.Drawing.Point(3, 0);
            this.lb_selected.MaximumSize = new System.Drawing.Size(12, 48);
            this.lb_selected.MinimumSize = new System.Drawing.Size(12, 32);
            this.lb_selected.Name = "lb_selected";
            this.lb_selected.Size = new System.Drawing.Size(12, 44);
            this.lb_selected.TabIndex = 6;
            this.lb_selected.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.lb_name);
            this.panel1.Controls.Add(this.lb_description);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(85, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(196, 38);
            this.panel1.TabIndex = 9;
            this.panel1.DoubleClick += new System.EventHandler(this.bt_edit_Click);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_main_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.pb_warning);
            this.panel2.Controls.Add(this.pb_icon);
            this.panel2.Controls.Add(this.pb_error);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(47, 3);
            this.panel2.MaximumSize = new System.Drawing.Size(21, 0);
            this.panel2.MinimumSize = new System.Drawing.Size(32, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(32, 38);
            this.panel2.TabIndex = 12;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_main_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_warning
            // 
            this.pb_warning.BackColor = System.Drawing.Color.Transparent;
            this.pb_warning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_warning.Image = global::SolraVio.Properties.Resources.Exclamation_Mark_24;
            this.pb_warning.Location = new System.Drawing.Point(0, 0);
            this.pb_warning.MaximumSize = new System.Drawing.Size(32, 32);
            this.pb_warning.MinimumSize = new System.Drawing.Size(32, 32);
            this.pb_warning.Name = "pb_warning";
            this.pb_warning.Size = new System.Drawing.Size(32, 32);
            this.pb_warning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_warning.TabIndex = 7;
            this.pb_warning.TabStop = false;
            this.pb_warning.Click += new System.EventHandler(this.pb_error_Click);
            // 
            // pb_icon
            // 
            this.pb_icon.BackColor = System.Drawing.Color.Transparent;
            this.pb_icon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_icon.Enabled = false;
            this.pb_icon.Location = new System.Drawing.Point(0, 0);
            this.pb_icon.Margin = new System.Windows.Forms.Padding(0);
            this.pb_icon.MaximumSize = new System.Drawing.Size(32, 32);
            this.pb_icon.MinimumSize = new System.Drawing.Size(32, 32);
            this.pb_icon.Name = "pb_icon";
            this.pb_icon.Size = new System.Drawing.Size(32, 32);
            this.pb_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_icon.TabIndex = 0;
            this.pb_icon.TabStop = false;
            this.pb_icon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_error
            // 
            this.pb_error.BackColor = System.Drawing.Color.Transparent;
            this.pb_error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_error.Image = global::SolraVio.Properties.Resources.Error_32;
            this.pb_error.Location = new System.Drawing.Point(0, 0);
            this.pb_error.MaximumSize = new System.Drawing.Size(32, 32);
            this.pb_error.MinimumSize = new System.Drawing.Size(32, 32);
            this.pb_error.Name = "pb_error";
            this.pb_error.Size = new System.Drawing.Size(32, 32);
            this.pb_error.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_error.TabIndex = 5;
            this.pb_error.TabStop = false;
            this.pb_error.Click += new System.EventHandler(this.pb_error_Click);
            // 
            // p_functions
            // 
            this.p_functions.AutoSize = true;
            this.p_functions.Controls.Add(this.bt_apply);
            this.p_functions.Controls.Add(this.bt_edit);
            this.p_functions.Controls.Add(this.pb_delete);
            this.p_functions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_functions.Location = new System.Drawing.Point(287, 3);
            this.p_functions.MinimumSize = new System.Drawing.Size(90, 0);
            this.p_functions.Name = "p_functions";
            this.p_functions.Size = new System.Drawing.Size(90, 38);
            this.p_functions.TabIndex = 3;
            this.p_functions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // bt_apply
            // 
            this.bt_apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_apply.BackColor = System.Drawing.Color.Transparent;
            this.bt_apply.Image = global::SolraVio.Properties.Resources.Ok_24;
            this.bt_apply.Location = new System.Drawing.Point(6, 0);
            this.bt_apply.Name = "bt_apply";
            this.bt_apply.Size = new System.Drawing.Size(24, 24);
            this.bt_apply.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bt_apply.TabIndex = 4;
            this.bt_apply.TabStop = false;
            this.bt_apply.Click += new System.EventHandler(this.bt_apply_Click);
            this.bt_apply.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // bt_edit
            // 
            this.bt_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_edit.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit.Image = global::SolraVio.Properties.Resources.Edit_File_24;
            this.bt_edit.Location = new System.Drawing.Point(36, 0);
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new System.Drawing.Size(24, 24);
            this.bt_edit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bt_edit.TabIndex = 3;
            this.bt_edit.TabStop = false;
            this.bt_edit.EnabledChanged += new System.EventHandler(this.bt_edit_EnabledChanged);
            this.bt_edit.Click += new System.EventHandler(this.bt_edit_Click);
            this.bt_edit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_delete
            // 
            this.pb_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_delete.BackColor = System.Drawing.Color.Transparent;
            this.pb_delete.Image = global::SolraVio.Properties.Resources.Trash_24;
            this.pb_delete.Location = new System.Drawing.Point(66, 0);
            this.pb_delete.Name = "pb_delete";
            this.pb_delete.Size = new System.Drawing.Size(24, 24);
            this.pb_delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_delete.TabIndex = 2;
            this.pb_delete.TabStop = false;
            this.pb_delete.EnabledChanged += new System.EventHandler(this.pb_delete_EnabledChanged);
            this.pb_delete.Click += new System.EventHandler(this.pb_delete_Click);
            this.pb_delete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.cb_check);
            this.panel3.Controls.Add(this.p_linked);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(21, 3);
            this.panel3.MaximumSize = new System.Drawing.Size(20, 16);
            this.panel3.MinimumSize = new System.Drawing.Size(16, 32);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(20, 32);
            this.panel3.TabIndex = 11;
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_main_MouseDown);
            this.panel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // cb_check
            // 
            this.cb_check.AutoSize = true;
            this.cb_check.Location = new System.Drawing.Point(3, 0);
            this.cb_check.Name = "cb_check";
            this.cb_check.Size = new System.Drawing.Size(15, 14);
            this.cb_check.TabIndex = 4;
            this.cb_check.UseVisualStyleBackColor = true;
            this.cb_check.CheckedChanged += new System.EventHandler(this.cb_check_CheckedChanged);
            this.cb_check.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_linked
            // 
            this.p_linked.BackColor = System.Drawing.Color.Transparent;
            this.p_linked.BackgroundImage = global::SolraVio.Properties.Resources.icons8_link_16;
            this.p_linked.Location = new System.Drawing.Point(3, 16);
            this.p_linked.MaximumSize = new System.Drawing.Size(16, 16);
            this.p_linked.MinimumSize = new System.Drawing.Size(16, 16);
            this.p_linked.Name = "p_linked";
            this.p_linked.Size = new System.Drawing.Size(16, 16);
            this.p_linked.TabIndex = 8;
            this.p_linked.Click += new System.EventHandler(this.p_linked_Click);
            // 
            // t_animation
            // 
            this.t_animation.Interval = 10;
            this.t_animation.Tick += new System.EventHandler(this.t_animation_Tick);
            // 
            // InfillTypeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.p_main2);
            this.Controls.Add(this.p_delete);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "InfillTypeItem";
            this.Size = new System.Drawing.Size(492, 44);
            this.Load += new System.EventHandler(this.GenericListBox_Load);
            this.p_delete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_redDelete)).EndInit();
            this.p_main2.ResumeLayout(false);
            this.p_main2.PerformLayout();
            this.p_main.ResumeLayout(false);
            this.p_main.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_warning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).EndInit();
            this.p_functions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bt_apply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_delete)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
