using System;
using SolraVio.Properties;
using Framework3D.VirtualDatabase;
using System;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.FormAdditions;
using Kernel.dotnet.Framework;

namespace SolraVio
{
    partial class EdgeTypeItem
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                toolTip.RemoveAll();

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgeTypeItem));
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_description = new System.Windows.Forms.Label();
            this.p_delete = new System.Windows.Forms.Panel();
            this.pb_cancel = new System.Windows.Forms.PictureBox();
            this.pb_redDelete = new System.Windows.Forms.PictureBox();
            this.p_main = new System.Windows.Forms.Panel();
            this.p_linked = new System.Windows.Forms.Panel();
            this.pb_error = new System.Windows.Forms.PictureBox();
            this.cb_check = new System.Windows.Forms.CheckBox();
            this.p_functions = new System.Windows.Forms.Panel();
            this.bt_apply = new System.Windows.Forms.PictureBox();
            this.bt_edit = new System.Windows.Forms.PictureBox();
            this.pb_delete = new System.Windows.Forms.PictureBox();
            this.pb_icon = new System.Windows.Forms.PictureBox();
            this.lb_selected = new System.Windows.Forms.Label();
            this.t_animation = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.p_delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_redDelete)).BeginInit();
            this.p_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).BeginInit();
            this.p_functions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bt_apply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Enabled = false;
            this.lb_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name.Location = new System.Drawing.Point(83, 3);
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
            this.lb_description.Location = new System.Drawing.Point(83, 21);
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
            this.p_delete.Location = new System.Drawing.Point(332, 0);
            this.p_delete.Name = "p_delete";
            this.p_delete.Size = new System.Drawing.Size(112, 40);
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
            this.pb_cancel.Size = new System.Drawing.Size(56, 40);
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
            this.pb_redDelete.Size = new System.Drawing.Size(56, 40);
            this.pb_redDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_redDelete.TabIndex = 0;
            this.pb_redDelete.TabStop = false;
            this.pb_redDelete.Click += new System.EventHandler(this.pb_redDelete_Click);
            this.pb_redDelete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_main
            // 
            this.p_main.BackColor = System.Drawing.Color.White;
            this.p_main.Controls.Add(this.p_linked);
            this.p_main.Controls.Add(this.pb_error);
            this.p_main.Controls.Add(this.cb_check);
            this.p_main.Controls.Add(this.p_functions);
            this.p_main.Controls.Add(this.pb_icon);
            this.p_main.Controls.Add(this.lb_name);
            this.p_main.Controls.Add(this.lb_description);
            this.p_main.Controls.Add(this.lb_selected);
            this.p_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_main.Location = new System.Drawing.Point(0, 0);
            this.p_main.Name = "p_main";
            this.p_main.Size = new System.Drawing.Size(332, 40);
            this.p_main.TabIndex = 4;
            this.p_main.DoubleClick += new System.EventHandler(this.bt_edit_Click);
            this.p_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_main_MouseDown);
            this.p_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_linked
            // 
            this.p_linked.BackColor = System.Drawing.Color.Transparent;
            this.p_linked.BackgroundImage = global::SolraVio.Properties.Resources.icons8_link_16;
            this.p_linked.Location = new System.Drawing.Point(14, 18);
            this.p_linked.MaximumSize = new System.Drawing.Size(16, 16);
            this.p_linked.MinimumSize = new System.Drawing.Size(16, 16);
            this.p_linked.Name = "p_linked";
            this.p_linked.Size = new System.Drawing.Size(16, 16);
            this.p_linked.TabIndex = 7;
            this.p_linked.Click += new System.EventHandler(this.p_linked_Click);
            // 
            // pb_error
            // 
            this.pb_error.BackColor = System.Drawing.Color.Transparent;
            this.pb_error.Image = global::SolraVio.Properties.Resources.Error_32;
            this.pb_error.Location = new System.Drawing.Point(32, 3);
            this.pb_error.Name = "pb_error";
            this.pb_error.Size = new System.Drawing.Size(32, 32);
            this.pb_error.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_error.TabIndex = 5;
            this.pb_error.TabStop = false;
            this.pb_error.Click += new System.EventHandler(this.pb_error_Click);
            // 
            // cb_check
            // 
            this.cb_check.Location = new System.Drawing.Point(14, 3);
            this.cb_check.Name = "cb_check";
            this.cb_check.Size = new System.Drawing.Size(15, 14);
            this.cb_check.TabIndex = 4;
            this.cb_check.UseVisualStyleBackColor = true;
            this.cb_check.CheckedChanged += new System.EventHandler(this.cb_check_CheckedChanged);
            this.cb_check.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // p_functions
            // 
            this.p_functions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.p_functions.Controls.Add(this.bt_apply);
            this.p_functions.Controls.Add(this.bt_edit);
            this.p_functions.Controls.Add(this.pb_delete);
            this.p_functions.Location = new System.Drawing.Point(241, 3);
            this.p_functions.Name = "p_functions";
            this.p_functions.Size = new System.Drawing.Size(85, 24);
            this.p_functions.TabIndex = 3;
            this.p_functions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // bt_apply
            // 
            this.bt_apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_apply.BackColor = System.Drawing.Color.Transparent;
            this.bt_apply.Image = global::SolraVio.Properties.Resources.Ok_24;
            this.bt_apply.Location = new System.Drawing.Point(1, 0);
            this.bt_apply.Name = "bt_apply";
            this.bt_apply.Size = new System.Drawing.Size(24, 24);
            this.bt_apply.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bt_apply.TabIndex = 4;
            this.bt_apply.TabStop = false;
            this.bt_apply.EnabledChanged += new System.EventHandler(this.bt_apply_EnabledChanged);
            this.bt_apply.Click += new System.EventHandler(this.bt_apply_Click);
            this.bt_apply.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // bt_edit
            // 
            this.bt_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_edit.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit.Image = global::SolraVio.Properties.Resources.Edit_File_24;
            this.bt_edit.Location = new System.Drawing.Point(31, 0);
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
            this.pb_delete.Location = new System.Drawing.Point(61, 0);
            this.pb_delete.Name = "pb_delete";
            this.pb_delete.Size = new System.Drawing.Size(24, 24);
            this.pb_delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_delete.TabIndex = 2;
            this.pb_delete.TabStop = false;
            this.pb_delete.EnabledChanged += new System.EventHandler(this.pb_delete_EnabledChanged);
            this.pb_delete.Click += new System.EventHandler(this.pb_delete_Click);
            this.pb_delete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // pb_icon
            // 
            this.pb_icon.BackColor = System.Drawing.Color.Transparent;
            this.pb_icon.Enabled = false;
            this.pb_icon.Image = ((System.Drawing.Image)(resources.GetObject("pb_icon.Image")));
            this.pb_icon.Location = new System.Drawing.Point(32, 3);
            this.pb_icon.Margin = new System.Windows.Forms.Padding(0);
            this.pb_icon.Name = "pb_icon";
            this.pb_icon.Size = new System.Drawing.Size(32, 32);
            this.pb_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_icon.TabIndex = 0;
            this.pb_icon.TabStop = false;
            this.pb_icon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // lb_selected
            // 
            this.lb_selected.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_selected.Location = new System.Drawing.Point(0, 0);
            this.lb_selected.Name = "lb_selected";
            this.lb_selected.Size = new System.Drawing.Size(8, 40);
            this.lb_selected.TabIndex = 6;
            // 
            // t_animation
            // 
            this.t_animation.Interval = 10;
            this.t_animation.Tick += new System.EventHandler(this.t_animation_Tick);
            // 
            // EdgeTypeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.p_main);
            this.Controls.Add(this.p_delete);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EdgeTypeItem";
            this.Size = new System.Drawing.Size(444, 40);
            this.Load += new System.EventHandler(this.GenericListBox_Load);
            this.p_delete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_redDelete)).EndInit();
            this.p_main.ResumeLayout(false);
            this.p_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).EndInit();
            this.p_functions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bt_apply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pb_icon;
        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Label lb_description;
        private System.Windows.Forms.Panel p_delete;
        private System.Windows.Forms.PictureBox pb_redDelete;
        private System.Windows.Forms.PictureBox pb_cancel;
        private System.Windows.Forms.Panel p_main;
        private System.Windows.Forms.Panel p_functions;
        private System.Windows.Forms.PictureBox pb_delete;
        private System.Windows.Forms.PictureBox bt_edit;
        private System.Windows.Forms.PictureBox bt_apply;
        private System.Windows.Forms.CheckBox cb_check;
        private System.Windows.Forms.Timer t_animation;
        private System.Windows.Forms.PictureBox pb_error;
        private System.Windows.Forms.Label lb_selected;
        private System.Windows.Forms.Panel p_linked;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
