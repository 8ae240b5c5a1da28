namespace Ccs
{
    partial class UC_PartsListConfiguration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gbDisplayOptions = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lSpaceBetweenTables = new System.Windows.Forms.Label();
            this.lMarginV = new System.Windows.Forms.Label();
            this.lMarginH = new System.Windows.Forms.Label();
            this.lFontSize = new System.Windows.Forms.Label();
            this.nFontSizeInTableCell = new System.Windows.Forms.TextBox();
            this.nMarginH = new System.Windows.Forms.TextBox();
            this.nMarginV = new System.Windows.Forms.TextBox();
            this.nTableMargin = new System.Windows.Forms.TextBox();
            this.cb_ShowWarrningMessage = new System.Windows.Forms.CheckBox();
            this.gbColumnsOptions = new System.Windows.Forms.GroupBox();
            this.atColumnsVisibility = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbDisplayOptions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbColumnsOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.atColumnsVisibility)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel3.Controls.Add(this.gbDisplayOptions, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gbColumnsOptions, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(519, 382);
            this.tableLayoutPanel3.TabIndex = 8;
            // 
            // gbDisplayOptions
            // 
            this.gbDisplayOptions.Controls.Add(this.tableLayoutPanel2);
            this.gbDisplayOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDisplayOptions.Location = new System.Drawing.Point(186, 7);
            this.gbDisplayOptions.Margin = new System.Windows.Forms.Padding(5, 7, 10, 10);
            this.gbDisplayOptions.Name = "gbDisplayOptions";
            this.gbDisplayOptions.Padding = new System.Windows.Forms.Padding(10);
            this.gbDisplayOptions.Size = new System.Drawing.Size(323, 365);
            this.gbDisplayOptions.TabIndex = 2;
            this.gbDisplayOptions.TabStop = false;
            this.gbDisplayOptions.Text = "__Display options";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lSpaceBetweenTables, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lMarginV, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lMarginH, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lFontSize, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.nFontSizeInTableCell, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.nMarginH, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.nMarginV, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.nTableMargin, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cb_ShowWarrningMessage, 0, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(303, 332);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // lSpaceBetweenTables
            // 
            this.lSpaceBetweenTables.AutoSize = true;
            this.lSpaceBetweenTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lSpaceBetweenTables.Location = new System.Drawing.Point(3, 78);
            this.lSpaceBetweenTables.Name = "lSpaceBetweenTables";
            this.lSpaceBetweenTables.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.lSpaceBetweenTables.Size = new System.Drawing.Size(147, 26);
            this.lSpaceBetweenTables.TabIndex = 11;
            this.lSpaceBetweenTables.Text = "__Space between tables";
            this.lSpaceBetweenTables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lMarginV
            // 
            this.lMarginV.AutoSize = true;
            this.lMarginV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lMarginV.Location = new System.Drawing.Point(3, 52);
            this.lMarginV.Name = "lMarginV";
            this.lMarginV.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.lMarginV.Size = new System.Drawing.Size(147, 26);
            this.lMarginV.TabIndex = 9;
            this.lMarginV.Text = "__Table cell vertical margin";
            this.lMarginV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lMarginH
            // 
            this.lMarginH.AutoSize = true;
            this.lMarginH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lMarginH.Location = new System.Drawing.Point(3, 26);
            this.lMarginH.Name = "lMarginH";
            this.lMarginH.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.lMarginH.Size = new System.Drawing.Size(147, 26);
            this.lMarginH.TabIndex = 3;
            this.lMarginH.Text = "__Table cell horizontal margin";
            this.lMarginH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lFontSize
            // 
            this.lFontSize.AutoSize = true;
            this.lFontSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lFontSize.Location = new System.Drawing.Point(3, 0);
            this.lFontSize.Name = "lFontSize";
            this.lFontSize.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.lFontSize.Size = new System.Drawing.Size(147, 26);
            this.lFontSize.TabIndex = 1;
            this.lFontSize.Text = "__Font size in table cell";
            this.lFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nFontSizeInTableCell
            // 
            this.nFontSizeInTableCell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nFontSizeInTableCell.Location = new System.Drawing.Point(156, 3);
            this.nFontSizeInTableCell.Name = "nFontSizeInTableCell";
            this.nFontSizeInTableCell.Size = new System.Drawing.Size(144, 20);
            this.nFontSizeInTableCell.TabIndex = 13;
            // 
            // nMarginH
            // 
            this.nMarginH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nMarginH.Location = new System.Drawing.Point(156, 29);
            this.nMarginH.Name = "nMarginH";
            this.nMarginH.Size = new System.Drawing.Size(144, 20);
            this.nMarginH.TabIndex = 15;
            // 
            // nMarginV
            // 
            this.nMarginV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nMarginV.Location = new System.Drawing.Point(156, 55);
            this.nMarginV.Name = "nMarginV";
            this.nMarginV.Size = new System.Drawing.Size(144, 20);
            this.nMarginV.TabIndex = 14;
            // 
            // nTableMargin
            // 
            this.nTableMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nTableMargin.Location = new System.Drawing.Point(156, 81);
            this.nTableMargin.Name = "nTableMargin";
            this.nTableMargin.Size = new System.Drawing.Size(144, 20);
            this.nTableMargin.TabIndex = 16;
            // 
            // cb_ShowWarrningMessage
            // 
            this.cb_ShowWarrningMessage.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.cb_ShowWarrningMessage, 2);
            this.cb_ShowWarrningMessage.Dock = System.Windows.Forms.DockStyle.Right;
            this.cb_ShowWarrningMessage.Location = new System.Drawing.Point(72, 107);
            this.cb_ShowWarrningMessage.Name = "cb_ShowWarrningMessage";
            this.cb_ShowWarrningMessage.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.cb_ShowWarrningMessage.Size = new System.Drawing.Size(228, 37);
            this.cb_ShowWarrningMessage.TabIndex = 17;
            this.cb_ShowWarrningMessage.Text = "Show warning message on part list header";
            this.cb_ShowWarrningMessage.UseVisualStyleBackColor = true;
            // 
            // gbColumnsOptions
            // 
            this.gbColumnsOptions.Controls.Add(this.atColumnsVisibility);
            this.gbColumnsOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbColumnsOptions.Location = new System.Drawing.Point(5, 7);
            this.gbColumnsOptions.Margin = new System.Windows.Forms.Padding(5, 7, 10, 10);
            this.gbColumnsOptions.Name = "gbColumnsOptions";
            this.gbColumnsOptions.Padding = new System.Windows.Forms.Padding(5);
            this.gbColumnsOptions.Size = new System.Drawing.Size(166, 365);
            this.gbColumnsOptions.TabIndex = 1;
            this.gbColumnsOptions.TabStop = false;
            this.gbColumnsOptions.Text = "__Columns visibility";
            // 
            // atColumnsVisibility
            // 
            this.atColumnsVisibility.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.atColumnsVisibility.BackColor = System.Drawing.SystemColors.Window;
            this.atColumnsVisibility.BackgroundStyle.Class = "TreeBorderKey";
            this.atColumnsVisibility.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.atColumnsVisibility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atColumnsVisibility.DragDropNodeCopyEnabled = false;
            this.atColumnsVisibility.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.atColumnsVisibility.Location = new System.Drawing.Point(5, 18);
            this.atColumnsVisibility.Name = "atColumnsVisibility";
            this.atColumnsVisibility.NodesConnector = this.nodeConnector1;
            this.atColumnsVisibility.NodeStyle = this.elementStyle1;
            this.atColumnsVisibility.PathSeparator = ";";
            this.atColumnsVisibility.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
            this.atColumnsVisibility.Size = new System.Drawing.Size(156, 342);
            this.atColumnsVisibility.Styles.Add(this.elementStyle1);
            this.atColumnsVisibility.TabIndex = 0;
            this.atColumnsVisibility.Text = "columnVisibility";
            this.atColumnsVisibility.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.atColumnsVisibility_AfterCheck);
            this.atColumnsVisibility.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.atColumnsVisibility_BeforeNodeDrop);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // UC_PartsListConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel3);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "UC_PartsListConfiguration";
            this.Size = new System.Drawing.Size(519, 382);
            this.Load += new System.EventHandler(this.UC_PartsListConfiguration_Load);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.gbDisplayOptions.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbColumnsOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.atColumnsVisibility)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox gbDisplayOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lSpaceBetweenTables;
        private System.Windows.Forms.Label lMarginV;
        private System.Windows.Forms.Label lMarginH;
        private System.Windows.Forms.Label lFontSize;
        private System.Windows.Forms.TextBox nFontSizeInTableCell;
        private System.Windows.Forms.TextBox nMarginH;
        private System.Windows.Forms.TextBox nMarginV;
        private System.Windows.Forms.TextBox nTableMargin;
        private System.Windows.Forms.CheckBox cb_ShowWarrningMessage;
        private System.Windows.Forms.GroupBox gbColumnsOptions;
        private DevComponents.AdvTree.AdvTree atColumnsVisibility;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
    }
}
