namespace SolraVio.Forms
{
    partial class FullAccessWindowBlockPanel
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("__Infill Left ", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("__Infill Right", 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("__Infill Center", 2);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("__Corner", 3);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullAccessWindowBlockPanel));
            this.lv_blocks = new System.Windows.Forms.ListView();
            this.il_LargeIcons = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbtnExplode = new System.Windows.Forms.RadioButton();
            this.rbtnSelect = new System.Windows.Forms.RadioButton();
            this.lb_parameters = new System.Windows.Forms.Label();
            this.cb_parameters = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lb_angle = new System.Windows.Forms.Label();
            this.lb_width_sash = new System.Windows.Forms.Label();
            this.tb_width_sash = new System.Windows.Forms.TextBox();
            this.tb_width_right_sash = new System.Windows.Forms.TextBox();
            this.lb_width_right_sash = new System.Windows.Forms.Label();
            this.lb_width_left_sash = new System.Windows.Forms.Label();
            this.lb_formula = new System.Windows.Forms.Label();
            this.tb_width_left_sash = new System.Windows.Forms.TextBox();
            this.tb_formula = new System.Windows.Forms.TextBox();
            this.lb_left_formula = new System.Windows.Forms.Label();
            this.lb_right_formula = new System.Windows.Forms.Label();
            this.tb_left_formula = new System.Windows.Forms.TextBox();
            this.tb_right_formula = new System.Windows.Forms.TextBox();
            this.tb_angle = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.cb_parameters.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_blocks
            // 
            this.lv_blocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_blocks.HideSelection = false;
            listViewItem1.Tag = "FullAccessWindowMain";
            listViewItem1.ToolTipText = "__Infill Left ";
            listViewItem2.Tag = "FullAccessWindowMain";
            listViewItem2.ToolTipText = "__Infill Right";
            listViewItem3.Tag = "FullAccessWindowInfillCenter";
            listViewItem3.ToolTipText = "__Infill Center";
            listViewItem4.Tag = "FullAccessWindowCorner";
            listViewItem4.ToolTipText = "__Corner";
            this.lv_blocks.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.lv_blocks.LargeImageList = this.il_LargeIcons;
            this.lv_blocks.Location = new System.Drawing.Point(3, 63);
            this.lv_blocks.Name = "lv_blocks";
            this.lv_blocks.Size = new System.Drawing.Size(518, 315);
            this.lv_blocks.TabIndex = 38;
            this.lv_blocks.UseCompatibleStateImageBehavior = false;
            this.lv_blocks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_blocks_MouseClick);
            // 
            // il_LargeIcons
            // 
            this.il_LargeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_LargeIcons.ImageStream")));
            this.il_LargeIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.il_LargeIcons.Images.SetKeyName(0, "FullAccess1R1VD.PNG");
            this.il_LargeIcons.Images.SetKeyName(1, "FullAccess1R1VG.PNG");
            this.il_LargeIcons.Images.SetKeyName(2, "FullAccess1R2VP.PNG");
            this.il_LargeIcons.Images.SetKeyName(3, "FullaccessCorner.png");
            this.il_LargeIcons.Images.SetKeyName(4, "FullaccessCornerOut.png");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.pbtnExplode);
            this.panel2.Controls.Add(this.rbtnSelect);
            this.panel2.Controls.Add(this.lb_parameters);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(518, 60);
            this.panel2.TabIndex = 40;
            // 
            // pbtnExplode
            // 
            this.pbtnExplode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbtnExplode.Appearance = System.Windows.Forms.Appearance.Button;
            this.pbtnExplode.FlatAppearance.BorderSize = 0;
            this.pbtnExplode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbtnExplode.Image = global::SolraVio.Properties.Resources.Delete_32;
            this.pbtnExplode.Location = new System.Drawing.Point(483, 9);
            this.pbtnExplode.Name = "pbtnExplode";
            this.pbtnExplode.Size = new System.Drawing.Size(32, 32);
            this.pbtnExplode.TabIndex = 1;
            this.pbtnExplode.TabStop = true;
            this.pbtnExplode.UseVisualStyleBackColor = true;
            // 
            // rbtnSelect
            // 
            this.rbtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnSelect.FlatAppearance.BorderSize = 0;
            this.rbtnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSelect.Image")));
            this.rbtnSelect.Location = new System.Drawing.Point(445, 9);
            this.rbtnSelect.Name = "rbtnSelect";
            this.rbtnSelect.Size = new System.Drawing.Size(32, 32);
            this.rbtnSelect.TabIndex = 0;
            this.rbtnSelect.TabStop = true;
            this.rbtnSelect.UseVisualStyleBackColor = true;
            // 
            // lb_parameters
            // 
            this.lb_parameters.AutoSize = true;
            this.lb_parameters.BackColor = System.Drawing.Color.Transparent;
            this.lb_parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_parameters.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_parameters.Location = new System.Drawing.Point(3, 4);
            this.lb_parameters.Name = "lb_parameters";
            this.lb_parameters.Size = new System.Drawing.Size(234, 20);
            this.lb_parameters.TabIndex = 30;
            this.lb_parameters.Text = "__FullAccessWindow blocks";
            // 
            // cb_parameters
            // 
            this.cb_parameters.AutoSize = true;
            this.cb_parameters.Controls.Add(this.tableLayoutPanel1);
            this.cb_parameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cb_parameters.Location = new System.Drawing.Point(3, 378);
            this.cb_parameters.Margin = new System.Windows.Forms.Padding(0);
            this.cb_parameters.Name = "cb_parameters";
            this.cb_parameters.Size = new System.Drawing.Size(518, 182);
            this.cb_parameters.TabIndex = 39;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lb_angle, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lb_width_sash, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_width_sash, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_width_right_sash, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lb_width_right_sash, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lb_width_left_sash, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lb_formula, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_width_left_sash, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_formula, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lb_left_formula, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lb_right_formula, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_left_formula, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_right_formula, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_angle, 1, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(518, 182);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lb_angle
            // 
            this.lb_angle.AutoSize = true;
            this.lb_angle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_angle.Location = new System.Drawing.Point(3, 156);
            this.lb_angle.Name = "lb_angle";
            this.lb_angle.Size = new System.Drawing.Size(100, 26);
            this.lb_angle.TabIndex = 12;
            this.lb_angle.Text = "_Angle";
            this.lb_angle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_width_sash
            // 
            this.lb_width_sash.AutoSize = true;
            this.lb_width_sash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_width_sash.Location = new System.Drawing.Point(3, 0);
            this.lb_width_sash.Name = "lb_width_sash";
            this.lb_width_sash.Size = new System.Drawing.Size(100, 26);
            this.lb_width_sash.TabIndex = 0;
            this.lb_width_sash.Text = "__Width (W)";
            this.lb_width_sash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_width_sash
            // 
            this.tb_width_sash.AcceptsTab = true;
            this.tb_width_sash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_width_sash.Location = new System.Drawing.Point(109, 3);
            this.tb_width_sash.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_width_sash.Name = "tb_width_sash";
            this.tb_width_sash.Size = new System.Drawing.Size(409, 20);
            this.tb_width_sash.TabIndex = 3;
            this.tb_width_sash.Leave += new System.EventHandler(this.tb_width_sash_Leave);
            // 
            // tb_width_right_sash
            // 
            this.tb_width_right_sash.AcceptsTab = true;
            this.tb_width_right_sash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_width_right_sash.Location = new System.Drawing.Point(109, 55);
            this.tb_width_right_sash.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_width_right_sash.Name = "tb_width_right_sash";
            this.tb_width_right_sash.Size = new System.Drawing.Size(409, 20);
            this.tb_width_right_sash.TabIndex = 6;
            this.tb_width_right_sash.Leave += new System.EventHandler(this.tb_width_right_sash_Leave);
            // 
            // lb_width_right_sash
            // 
            this.lb_width_right_sash.AutoSize = true;
            this.lb_width_right_sash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_width_right_sash.Location = new System.Drawing.Point(3, 52);
            this.lb_width_right_sash.Name = "lb_width_right_sash";
            this.lb_width_right_sash.Size = new System.Drawing.Size(100, 26);
            this.lb_width_right_sash.TabIndex = 8;
            this.lb_width_right_sash.Text = "__Right width (RW)";
            this.lb_width_right_sash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_width_left_sash
            // 
            this.lb_width_left_sash.AutoSize = true;
            this.lb_width_left_sash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_width_left_sash.Location = new System.Drawing.Point(3, 26);
            this.lb_width_left_sash.Name = "lb_width_left_sash";
            this.lb_width_left_sash.Size = new System.Drawing.Size(100, 26);
            this.lb_width_left_sash.TabIndex = 9;
            this.lb_width_left_sash.Text = "__Left width (LW)";
            this.lb_width_left_sash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_formula
            // 
            this.lb_formula.AutoSize = true;
            this.lb_formula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_formula.Location = new System.Drawing.Point(3, 78);
            this.lb_formula.Name = "lb_formula";
            this.lb_formula.Size = new System.Drawing.Size(100, 26);
            this.lb_formula.TabIndex = 2;
            this.lb_formula.Text = "_Total width";
            this.lb_formula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_width_left_sash
            // 
            this.tb_width_left_sash.AcceptsTab = true;
            this.tb_width_left_sash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_width_left_sash.Location = new System.Drawing.Point(109, 29);
            this.tb_width_left_sash.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_width_left_sash.Name = "tb_width_left_sash";
            this.tb_width_left_sash.Size = new System.Drawing.Size(409, 20);
            this.tb_width_left_sash.TabIndex = 7;
            this.tb_width_left_sash.Leave += new System.EventHandler(this.tb_width_left_sash_Leave);
            // 
            // tb_formula
            // 
            this.tb_formula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_formula.Location = new System.Drawing.Point(109, 81);
            this.tb_formula.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_formula.Name = "tb_formula";
            this.tb_formula.Size = new System.Drawing.Size(409, 20);
            this.tb_formula.TabIndex = 5;
            this.tb_formula.Leave += new System.EventHandler(this.tb_formula_Leave);
            // 
            // lb_left_formula
            // 
            this.lb_left_formula.AutoSize = true;
            this.lb_left_formula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_left_formula.Location = new System.Drawing.Point(3, 104);
            this.lb_left_formula.Name = "lb_left_formula";
            this.lb_left_formula.Size = new System.Drawing.Size(100, 26);
            this.lb_left_formula.TabIndex = 10;
            this.lb_left_formula.Text = "_Total left width ";
            this.lb_left_formula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_right_formula
            // 
            this.lb_right_formula.AutoSize = true;
            this.lb_right_formula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_right_formula.Location = new System.Drawing.Point(3, 130);
            this.lb_right_formula.Name = "lb_right_formula";
            this.lb_right_formula.Size = new System.Drawing.Size(100, 26);
            this.lb_right_formula.TabIndex = 11;
            this.lb_right_formula.Text = "_Total right width";
            this.lb_right_formula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_left_formula
            // 
            this.tb_left_formula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_left_formula.Location = new System.Drawing.Point(109, 107);
            this.tb_left_formula.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_left_formula.Name = "tb_left_formula";
            this.tb_left_formula.Size = new System.Drawing.Size(409, 20);
            this.tb_left_formula.TabIndex = 13;
            this.tb_left_formula.Leave += new System.EventHandler(this.tb_left_formula_Leave);
            // 
            // tb_right_formula
            // 
            this.tb_right_formula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_right_formula.Location = new System.Drawing.Point(109, 133);
            this.tb_right_formula.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_right_formula.Name = "tb_right_formula";
            this.tb_right_formula.Size = new System.Drawing.Size(409, 20);
            this.tb_right_formula.TabIndex = 14;
            this.tb_right_formula.Leave += new System.EventHandler(this.tb_right_formula_Leave);
            // 
            // tb_angle
            // 
            this.tb_angle.AcceptsTab = true;
            this.tb_angle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_angle.Location = new System.Drawing.Point(109, 159);
            this.tb_angle.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_angle.Name = "tb_angle";
            this.tb_angle.Size = new System.Drawing.Size(409, 20);
            this.tb_angle.TabIndex = 15;
            this.tb_angle.TextChanged += new System.EventHandler(this.tb_angle_TextChanged);
            this.tb_angle.Leave += new System.EventHandler(this.tb_angle_Leave);
            // 
            // FullAccessWindowBlockPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_blocks);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cb_parameters);
            this.Name = "FullAccessWindowBlockPanel";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(524, 563);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cb_parameters.ResumeLayout(false);
            this.cb_parameters.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lv_blocks;
        private System.Windows.Forms.ImageList il_LargeIcons;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton pbtnExplode;
        private System.Windows.Forms.RadioButton rbtnSelect;
        private System.Windows.Forms.Label lb_parameters;
        private System.Windows.Forms.Panel cb_parameters;
        private System.Windows.Forms.Label lb_formula;
        private System.Windows.Forms.Label lb_width_sash;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox tb_width_sash;
        private System.Windows.Forms.TextBox tb_formula;
        private System.Windows.Forms.TextBox tb_width_right_sash;
        private System.Windows.Forms.Label lb_width_right_sash;
        private System.Windows.Forms.Label lb_width_left_sash;
        private System.Windows.Forms.TextBox tb_width_left_sash;
        private System.Windows.Forms.Label lb_angle;
        private System.Windows.Forms.Label lb_left_formula;
        private System.Windows.Forms.Label lb_right_formula;
        private System.Windows.Forms.TextBox tb_left_formula;
        private System.Windows.Forms.TextBox tb_right_formula;
        private System.Windows.Forms.TextBox tb_angle;
    }
}
