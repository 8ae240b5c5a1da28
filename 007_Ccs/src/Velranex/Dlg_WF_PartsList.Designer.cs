using Ccs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace Velranex
{
partial class Dlg_WF_PartsList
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
    if (disposing)
    {
      ClearManagedResources();
    }
    else
    {
      ReleaseResources();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_PartsList));
    this.verticalSplit = new System.Windows.Forms.SplitContainer();
    this.rbArticleType = new System.Windows.Forms.RadioButton();
    this.rbTreeStructure = new System.Windows.Forms.RadioButton();
    this.panel1 = new System.Windows.Forms.Panel();
    this.partsListTree = new DevComponents.AdvTree.AdvTree();
    this.node1 = new DevComponents.AdvTree.Node();
    this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
    this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
    this.partsListCategoryTree = new DevComponents.AdvTree.AdvTree();
    this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
    this.node2 = new DevComponents.AdvTree.Node();
    this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
    this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
    this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
    this.toolStrip2 = new System.Windows.Forms.ToolStrip();
    this.tsbConstructionArticle = new System.Windows.Forms.ToolStripButton();
    this.tsbGlassTable = new System.Windows.Forms.ToolStripButton();
    this.tsbFrame = new System.Windows.Forms.ToolStripButton();
    this.tsbLengthArt = new System.Windows.Forms.ToolStripButton();
    this.tsbPieceArt = new System.Windows.Forms.ToolStripButton();
    this.tsbProfile = new System.Windows.Forms.ToolStripButton();
    this.horizontalSplit = new System.Windows.Forms.SplitContainer();
    this.viewPanel = new System.Windows.Forms.Panel();
    this.tsViewToolStrip = new System.Windows.Forms.ToolStrip();
    this.tsbSelectEdges = new System.Windows.Forms.ToolStripButton();
    this.tsbSelectInfills = new System.Windows.Forms.ToolStripButton();
    this.tsbResetSelections = new System.Windows.Forms.ToolStripButton();
    this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
    this.tsbSelectAll = new System.Windows.Forms.ToolStripButton();
    this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
    this.tsbShowInfills = new System.Windows.Forms.ToolStripButton();
    this.typesComboBox = new DevComponents.DotNetBar.Controls.ComboTree();
    this.toolStrip1 = new System.Windows.Forms.ToolStrip();
    this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
    this.btnDown = new System.Windows.Forms.ToolStripButton();
    this.btnUp = new System.Windows.Forms.ToolStripButton();
    this.tsOptions = new System.Windows.Forms.ToolStripButton();
    this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
    this.tsbAcumulatedMode = new System.Windows.Forms.ToolStripButton();
    this.partsGrid = new System.Windows.Forms.DataGridView();
    this.contextTableMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.btnCancel = new System.Windows.Forms.Button();
    this.btnOk = new System.Windows.Forms.Button();
    this.panel2 = new System.Windows.Forms.Panel();
    ((System.ComponentModel.ISupportInitialize)(this.verticalSplit)).BeginInit();
    this.verticalSplit.Panel1.SuspendLayout();
    this.verticalSplit.Panel2.SuspendLayout();
    this.verticalSplit.SuspendLayout();
    this.panel1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.partsListTree)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.partsListCategoryTree)).BeginInit();
    this.toolStrip2.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.horizontalSplit)).BeginInit();
    this.horizontalSplit.Panel1.SuspendLayout();
    this.horizontalSplit.Panel2.SuspendLayout();
    this.horizontalSplit.SuspendLayout();
    this.tsViewToolStrip.SuspendLayout();
    this.toolStrip1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.partsGrid)).BeginInit();
    this.contextTableMenu.SuspendLayout();
    this.panel2.SuspendLayout();
    this.SuspendLayout();
    // 
    // verticalSplit
    // 
    this.verticalSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
    this.verticalSplit.Location = new System.Drawing.Point(0, 0);
    this.verticalSplit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
    this.verticalSplit.Name = "verticalSplit";
    // 
    // verticalSplit.Panel1
    // 
    this.verticalSplit.Panel1.Controls.Add(this.rbArticleType);
    this.verticalSplit.Panel1.Controls.Add(this.rbTreeStructure);
    this.verticalSplit.Panel1.Controls.Add(this.panel1);
    this.verticalSplit.Panel1.Controls.Add(this.toolStrip2);
    this.verticalSplit.Panel1MinSize = 345;
    // 
    // verticalSplit.Panel2
    // 
    this.verticalSplit.Panel2.Controls.Add(this.horizontalSplit);
    this.verticalSplit.Size = new System.Drawing.Size(968, 562);
    this.verticalSplit.SplitterDistance = 348;
    this.verticalSplit.TabIndex = 0;
    // 
    // rbArticleType
    // 
    this.rbArticleType.AutoSize = true;
    this.rbArticleType.BackColor = System.Drawing.SystemColors.Window;
    this.rbArticleType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    this.rbArticleType.Location = new System.Drawing.Point(116, 3);
    this.rbArticleType.Name = "rbArticleType";
    this.rbArticleType.Size = new System.Drawing.Size(77, 17);
    this.rbArticleType.TabIndex = 4;
    this.rbArticleType.Text = "Article type";
    this.rbArticleType.UseVisualStyleBackColor = false;
    this.rbArticleType.CheckedChanged += new System.EventHandler(this.rbArticleType_CheckedChanged);
    // 
    // rbTreeStructure
    // 
    this.rbTreeStructure.AutoSize = true;
    this.rbTreeStructure.BackColor = System.Drawing.SystemColors.Window;
    this.rbTreeStructure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    this.rbTreeStructure.Checked = true;
    this.rbTreeStructure.Location = new System.Drawing.Point(11, 3);
    this.rbTreeStructure.Name = "rbTreeStructure";
    this.rbTreeStructure.Size = new System.Drawing.Size(91, 17);
    this.rbTreeStructure.TabIndex = 3;
    this.rbTreeStructure.TabStop = true;
    this.rbTreeStructure.Text = "Tree structure";
    this.rbTreeStructure.UseVisualStyleBackColor = false;
    this.rbTreeStructure.CheckedChanged += new System.EventHandler(this.rbTreeStructure_CheckedChanged);
    // 
    // panel1
    // 
    this.panel1.Controls.Add(this.partsListTree);
    this.panel1.Controls.Add(this.partsListCategoryTree);
    this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panel1.Location = new System.Drawing.Point(0, 27);
    this.panel1.Name = "panel1";
    this.panel1.Size = new System.Drawing.Size(348, 535);
    this.panel1.TabIndex = 2;
    this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
    // 
    // partsListTree
    // 
    this.partsListTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
    this.partsListTree.BackColor = System.Drawing.SystemColors.Window;
    // 
    // 
    // 
    this.partsListTree.BackgroundStyle.Class = "TreeBorderKey";
    this.partsListTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    this.partsListTree.Dock = System.Windows.Forms.DockStyle.Top;
    this.partsListTree.DoubleClickTogglesNode = false;
    this.partsListTree.DragDropEnabled = false;
    this.partsListTree.ForeColor = System.Drawing.SystemColors.WindowText;
    this.partsListTree.HotTracking = true;
    this.partsListTree.ImageList = this.treeViewImageList;
    this.partsListTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
    this.partsListTree.Location = new System.Drawing.Point(0, 182);
    this.partsListTree.MultiSelect = true;
    this.partsListTree.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AnyNode;
    this.partsListTree.Name = "partsListTree";
    this.partsListTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
    this.partsListTree.NodesConnector = this.nodeConnector1;
    this.partsListTree.NodeStyle = this.elementStyle1;
    this.partsListTree.PathSeparator = ";";
    this.partsListTree.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
    this.partsListTree.Size = new System.Drawing.Size(348, 187);
    this.partsListTree.Styles.Add(this.elementStyle1);
    this.partsListTree.TabIndex = 0;
    this.partsListTree.Text = "PartsTree";
    this.partsListTree.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.partsListTree_AfterCollapse);
    this.partsListTree.BeforeCollapse += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.partsListTree_BeforeCollapse);
    this.partsListTree.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.partsListTree_AfterExpand);
    this.partsListTree.BeforeExpand += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.partsListTree_BeforeExpand);
    this.partsListTree.SelectionChanged += new System.EventHandler(this.partsListTree_SelectionChanged);
    this.partsListTree.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.partsListTree_BeforeNodeSelect);
    this.partsListTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.partsListTree_AfterNodeSelect);
    this.partsListTree.AfterNodeDeselect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.partsListTree_AfterNodeDeselect);
    this.partsListTree.MouseEnter += new System.EventHandler(this.partsListTree_MouseEnter);
    // 
    // node1
    // 
    this.node1.Expanded = true;
    this.node1.Name = "node1";
    this.node1.Text = "node1";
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
    // partsListCategoryTree
    // 
    this.partsListCategoryTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
    this.partsListCategoryTree.BackColor = System.Drawing.SystemColors.Window;
    // 
    // 
    // 
    this.partsListCategoryTree.BackgroundStyle.Class = "TreeBorderKey";
    this.partsListCategoryTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    this.partsListCategoryTree.Dock = System.Windows.Forms.DockStyle.Top;
    this.partsListCategoryTree.DragDropEnabled = false;
    this.partsListCategoryTree.DragDropNodeCopyEnabled = false;
    this.partsListCategoryTree.ForeColor = System.Drawing.SystemColors.WindowText;
    this.partsListCategoryTree.HotTracking = true;
    this.partsListCategoryTree.ImageList = this.treeViewImageList;
    this.partsListCategoryTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
    this.partsListCategoryTree.Location = new System.Drawing.Point(0, 0);
    this.partsListCategoryTree.MultiSelect = true;
    this.partsListCategoryTree.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AnyNode;
    this.partsListCategoryTree.Name = "partsListCategoryTree";
    this.partsListCategoryTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node2});
    this.partsListCategoryTree.NodesConnector = this.nodeConnector2;
    this.partsListCategoryTree.NodeStyle = this.elementStyle2;
    this.partsListCategoryTree.PathSeparator = ";";
    this.partsListCategoryTree.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
    this.partsListCategoryTree.Size = new System.Drawing.Size(348, 182);
    this.partsListCategoryTree.Styles.Add(this.elementStyle2);
    this.partsListCategoryTree.Styles.Add(this.elementStyle3);
    this.partsListCategoryTree.TabIndex = 0;
    this.partsListCategoryTree.Text = "CategoryView";
    this.partsListCategoryTree.SelectionChanged += new System.EventHandler(this.partsListCategoryTree_SelectionChanged);
    this.partsListCategoryTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.partsListCategoryTree_AfterNodeSelect);
    this.partsListCategoryTree.AfterNodeDeselect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.partsListCategoryTree_AfterNodeDeselect);
    // 
    // treeViewImageList
    // 
    this.treeViewImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
    this.treeViewImageList.ImageSize = new System.Drawing.Size(16, 16);
    this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
    // 
    // node2
    // 
    this.node2.Expanded = true;
    this.node2.Name = "node2";
    this.node2.Text = "node2";
    // 
    // nodeConnector2
    // 
    this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
    // 
    // elementStyle2
    // 
    this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    this.elementStyle2.Name = "elementStyle2";
    this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
    // 
    // elementStyle3
    // 
    this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
    this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(224)))), ((int)(((byte)(252)))));
    this.elementStyle3.BackColorGradientAngle = 90;
    this.elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
    this.elementStyle3.BorderBottomWidth = 1;
    this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
    this.elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
    this.elementStyle3.BorderLeftWidth = 1;
    this.elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
    this.elementStyle3.BorderRightWidth = 1;
    this.elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
    this.elementStyle3.BorderTopWidth = 1;
    this.elementStyle3.CornerDiameter = 4;
    this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    this.elementStyle3.Description = "BlueLight";
    this.elementStyle3.Name = "elementStyle3";
    this.elementStyle3.PaddingBottom = 1;
    this.elementStyle3.PaddingLeft = 1;
    this.elementStyle3.PaddingRight = 1;
    this.elementStyle3.PaddingTop = 1;
    this.elementStyle3.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(84)))), ((int)(((byte)(115)))));
    // 
    // toolStrip2
    // 
    this.toolStrip2.BackColor = System.Drawing.SystemColors.Control;
    this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
    this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbConstructionArticle,
            this.tsbGlassTable,
            this.tsbFrame,
            this.tsbLengthArt,
            this.tsbPieceArt,
            this.tsbProfile});
    this.toolStrip2.Location = new System.Drawing.Point(0, 0);
    this.toolStrip2.MinimumSize = new System.Drawing.Size(320, 0);
    this.toolStrip2.Name = "toolStrip2";
    this.toolStrip2.Size = new System.Drawing.Size(348, 27);
    this.toolStrip2.TabIndex = 1;
    this.toolStrip2.Text = "toolStrip2";
    // 
    // tsbConstructionArticle
    // 
    this.tsbConstructionArticle.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.tsbConstructionArticle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbConstructionArticle.Image = ((System.Drawing.Image)(resources.GetObject("tsbConstructionArticle.Image")));
    this.tsbConstructionArticle.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbConstructionArticle.Name = "tsbConstructionArticle";
    this.tsbConstructionArticle.Size = new System.Drawing.Size(24, 24);
    this.tsbConstructionArticle.Text = "Construction article";
    this.tsbConstructionArticle.Click += new System.EventHandler(this.GoToCategory);
    // 
    // tsbGlassTable
    // 
    this.tsbGlassTable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.tsbGlassTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbGlassTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbGlassTable.Image")));
    this.tsbGlassTable.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbGlassTable.Name = "tsbGlassTable";
    this.tsbGlassTable.Size = new System.Drawing.Size(24, 24);
    this.tsbGlassTable.Text = "Glass";
    this.tsbGlassTable.Click += new System.EventHandler(this.GoToCategory);
    // 
    // tsbFrame
    // 
    this.tsbFrame.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.tsbFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbFrame.Image = ((System.Drawing.Image)(resources.GetObject("tsbFrame.Image")));
    this.tsbFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbFrame.Name = "tsbFrame";
    this.tsbFrame.Size = new System.Drawing.Size(24, 24);
    this.tsbFrame.Text = "Frame";
    this.tsbFrame.Click += new System.EventHandler(this.GoToCategory);
    // 
    // tsbLengthArt
    // 
    this.tsbLengthArt.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.tsbLengthArt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbLengthArt.Image = ((System.Drawing.Image)(resources.GetObject("tsbLengthArt.Image")));
    this.tsbLengthArt.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbLengthArt.Name = "tsbLengthArt";
    this.tsbLengthArt.Size = new System.Drawing.Size(24, 24);
    this.tsbLengthArt.Text = "Length article";
    this.tsbLengthArt.Click += new System.EventHandler(this.GoToCategory);
    // 
    // tsbPieceArt
    // 
    this.tsbPieceArt.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.tsbPieceArt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbPieceArt.Image = ((System.Drawing.Image)(resources.GetObject("tsbPieceArt.Image")));
    this.tsbPieceArt.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbPieceArt.Name = "tsbPieceArt";
    this.tsbPieceArt.Size = new System.Drawing.Size(24, 24);
    this.tsbPieceArt.Text = "Piece article";
    this.tsbPieceArt.Click += new System.EventHandler(this.GoToCategory);
    // 
    // tsbProfile
    // 
    this.tsbProfile.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.tsbProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbProfile.Image = ((System.Drawing.Image)(resources.GetObject("tsbProfile.Image")));
    this.tsbProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbProfile.Name = "tsbProfile";
    this.tsbProfile.Size = new System.Drawing.Size(24, 24);
    this.tsbProfile.Text = "Profile";
    this.tsbProfile.Click += new System.EventHandler(this.GoToCategory);
    // 
    // horizontalSplit
    // 
    this.horizontalSplit.Dock = System.Windows.Forms.DockStyle.Fill;
    this.horizontalSplit.Location = new System.Drawing.Point(0, 0);
    this.horizontalSplit.Name = "horizontalSplit";
    this.horizontalSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
    // 
    // horizontalSplit.Panel1
    // 
    this.horizontalSplit.Panel1.Controls.Add(this.viewPanel);
    this.horizontalSplit.Panel1.Controls.Add(this.tsViewToolStrip);
    // 
    // horizontalSplit.Panel2
    // 
    this.horizontalSplit.Panel2.Controls.Add(this.typesComboBox);
    this.horizontalSplit.Panel2.Controls.Add(this.toolStrip1);
    this.horizontalSplit.Panel2.Controls.Add(this.partsGrid);
    this.horizontalSplit.Size = new System.Drawing.Size(616, 562);
    this.horizontalSplit.SplitterDistance = 312;
    this.horizontalSplit.TabIndex = 0;
    // 
    // viewPanel
    // 
    this.viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.viewPanel.Location = new System.Drawing.Point(0, 27);
    this.viewPanel.Name = "viewPanel";
    this.viewPanel.Size = new System.Drawing.Size(616, 285);
    this.viewPanel.TabIndex = 1;
    // 
    // tsViewToolStrip
    // 
    this.tsViewToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
    this.tsViewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelectEdges,
            this.tsbSelectInfills,
            this.tsbResetSelections,
            this.toolStripSeparator2,
            this.tsbSelectAll,
            this.toolStripSeparator4,
            this.tsbShowInfills});
    this.tsViewToolStrip.Location = new System.Drawing.Point(0, 0);
    this.tsViewToolStrip.Name = "tsViewToolStrip";
    this.tsViewToolStrip.Size = new System.Drawing.Size(616, 27);
    this.tsViewToolStrip.TabIndex = 0;
    // 
    // tsbSelectEdges
    // 
    this.tsbSelectEdges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbSelectEdges.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectEdges.Image")));
    this.tsbSelectEdges.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbSelectEdges.Name = "tsbSelectEdges";
    this.tsbSelectEdges.Size = new System.Drawing.Size(24, 24);
    this.tsbSelectEdges.Text = "__Select edges";
    this.tsbSelectEdges.Click += new System.EventHandler(this.tsbSelectEdges_Click);
    // 
    // tsbSelectInfills
    // 
    this.tsbSelectInfills.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbSelectInfills.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectInfills.Image")));
    this.tsbSelectInfills.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbSelectInfills.Name = "tsbSelectInfills";
    this.tsbSelectInfills.Size = new System.Drawing.Size(24, 24);
    this.tsbSelectInfills.Text = "__Select infills";
    this.tsbSelectInfills.Click += new System.EventHandler(this.tsbSelectInfills_Click);
    // 
    // tsbResetSelections
    // 
    this.tsbResetSelections.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbResetSelections.Image = ((System.Drawing.Image)(resources.GetObject("tsbResetSelections.Image")));
    this.tsbResetSelections.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbResetSelections.Name = "tsbResetSelections";
    this.tsbResetSelections.Size = new System.Drawing.Size(24, 24);
    this.tsbResetSelections.Text = "__Reset selections";
    this.tsbResetSelections.Click += new System.EventHandler(this.tsbResetSelections_Click);
    // 
    // toolStripSeparator2
    // 
    this.toolStripSeparator2.Name = "toolStripSeparator2";
    this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
    // 
    // tsbSelectAll
    // 
    this.tsbSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.tsbSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectAll.Image")));
    this.tsbSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbSelectAll.Name = "tsbSelectAll";
    this.tsbSelectAll.Size = new System.Drawing.Size(57, 24);
    this.tsbSelectAll.Text = "Select all";
    this.tsbSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    this.tsbSelectAll.Click += new System.EventHandler(this.tsbSelectAll_Click);
    // 
    // toolStripSeparator4
    // 
    this.toolStripSeparator4.Name = "toolStripSeparator4";
    this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
    // 
    // tsbShowInfills
    // 
    this.tsbShowInfills.Checked = true;
    this.tsbShowInfills.CheckOnClick = true;
    this.tsbShowInfills.CheckState = System.Windows.Forms.CheckState.Checked;
    this.tsbShowInfills.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.tsbShowInfills.Image = ((System.Drawing.Image)(resources.GetObject("tsbShowInfills.Image")));
    this.tsbShowInfills.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbShowInfills.Name = "tsbShowInfills";
    this.tsbShowInfills.Size = new System.Drawing.Size(121, 24);
    this.tsbShowInfills.Text = "Show infills numbers";
    this.tsbShowInfills.CheckedChanged += new System.EventHandler(this.tsbShowInfills_CheckedChanged);
    this.tsbShowInfills.Click += new System.EventHandler(this.tsbShowInfills_Click);
    // 
    // typesComboBox
    // 
    this.typesComboBox.BackColor = System.Drawing.SystemColors.Window;
    // 
    // 
    // 
    this.typesComboBox.BackgroundStyle.Class = "TextBoxBorder";
    this.typesComboBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    this.typesComboBox.ButtonDropDown.Visible = true;
    this.typesComboBox.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
    this.typesComboBox.Location = new System.Drawing.Point(2, 1);
    this.typesComboBox.Name = "typesComboBox";
    this.typesComboBox.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
    this.typesComboBox.SelectionClosesPopup = false;
    this.typesComboBox.Size = new System.Drawing.Size(182, 23);
    this.typesComboBox.TabIndex = 2;
    this.typesComboBox.SelectionChanged += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.typesComboBox_SelectionChanged);
    this.typesComboBox.PopupClose += new System.EventHandler(this.typesComboBox_PopupClose);
    this.typesComboBox.Click += new System.EventHandler(this.typesComboBox_Click);
    // 
    // toolStrip1
    // 
    this.toolStrip1.AllowMerge = false;
    this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
    this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnDown,
            this.btnUp,
            this.tsOptions,
            this.toolStripSeparator3,
            this.tsbAcumulatedMode});
    this.toolStrip1.Location = new System.Drawing.Point(0, 0);
    this.toolStrip1.Name = "toolStrip1";
    this.toolStrip1.Padding = new System.Windows.Forms.Padding(185, 0, 1, 0);
    this.toolStrip1.Size = new System.Drawing.Size(616, 27);
    this.toolStrip1.TabIndex = 1;
    this.toolStrip1.Text = "toolStrip1";
    this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
    // 
    // toolStripSeparator1
    // 
    this.toolStripSeparator1.Name = "toolStripSeparator1";
    this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
    // 
    // btnDown
    // 
    this.btnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
    this.btnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.btnDown.Name = "btnDown";
    this.btnDown.Size = new System.Drawing.Size(24, 24);
    this.btnDown.Text = "__Switch to next type";
    this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
    // 
    // btnUp
    // 
    this.btnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
    this.btnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.btnUp.Name = "btnUp";
    this.btnUp.Size = new System.Drawing.Size(24, 24);
    this.btnUp.Text = "__Switch to previous type";
    this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
    // 
    // tsOptions
    // 
    this.tsOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.tsOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsOptions.Image")));
    this.tsOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsOptions.Name = "tsOptions";
    this.tsOptions.Size = new System.Drawing.Size(83, 24);
    this.tsOptions.Text = "__Options";
    this.tsOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
    this.tsOptions.Click += new System.EventHandler(this.tsOptions_Click);
    // 
    // toolStripSeparator3
    // 
    this.toolStripSeparator3.Name = "toolStripSeparator3";
    this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
    // 
    // tsbAcumulatedMode
    // 
    this.tsbAcumulatedMode.CheckOnClick = true;
    this.tsbAcumulatedMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.tsbAcumulatedMode.Image = ((System.Drawing.Image)(resources.GetObject("tsbAcumulatedMode.Image")));
    this.tsbAcumulatedMode.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbAcumulatedMode.Name = "tsbAcumulatedMode";
    this.tsbAcumulatedMode.Size = new System.Drawing.Size(116, 24);
    this.tsbAcumulatedMode.Text = "Accumulated mode";
    this.tsbAcumulatedMode.CheckedChanged += new System.EventHandler(this.tsbAcumulatedMode_CheckedChanged);
    // 
    // partsGrid
    // 
    this.partsGrid.AllowUserToAddRows = false;
    this.partsGrid.AllowUserToResizeRows = false;
    this.partsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
    this.partsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
    this.partsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
    this.partsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.partsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.partsGrid.ContextMenuStrip = this.contextTableMenu;
    this.partsGrid.GridColor = System.Drawing.SystemColors.WindowText;
    this.partsGrid.Location = new System.Drawing.Point(0, 28);
    this.partsGrid.Name = "partsGrid";
    this.partsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
    this.partsGrid.Size = new System.Drawing.Size(613, 218);
    this.partsGrid.TabIndex = 0;
    this.partsGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.partsGrid_RowsRemoved);
    this.partsGrid.Sorted += new System.EventHandler(this.partsGrid_Sorted);
    this.partsGrid.MouseEnter += new System.EventHandler(this.partsGrid_MouseEnter);
    // 
    // contextTableMenu
    // 
    this.contextTableMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
    this.contextTableMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem});
    this.contextTableMenu.Name = "contextTableMenu";
    this.contextTableMenu.Size = new System.Drawing.Size(131, 26);
    this.contextTableMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextTableMenu_Opening);
    // 
    // deleteRowToolStripMenuItem
    // 
    this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
    this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
    this.deleteRowToolStripMenuItem.Text = "Delete row";
    this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
    // 
    // btnCancel
    // 
    this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.btnCancel.BackColor = System.Drawing.Color.Transparent;
    this.btnCancel.Location = new System.Drawing.Point(888, 6);
    this.btnCancel.Name = "btnCancel";
    this.btnCancel.Size = new System.Drawing.Size(75, 23);
    this.btnCancel.TabIndex = 1;
    this.btnCancel.Text = "__Cancel";
    this.btnCancel.UseVisualStyleBackColor = false;
    this.btnCancel.Click += new System.EventHandler(this.cancelButton_Click);
    // 
    // btnOk
    // 
    this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.btnOk.BackColor = System.Drawing.Color.Transparent;
    this.btnOk.Location = new System.Drawing.Point(807, 6);
    this.btnOk.Name = "btnOk";
    this.btnOk.Size = new System.Drawing.Size(75, 23);
    this.btnOk.TabIndex = 2;
    this.btnOk.Text = "__Ok";
    this.btnOk.UseVisualStyleBackColor = false;
    this.btnOk.Click += new System.EventHandler(this.insertButton_Click);
    // 
    // panel2
    // 
    this.panel2.BackColor = System.Drawing.SystemColors.Control;
    this.panel2.Controls.Add(this.btnCancel);
    this.panel2.Controls.Add(this.btnOk);
    this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.panel2.Location = new System.Drawing.Point(0, 566);
    this.panel2.Name = "panel2";
    this.panel2.Size = new System.Drawing.Size(966, 35);
    this.panel2.TabIndex = 0;
    // 
    // Dlg_WF_PartsList
    // 
    this.BackColor = System.Drawing.SystemColors.Window;
    this.ClientSize = new System.Drawing.Size(966, 601);
    this.Controls.Add(this.panel2);
    this.Controls.Add(this.verticalSplit);
    this.ForeColor = System.Drawing.SystemColors.WindowText;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.Name = "Dlg_WF_PartsList";
    this.ShowInTaskbar = false;
    this.Text = "__Parts list editor";
    this.Activated += new System.EventHandler(this.Dlg_WF_PartsList_Activated);
    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DLG_WF_PartsList_FormClosed);
    this.Load += new System.EventHandler(this.DLG_WF_PartsList_Load);
    this.Shown += new System.EventHandler(this.DLG_WF_PartsList_Shown);
    this.verticalSplit.Panel1.ResumeLayout(false);
    this.verticalSplit.Panel1.PerformLayout();
    this.verticalSplit.Panel2.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.verticalSplit)).EndInit();
    this.verticalSplit.ResumeLayout(false);
    this.panel1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.partsListTree)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.partsListCategoryTree)).EndInit();
    this.toolStrip2.ResumeLayout(false);
    this.toolStrip2.PerformLayout();
    this.horizontalSplit.Panel1.ResumeLayout(false);
    this.horizontalSplit.Panel1.PerformLayout();
    this.horizontalSplit.Panel2.ResumeLayout(false);
    this.horizontalSplit.Panel2.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.horizontalSplit)).EndInit();
    this.horizontalSplit.ResumeLayout(false);
    this.tsViewToolStrip.ResumeLayout(false);
    this.tsViewToolStrip.PerformLayout();
    this.toolStrip1.ResumeLayout(false);
    this.toolStrip1.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.partsGrid)).EndInit();
    this.contextTableMenu.ResumeLayout(false);
    this.panel2.ResumeLayout(false);
    this.ResumeLayout(false);

  }

  public unsafe void MakeMFCControls()
  {
    drawingPartMFC = new DLG_WU_MFCPart(pConstruction);
    drawingPartMFC.Location = new System.Drawing.Point(10, 24);
    drawingPartMFC.Name = "constructionView";
    drawingPartMFC.Size = new System.Drawing.Size(282, 163);
    drawingPartMFC.TabIndex = 0;
    drawingPartMFC.Text = "constructionView";
    drawingPartMFC.Visible = true;
    drawingPartMFC.Dock = System.Windows.Forms.DockStyle.Fill;
    viewPanel.Controls.Add(drawingPartMFC);
    drawingPartMFC.OnSelectedChanged += ViewSelectionChanged;
    drawingPartMFC.LostFocus += OnDrawingLostFocus;
  }

  private void OnDrawingLostFocus(object sender, EventArgs e)
  {
    tsbSelectEdges.Checked = false;
    tsbSelectInfills.Checked = false;
  }

  private void partsListTree_SelectionChanged(object sender, EventArgs e)
  {
    if (_blockEvent != true)
    {
      List<HN_PL_Part> parts = new List<HN_PL_Part>();
      foreach (Node node in partsListTree.SelectedNodes)
      {
        HN_PL_Part part = (HN_PL_Part)node.Tag;
        if (part == null) continue;
        parts.Add(part);
      }
      raise_partsListTreeSelectionChanged(parts);
    }
  }

  private void typesComboBox_SelectionChanged(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
  {
    if (_blockEvent != true)
    {
      if (typesComboBox.SelectedNode == null) return;
      foreach (Node node in typesComboBox.Nodes)
      {
        if (node.DataKey == null) continue;
        BRANEREN_PartList_Table pTable = (BRANEREN_PartList_Table)node.DataKey;
        if (pTable.Visible != node.Checked)
          raise_typeVisibilityChanged(pTable.GetTableType(), node.Checked);
      }
      BRANEREN_PartList_Table selectedPTable = (BRANEREN_PartList_Table)typesComboBox.SelectedNode.DataKey;
      raise_typeSelectionChanged(selectedPTable.GetTableType());
    }
  }




  private void DLG_WF_PartsList_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
  {
    drawingPartMFC.ReleaseConstruction();
  }

  private void insertButton_Click(object sender, EventArgs e)
  {
    raise_viewClosedEvent(true);
    Close();
    DialogResult = System.Windows.Forms.DialogResult.OK;
  }

  private void cancelButton_Click(object sender, EventArgs e)
  {
    Close();
  }

  private void tsbSelectEdges_Click(object sender, EventArgs e)
  {
    drawingPartMFC.StarSelectionEdgeMode();
    tsbSelectInfills.Checked = false;
    tsbSelectEdges.Checked = true;
  }

  private void tsbSelectInfills_Click(object sender, EventArgs e)
  {
    drawingPartMFC.StarSelectionInfillMode();
    tsbSelectEdges.Checked = false;
    tsbSelectInfills.Checked = true;
  }

  private void tsbResetSelections_Click(object sender, EventArgs e)
  {
    tsbSelectEdges.Checked = false;
    tsbSelectInfills.Checked = false;
    drawingPartMFC.ResetSelection();
    raise_deselectAll();
  }

  private void DLG_WF_PartsList_Shown(object sender, EventArgs e)
  {
  }



  private void DLG_WF_PartsList_Load(object sender, EventArgs e)
  {
    Translate();
    MakeMFCControls();
    drawingPartMFC.ShowInfillIds(_showInfillsId);
    rbArticleType.Checked = false;
    SetCategoryMode(rbArticleType.Checked);
    if (presenter != null) presenter.BindModelAndView();
  }

  private void partsListTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
  {
    if (e.Action != DevComponents.AdvTree.eTreeAction.Code)
    {
      _blockEvent = true;
      if (e.Node.Parent != null && !partsListTree.SelectedNodes.Contains(e.Node.Parent))
      {
        partsListTree.SelectedNodes.Add(e.Node.Parent, DevComponents.AdvTree.eTreeAction.Code);
      }
      if (e.Action != DevComponents.AdvTree.eTreeAction.Code)
      {
        foreach (Node tNode in e.Node.Nodes)
        {
          partsListTree.SelectedNodes.Add(tNode, DevComponents.AdvTree.eTreeAction.Keyboard);
        }
      }
      _blockEvent = false;
    }
  }

  private void partsListTree_AfterNodeDeselect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
  {

    _blockEvent = true;
    partsListTree.BeginUpdate();
    if (e.Node.Parent != null)
    {
      bool deselectParent = false;
      foreach (Node tNode in e.Node.Parent.Nodes)
      {
        if (partsListTree.SelectedNodes.Contains(tNode) == true)
        {
          deselectParent = true;
          break;
        }
      }
      if (deselectParent == false && partsListTree.SelectedNodes.Contains(e.Node.Parent) == true)
      {
        partsListTree.SelectedNodes.Remove(e.Node.Parent, DevComponents.AdvTree.eTreeAction.Keyboard);
      }
      ;

    }
    else if (e.Action != DevComponents.AdvTree.eTreeAction.Code)
    {
      foreach (Node tNode in e.Node.Nodes)
      {
        if (partsListTree.SelectedNodes.Contains(tNode) == true)
        {
          partsListTree.SelectedNodes.Remove(tNode, DevComponents.AdvTree.eTreeAction.Keyboard);
        }
      }
    }

    partsListTree.EndUpdate();
    _blockEvent = false;
  }

  private void tsOptions_Click(object sender, EventArgs e)
  {
    raise_editConfiguration();
  }

  private void btnDown_Click(object sender, EventArgs e)
  {
    if (typesComboBox.Nodes.Count > 0)
    {
      if (typesComboBox.SelectedIndex < 0)
        typesComboBox.SelectedIndex = 0;
      else
      {
        int lit = typesComboBox.Nodes.Count;
        if (typesComboBox.SelectedIndex < lit - 1)
        {
          int index = typesComboBox.SelectedIndex + 1;
          typesComboBox.SelectedIndex = index;
        }
        else
        {
          typesComboBox.SelectedIndex = 0;
        }
      }
    }
  }

  private void btnUp_Click(object sender, EventArgs e)
  {
    if (typesComboBox.Nodes.Count > 0)
    {
      int lit = typesComboBox.Nodes.Count;
      if (typesComboBox.SelectedIndex < 0)
        typesComboBox.SelectedIndex = lit - 1;
      else if (typesComboBox.SelectedIndex > 0)
      {
        int index = typesComboBox.SelectedIndex - 1;
        typesComboBox.SelectedIndex = index;
      }
      else
      {
        typesComboBox.SelectedIndex = lit - 1;
      }
    }
  }

  private void partsListCategoryTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
  {

  }

  private void partsListCategoryTree_AfterNodeDeselect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
  {

  }

  private void partsListCategoryTree_SelectionChanged(object sender, EventArgs e)
  {
    List<HN_PL_PartTypeContainer> types = new List<HN_PL_PartTypeContainer>();
    foreach (Node node in partsListCategoryTree.SelectedNodes)
    {
      if (node.Tag == null) continue;
      HN_PL_PartTypeContainer ptc = (HN_PL_PartTypeContainer)node.Tag;
      if (ptc == null) continue;
      types.Add(ptc);
    }
    raise_partListArticleTypeTreeSelectionChanged(types);
  }

  private void GoToCategory(object sender, EventArgs e)
  {
    ToolStripButton tsb = (ToolStripButton)sender;
    if (tsb.Tag == null) return;
    Node node = (Node)tsb.Tag;
    Node lastNode = partsListCategoryTree.Nodes[partsListCategoryTree.Nodes.Count - 1];
    Node nodeBefore = null;
    if (lastNode != null)
    {
      do
      {
        nodeBefore = lastNode;
        if (lastNode.Nodes.Count > 0)
        {
          lastNode = lastNode.Nodes[lastNode.Nodes.Count - 1];
        }
        else
        {
          break;
        }
      }
      while (lastNode != null);
    }
    if (nodeBefore != null) nodeBefore.EnsureVisible();
    partsListCategoryTree.Update();
    node.EnsureVisible();
  }

  private void contextTableMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
  {

  }

  private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
  {
    DataGridViewSelectedRowCollection rows = partsGrid.SelectedRows;
    List<object> removedRows = new List<object>();
    foreach (DataGridViewRow row in rows)
    {
      if (row.DataBoundItem == null) continue;
      removedRows.Add((row.DataBoundItem));
    }
    raise_itemsOnOutputGridWasRemoved(removedRows);
    foreach (DataGridViewRow row in rows)
    {
      partsGrid.Rows.Remove(row);
    }
  }

  private void rbArticleType_CheckedChanged(object sender, EventArgs e)
  {
    SetCategoryMode(rbArticleType.Checked);
  }



  private void rbTreeStructure_CheckedChanged(object sender, EventArgs e)
  {
    SetCategoryMode(rbArticleType.Checked);
  }

  private void tsbSelectAll_Click(object sender, EventArgs e)
  {
    raise_selectAll();
  }

  private void Dlg_WF_PartsList_Activated(object sender, EventArgs e)
  {
    drawingPartMFC.Focus();
    drawingPartMFC.StarSelectionInfillMode();
    tsbSelectInfills.Checked = true;
    tsbSelectEdges.Checked = false;
  }

  private void toolStrip1_MouseEnter(object sender, EventArgs e)
  {
    if (typesComboBox.IsPopupOpen == true) typesComboBox.IsPopupOpen = false;
  }

  private void partsGrid_MouseEnter(object sender, EventArgs e)
  {
    if (typesComboBox.IsPopupOpen == true) typesComboBox.IsPopupOpen = false;
  }

  private void partsListTree_MouseEnter(object sender, EventArgs e)
  {
    if (typesComboBox.IsPopupOpen == true) typesComboBox.IsPopupOpen = false;
  }

  private void panel1_MouseEnter(object sender, EventArgs e)
  {
    if (typesComboBox.IsPopupOpen == true) typesComboBox.IsPopupOpen = false;
  }

  private void tsbAcumulatedMode_CheckedChanged(object sender, EventArgs e)
  {
    if (_blockEvent != true)
    {
      bool value = tsbAcumulatedMode.Checked;
      raise_acumulatedModeChanged(value);
    }

  }

  private void tsbShowInfills_Click(object sender, EventArgs e)
  {

  }

  private void tsbShowInfills_CheckedChanged(object sender, EventArgs e)
  {
    _showInfillsId = tsbShowInfills.Checked;
    drawingPartMFC.ShowInfillIds(tsbShowInfills.Checked == true);
  }

  private void partsListTree_BeforeNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeCancelEventArgs e)
  {
  }

  private void partsListTree_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
  {
    partsListTree.SelectedNodes.AddRange(_selectedBeforeExpanded.ToArray());
  }

  private void partsListTree_BeforeExpand(object sender, DevComponents.AdvTree.AdvTreeNodeCancelEventArgs e)
  {
    _selectedBeforeExpanded.Clear();
    foreach (Node node in partsListTree.SelectedNodes)
    {
      _selectedBeforeExpanded.Add(node);
    }
  }

  private void partsListTree_BeforeCollapse(object sender, DevComponents.AdvTree.AdvTreeNodeCancelEventArgs e)
  {
    _selectedBeforeExpanded.Clear();
    foreach (Node node in partsListTree.SelectedNodes)
    {
      _selectedBeforeExpanded.Add(node);
    }
  }

  private void partsListTree_AfterCollapse(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
  {
    partsListTree.SelectedNodes.AddRange(_selectedBeforeExpanded.ToArray());
  }



  private void typesComboBox_Click(object sender, EventArgs e)
  {

  }

  private void typesComboBox_PopupClose(object sender, EventArgs e)
  {
    foreach (Node node in typesComboBox.Nodes)
    {
      if (node.DataKey == null) continue;
      BRANEREN_PartList_Table pTable = (BRANEREN_PartList_Table)node.DataKey;
      if (pTable.Visible != node.Checked)
        raise_typeVisibilityChanged(pTable.GetTableType(), node.Checked);
    }

  }

  private void partsGrid_Sorted(object sender, EventArgs e)
  {

  }

  private void partsGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
  {

  }

  private System.Windows.Forms.Panel panel2;
  private System.Windows.Forms.ToolStrip toolStrip2;
  private DevComponents.DotNetBar.ElementStyle elementStyle3;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
  private System.Windows.Forms.ToolStripButton tsbAcumulatedMode;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
  private System.Windows.Forms.ToolStripButton tsbShowInfills;
  private DevComponents.AdvTree.AdvTree partsListCategoryTree;
  private DevComponents.AdvTree.Node node2;
  private DevComponents.AdvTree.NodeConnector nodeConnector2;
  private DevComponents.DotNetBar.ElementStyle elementStyle2;
  private System.Windows.Forms.Panel panel1;
  private System.Windows.Forms.ToolStripButton tsbProfile;
  private System.Windows.Forms.ToolStripButton tsbPieceArt;
  private System.Windows.Forms.ToolStripButton tsbLengthArt;
  private System.Windows.Forms.ToolStripButton tsbFrame;
  private System.Windows.Forms.ToolStripButton tsbGlassTable;
  private System.Windows.Forms.ToolStripButton tsbConstructionArticle;
  private System.Windows.Forms.ContextMenuStrip contextTableMenu;
  private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
  private System.Windows.Forms.RadioButton rbArticleType;
  private System.Windows.Forms.RadioButton rbTreeStructure;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
  private System.Windows.Forms.ToolStripButton tsbSelectAll;
  private System.Windows.Forms.ToolStripButton tsOptions;
  private System.Windows.Forms.ToolStrip tsViewToolStrip;
  private System.Windows.Forms.ToolStripButton tsbSelectEdges;
  private System.Windows.Forms.ToolStripButton tsbSelectInfills;
  private System.Windows.Forms.ToolStripButton tsbResetSelections;
  private System.Windows.Forms.Panel viewPanel;
  private DevComponents.DotNetBar.Controls.ComboTree typesComboBox;
  private System.Windows.Forms.Button btnCancel;
  private System.Windows.Forms.Button btnOk;
  private System.Windows.Forms.SplitContainer verticalSplit;
  private DevComponents.AdvTree.AdvTree partsListTree;
  private DevComponents.AdvTree.Node node1;
  private DevComponents.AdvTree.NodeConnector nodeConnector1;
  private DevComponents.DotNetBar.ElementStyle elementStyle1;
  private System.Windows.Forms.SplitContainer horizontalSplit;
  private System.Windows.Forms.ToolStrip toolStrip1;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
  private System.Windows.Forms.ToolStripButton btnDown;
  private System.Windows.Forms.ToolStripButton btnUp;
  private System.Windows.Forms.DataGridView partsGrid;
  private System.Windows.Forms.ImageList treeViewImageList;

}
}
