namespace SolraVio.Forms
{
    partial class LORRETORTreatmentList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRETORTreatmentList));
            this.node1 = new DevComponents.AdvTree.Node();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_view = new System.Windows.Forms.Button();
            this.bt_Telrivia = new System.Windows.Forms.Button();
            this.integratorButton = new System.Windows.Forms.Button();
            this.clientbutton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.adv_LORRETORList = new DevComponents.AdvTree.AdvTree();
            this.columnNodeName = new DevComponents.AdvTree.ColumnHeader();
            this.InfoColumn = new DevComponents.AdvTree.ColumnHeader();
            this.PositionColumn = new DevComponents.AdvTree.ColumnHeader();
            this.VisibilityColumn = new DevComponents.AdvTree.ColumnHeader();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.TreatmentMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.CellPositionStyle = new DevComponents.DotNetBar.ElementStyle();
            this.tt_tooltips = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adv_LORRETORList)).BeginInit();
            this.TreatmentMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.button_view);
            this.panel1.Controls.Add(this.bt_Telrivia);
            this.panel1.Controls.Add(this.integratorButton);
            this.panel1.Controls.Add(this.clientbutton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 27);
            this.panel1.TabIndex = 32;
            // 
            // button_view
            // 
            this.button_view.Image = global::SolraVio.Properties.Resources.icons8_structure_en_arbre_16;
            this.button_view.Location = new System.Drawing.Point(139, 3);
            this.button_view.Name = "button_view";
            this.button_view.Size = new System.Drawing.Size(21, 21);
            this.button_view.TabIndex = 33;
            this.button_view.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_view.UseVisualStyleBackColor = true;
            this.button_view.Click += new System.EventHandler(this.button_view_Click);
            // 
            // bt_Telrivia
            // 
            this.bt_Telrivia.Image = global::SolraVio.Properties.Resources.Telrivia_16;
            this.bt_Telrivia.Location = new System.Drawing.Point(166, 3);
            this.bt_Telrivia.Name = "bt_Telrivia";
            this.bt_Telrivia.Size = new System.Drawing.Size(21, 21);
            this.bt_Telrivia.TabIndex = 32;
            this.bt_Telrivia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Telrivia.UseVisualStyleBackColor = true;
            this.bt_Telrivia.Click += new System.EventHandler(this.bt_Telrivia_Click);
            // 
            // integratorButton
            // 
            this.integratorButton.Location = new System.Drawing.Point(69, 2);
            this.integratorButton.Margin = new System.Windows.Forms.Padding(1);
            this.integratorButton.Name = "integratorButton";
            this.integratorButton.Size = new System.Drawing.Size(66, 21);
            this.integratorButton.TabIndex = 31;
            this.integratorButton.Text = "Integrator";
            this.integratorButton.UseVisualStyleBackColor = true;
            this.integratorButton.Click += new System.EventHandler(this.integratorButton_Click);
            // 
            // clientbutton
            // 
            this.clientbutton.Location = new System.Drawing.Point(5, 2);
            this.clientbutton.Margin = new System.Windows.Forms.Padding(1);
            this.clientbutton.Name = "clientbutton";
            this.clientbutton.Size = new System.Drawing.Size(62, 21);
            this.clientbutton.TabIndex = 30;
            this.clientbutton.Text = "Client";
            this.clientbutton.UseVisualStyleBackColor = true;
            this.clientbutton.Click += new System.EventHandler(this.clientbutton_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 633);
            this.panel2.TabIndex = 32;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.adv_LORRETORList);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(398, 631);
            this.splitContainer1.SplitterDistance = 382;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // adv_LORRETORList
            // 
            this.adv_LORRETORList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.adv_LORRETORList.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.adv_LORRETORList.BackgroundStyle.Class = "TreeBorderKey";
            this.adv_LORRETORList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.adv_LORRETORList.CheckBoxImageChecked = global::SolraVio.Properties.Resources.eye_open;
            this.adv_LORRETORList.CheckBoxImageUnChecked = global::SolraVio.Properties.Resources.eye_closed;
            // 
            // 
            // 
            this.adv_LORRETORList.Columns.Add(this.columnNodeName);
            this.adv_LORRETORList.Columns.Add(this.InfoColumn);
            this.adv_LORRETORList.Columns.Add(this.PositionColumn);
            this.adv_LORRETORList.Columns.Add(this.VisibilityColumn);
            this.adv_LORRETORList.ColumnsBackgroundStyle = this.elementStyle2;
            this.adv_LORRETORList.ColumnStyleNormal = this.elementStyle2;
            this.adv_LORRETORList.ContextMenuStrip = this.TreatmentMenuStrip;
            this.adv_LORRETORList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adv_LORRETORList.ExpandWidth = 15;
            this.adv_LORRETORList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.adv_LORRETORList.GridColumnLineResizeEnabled = true;
            this.adv_LORRETORList.GridLinesColor = System.Drawing.Color.Transparent;
            this.adv_LORRETORList.ImageList = this.imageList1;
            this.adv_LORRETORList.Location = new System.Drawing.Point(0, 0);
            this.adv_LORRETORList.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.adv_LORRETORList.Name = "adv_LORRETORList";
            this.adv_LORRETORList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.adv_LORRETORList.NodesConnector = this.nodeConnector1;
            this.adv_LORRETORList.NodeStyle = this.elementStyle1;
            this.adv_LORRETORList.PathSeparator = ";";
            this.adv_LORRETORList.Size = new System.Drawing.Size(398, 382);
            this.adv_LORRETORList.Styles.Add(this.elementStyle1);
            this.adv_LORRETORList.Styles.Add(this.elementStyle2);
            this.adv_LORRETORList.Styles.Add(this.CellPositionStyle);
            this.adv_LORRETORList.TabIndex = 34;
            this.adv_LORRETORList.Text = "adv_LORRETORList";
            this.adv_LORRETORList.TileGroupLineColor = System.Drawing.Color.Gray;
            this.adv_LORRETORList.TileSize = new System.Drawing.Size(184, 0);
            this.adv_LORRETORList.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.adv_LORRETORList_AfterCheck);
            this.adv_LORRETORList.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.atv_partslist_AfterNodeSelect);
            this.adv_LORRETORList.AfterNodeDeselect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.atv_partslist_AfterNodeDeselect);
            this.adv_LORRETORList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.adv_LORRETORList_MouseDoubleClick);
            // 
            // columnNodeName
            // 
            // 
            // 
            // 
            this.columnNodeName.CellsBackColor = System.Drawing.SystemColors.Window;
            this.columnNodeName.Editable = false;
            this.columnNodeName.MinimumWidth = 70;
            this.columnNodeName.Name = "columnNodeName";
            this.columnNodeName.ShowToolTips = false;
            this.columnNodeName.SortingEnabled = false;
            this.columnNodeName.StretchToFill = true;
            this.columnNodeName.Width.Relative = 50;
            // 
            // InfoColumn
            // 
            // 
            // 
            // 
            this.InfoColumn.DoubleClickAutoSize = false;
            this.InfoColumn.ImageAlignment = DevComponents.AdvTree.eColumnImageAlignment.Left;
            this.InfoColumn.MinimumWidth = 20;
            this.InfoColumn.Name = "InfoColumn";
            this.InfoColumn.Text = "Column";
            this.InfoColumn.Width.Absolute = 20;
            this.InfoColumn.Width.AutoSize = true;
            this.InfoColumn.Width.AutoSizeMinHeader = true;
            // 
            // PositionColumn
            // 
            // 
            // 
            // 
            this.PositionColumn.MinimumWidth = 20;
            this.PositionColumn.Name = "PositionColumn";
            this.PositionColumn.Text = "Column";
            this.PositionColumn.Width.Absolute = 20;
            this.PositionColumn.Width.AutoSize = true;
            this.PositionColumn.Width.AutoSizeMinHeader = true;
            // 
            // VisibilityColumn
            // 
            // 
            // 
            // 
            this.VisibilityColumn.DoubleClickAutoSize = false;
            this.VisibilityColumn.Editable = false;
            this.VisibilityColumn.MinimumWidth = 16;
            this.VisibilityColumn.Name = "VisibilityColumn";
            this.VisibilityColumn.Text = " ";
            this.VisibilityColumn.Width.Absolute = 16;
            this.VisibilityColumn.Width.AutoSize = true;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.SystemColors.Window;
            this.elementStyle2.CornerDiameter = 0;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elementStyle2.Name = "elementStyle2";
            // 
            // TreatmentMenuStrip
            // 
            this.TreatmentMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewActionToolStripMenuItem,
            this.EditActionToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.modifyToolStripMenuItem,
            this.disableToolStripMenuItem,
            this.enableToolStripMenuItem});
            this.TreatmentMenuStrip.Name = "TreatmentMenuStrip";
            this.TreatmentMenuStrip.Size = new System.Drawing.Size(181, 158);
            this.TreatmentMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.TreatmentMenuStrip_Opening);
            // 
            // NewActionToolStripMenuItem
            // 
            this.NewActionToolStripMenuItem.Name = "NewActionToolStripMenuItem";
            this.NewActionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.NewActionToolStripMenuItem.Text = "__Add Action";
            this.NewActionToolStripMenuItem.Click += new System.EventHandler(this.NewActionToolStripMenuItem_Click);
            // 
            // EditActionToolStripMenuItem
            // 
            this.EditActionToolStripMenuItem.Name = "EditActionToolStripMenuItem";
            this.EditActionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.EditActionToolStripMenuItem.Text = "__Edit Action";
            this.EditActionToolStripMenuItem.Click += new System.EventHandler(this.EditActionToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteToolStripMenuItem.Text = "__Delete Action";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.modifyToolStripMenuItem.Text = "__Edit Macro";
            this.modifyToolStripMenuItem.Click += new System.EventHandler(this.modifyToolStripMenuItem_Click);
            // 
            // disableToolStripMenuItem
            // 
            this.disableToolStripMenuItem.Name = "disableToolStripMenuItem";
            this.disableToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.disableToolStripMenuItem.Text = "__Disable";
            this.disableToolStripMenuItem.Click += new System.EventHandler(this.disableToolStripMenuItem_Click);
            // 
            // enableToolStripMenuItem
            // 
            this.enableToolStripMenuItem.Name = "enableToolStripMenuItem";
            this.enableToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.enableToolStripMenuItem.Text = "__Enable";
            this.enableToolStripMenuItem.Click += new System.EventHandler(this.enableToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "hole-16.png");
            this.imageList1.Images.SetKeyName(1, "longhole-16.png");
            this.imageList1.Images.SetKeyName(2, "icons8-length-16.png");
            this.imageList1.Images.SetKeyName(3, "action-brown-16.png");
            this.imageList1.Images.SetKeyName(4, "action-blue-16.png");
            this.imageList1.Images.SetKeyName(5, "action-red.png");
            this.imageList1.Images.SetKeyName(6, "action-green-16.png");
            this.imageList1.Images.SetKeyName(7, "manual_action_red.png");
            this.imageList1.Images.SetKeyName(8, "manual_action_green.png");
            // 
            // node1
            // 
            this.node1.CellLayout = DevComponents.AdvTree.eCellLayout.Horizontal;
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.NodesColumnsHeaderVisible = false;
            this.node1.Style = this.elementStyle1;
            this.node1.Text = "LORRETOR List";
            this.node1.VerticalCellLayoutAlignment = DevComponents.AdvTree.eHorizontalAlign.Right;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // CellPositionStyle
            // 
            this.CellPositionStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CellPositionStyle.Name = "CellPositionStyle";
            this.CellPositionStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.CellPositionStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            // 
            // m
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LORRETORTreatmentList";
            this.Size = new System.Drawing.Size(400, 660);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adv_LORRETORList)).EndInit();
            this.TreatmentMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.Node node1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolTip tt_tooltips;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.AdvTree.AdvTree adv_LORRETORList;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.Button integratorButton;
        private System.Windows.Forms.Button clientbutton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button bt_Telrivia;
        private System.Windows.Forms.ContextMenuStrip TreatmentMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem NewActionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditActionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem;
        private System.Windows.Forms.Button button_view;
        private DevComponents.AdvTree.ColumnHeader columnNodeName;
        private DevComponents.AdvTree.ColumnHeader VisibilityColumn;
        private DevComponents.DotNetBar.ElementStyle CellPositionStyle;
        private DevComponents.AdvTree.ColumnHeader PositionColumn;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private DevComponents.AdvTree.ColumnHeader InfoColumn;
        private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
    }
}
