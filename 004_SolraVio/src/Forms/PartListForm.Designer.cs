namespace SolraVio.Forms
{
  partial class PartListForm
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartListForm));
      this.p_details = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.bt_EditCompletePartList = new System.Windows.Forms.Button();
      this.lb_PartList = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.atv_partslist = new DevComponents.AdvTree.AdvTree();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.node1 = new DevComponents.AdvTree.Node();
      this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
      this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
      this.tt_tooltips = new System.Windows.Forms.ToolTip(this.components);
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.atv_partslist)).BeginInit();
      this.SuspendLayout();
      // 
      // p_details
      // 
      this.p_details.AutoScroll = true;
      this.p_details.AutoSize = true;
      this.p_details.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.p_details.BackColor = System.Drawing.SystemColors.Window;
      this.p_details.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.p_details.Location = new System.Drawing.Point(0, 660);
      this.p_details.Margin = new System.Windows.Forms.Padding(4);
      this.p_details.MaximumSize = new System.Drawing.Size(0, 274);
      this.p_details.Name = "p_details";
      this.p_details.Size = new System.Drawing.Size(400, 0);
      this.p_details.TabIndex = 22;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.bt_EditCompletePartList);
      this.panel1.Controls.Add(this.lb_PartList);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(400, 60);
      this.panel1.TabIndex = 32;
      // 
      // bt_EditCompletePartList
      // 
      this.bt_EditCompletePartList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bt_EditCompletePartList.FlatAppearance.BorderSize = 0;
      this.bt_EditCompletePartList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.bt_EditCompletePartList.Image = global::SolraVio.Properties.Resources.PartList_32;
      this.bt_EditCompletePartList.Location = new System.Drawing.Point(354, 9);
      this.bt_EditCompletePartList.Name = "bt_EditCompletePartList";
      this.bt_EditCompletePartList.Size = new System.Drawing.Size(32, 32);
      this.bt_EditCompletePartList.TabIndex = 27;
      this.bt_EditCompletePartList.UseVisualStyleBackColor = true;
      this.bt_EditCompletePartList.Click += new System.EventHandler(this.bt_EditCompletePartList_Click);
      // 
      // lb_PartList
      // 
      this.lb_PartList.BackColor = System.Drawing.SystemColors.Control;
      this.lb_PartList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lb_PartList.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.lb_PartList.Location = new System.Drawing.Point(4, 9);
      this.lb_PartList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lb_PartList.Name = "lb_PartList";
      this.lb_PartList.Size = new System.Drawing.Size(138, 32);
      this.lb_PartList.TabIndex = 29;
      this.lb_PartList.Text = "_PartList";
      this.lb_PartList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.SystemColors.Window;
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.atv_partslist);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 60);
      this.panel2.Margin = new System.Windows.Forms.Padding(4);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(400, 600);
      this.panel2.TabIndex = 32;
      // 
      // atv_partslist
      // 
      this.atv_partslist.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
      this.atv_partslist.BackColor = System.Drawing.SystemColors.Window;
      this.atv_partslist.BackgroundStyle.Class = "TreeBorderKey";
      this.atv_partslist.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.atv_partslist.Dock = System.Windows.Forms.DockStyle.Fill;
      this.atv_partslist.ImageList = this.imageList1;
      this.atv_partslist.Location = new System.Drawing.Point(0, 0);
      this.atv_partslist.Margin = new System.Windows.Forms.Padding(4);
      this.atv_partslist.Name = "atv_partslist";
      this.atv_partslist.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
      this.atv_partslist.NodesConnector = this.nodeConnector1;
      this.atv_partslist.NodeStyle = this.elementStyle1;
      this.atv_partslist.PathSeparator = ";";
      this.atv_partslist.Size = new System.Drawing.Size(398, 598);
      this.atv_partslist.Styles.Add(this.elementStyle1);
      this.atv_partslist.TabIndex = 34;
      this.atv_partslist.Text = "atv_partslist";
      this.atv_partslist.SelectionChanged += new System.EventHandler(this.atv_partslist_SelectionChanged);
      this.atv_partslist.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.atv_partslist_BeforeNodeSelect);
      this.atv_partslist.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.atv_partslist_AfterNodeSelect);
      this.atv_partslist.AfterNodeDeselect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.atv_partslist_AfterNodeDeselect);
      this.atv_partslist.Resize += new System.EventHandler(this.atv_partslist_Resize);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "PartList-piece-16.png");
      this.imageList1.Images.SetKeyName(1, "PartList-length-16.png");
      this.imageList1.Images.SetKeyName(2, "PartList-frame-16.png");
      this.imageList1.Images.SetKeyName(3, "PartList-infill-16.png");
      this.imageList1.Images.SetKeyName(4, "PartList-pane-16.png");
      this.imageList1.Images.SetKeyName(5, "Composite-16.png");
      this.imageList1.Images.SetKeyName(6, "aluminum-sheet-16.png");
      this.imageList1.Images.SetKeyName(7, "Panel-16.png");
      // 
      // node1
      // 
      this.node1.Expanded = true;
      this.node1.Name = "node1";
      this.node1.Style = this.elementStyle1;
      this.node1.Text = "PartsList";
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
      // PartListForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.p_details);
      this.Name = "PartListForm";
      this.Size = new System.Drawing.Size(400, 660);
      this.Disposed += new System.EventHandler(this.OnDispose);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.atv_partslist)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Panel p_details;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button bt_EditCompletePartList;
    private System.Windows.Forms.Label lb_PartList;
    private System.Windows.Forms.ToolTip tt_tooltips;
    private System.Windows.Forms.ImageList imageList1;
    private DevComponents.AdvTree.AdvTree atv_partslist;
    private DevComponents.AdvTree.Node node1;
    private DevComponents.AdvTree.NodeConnector nodeConnector1;
    private DevComponents.DotNetBar.ElementStyle elementStyle1;
  }
}
