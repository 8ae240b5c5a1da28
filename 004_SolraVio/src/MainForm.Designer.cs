using DevComponents.DotNetBar;

namespace SolraVio
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DevComponents.DotNetBar.Controls;
    using SolraVio.Forms;

    partial class MainForm : UserControl
    {
        /// <summary>
        /// Builds the layout with layout suspended; every SuspendLayout/BeginInit needs its
        /// matching resume call.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolraVio.MainForm));
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem6 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem4 = new DevComponents.DotNetBar.DockContainerItem();
            this.il_groups = new System.Windows.Forms.ImageList(this.components);
            this.dockContainerItem5 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.buttonTest5DefineCuttingEdges = new DevComponents.DotNetBar.ButtonItem();
            this.buttonTest5DefineTeeButtedEdges = new DevComponents.DotNetBar.ButtonItem();
            this.buttonTest5Run = new DevComponents.DotNetBar.ButtonItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.il_scripts = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxItem3 = new DevComponents.DotNetBar.CheckBoxItem();
            this.p_view = new System.Windows.Forms.Panel();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel_3D1 = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.cb_Wireframe = new System.Windows.Forms.CheckBox();
            this.cb_Reactions = new System.Windows.Forms.CheckBox();
            this.checkBoxLORRETORVisible = new System.Windows.Forms.CheckBox();
            this.cb_CameraMode = new System.Windows.Forms.PictureBox();
            this.cb_Node_Coord = new System.Windows.Forms.CheckBox();
            this.cb_LockCamera = new System.Windows.Forms.PictureBox();
            this.lb_BlockDimensionType = new System.Windows.Forms.Label();
            this.cb_BlockDimensionCotationType = new System.Windows.Forms.CheckBox();
            this.cb_display_EndEdgeNumbers = new System.Windows.Forms.CheckBox();
            this.picturePerspective = new System.Windows.Forms.PictureBox();
            this.pictureWorkPlane = new System.Windows.Forms.PictureBox();
            this.bt_back = new System.Windows.Forms.Button();
            this.cb_display_EdgeOrientation = new System.Windows.Forms.CheckBox();
            this.cb_display_EdgeID = new System.Windows.Forms.CheckBox();
            this.cb_display_InfillThickness = new System.Windows.Forms.CheckBox();
            this.cb_display_InfillIndicators = new System.Windows.Forms.CheckBox();
            this.cb_displayInfillID = new System.Windows.Forms.CheckBox();
            this.bt_reset_numbering = new System.Windows.Forms.Button();
            this.bt_classAnalysis = new System.Windows.Forms.Button();
            this.cb_Normal = new System.Windows.Forms.CheckBox();
            this.tc_debug = new System.Windows.Forms.TabControl();
            this.tp_crossSection = new System.Windows.Forms.TabPage();
            this.panel_CrossSection = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.tp_errors = new System.Windows.Forms.TabPage();
            this.p_errors = new Presentation.Winforms.ErrorPanel();
            this.tabLORRETOR = new System.Windows.Forms.TabPage();
            this.panelTabLORRETOR = new System.Windows.Forms.Panel();
            this.panel_3D_LORRETOR = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.pictureBoxLORRETORAxisLock = new System.Windows.Forms.PictureBox();
            this.pictureBoxLORRETORBottomView = new System.Windows.Forms.PictureBox();
            this.pictureBoxLORRETORBackView = new System.Windows.Forms.PictureBox();
            this.pictureBoxLORRETORTopView = new System.Windows.Forms.PictureBox();
            this.pictureBoxLORRETORFrontView = new System.Windows.Forms.PictureBox();
            this.tcp_variables = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCrossSectionVertical = new System.Windows.Forms.TabPage();
            this.splitContainerCrossSectionVertical = new System.Windows.Forms.SplitContainer();
            this.checkboxNone = new System.Windows.Forms.CheckBox();
            this.checkboxSimple = new System.Windows.Forms.CheckBox();
            this.checkboxDetailed = new System.Windows.Forms.CheckBox();
            this.panel_VerticalCrossSection = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.tab_LORRETOR = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.IntegratorButton = new System.Windows.Forms.Button();
            this.clientButton = new System.Windows.Forms.Button();
            this.treatmentTreeView = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btStructureXplorer = new System.Windows.Forms.Button();
            this.btWarning = new System.Windows.Forms.Button();
            this.pCrossSection = new System.Windows.Forms.Panel();
            this.lCrossSection = new System.Windows.Forms.Label();
            this.pCrossSectionButtons = new System.Windows.Forms.Panel();
            this.btnCrossSectionShrink = new System.Windows.Forms.Button();
            this.btnCrossSectionPartial = new System.Windows.Forms.Button();
            this.btnCrossSectionComplete = new System.Windows.Forms.Button();
            this.btnCrossSectionStop = new System.Windows.Forms.Button();
            this.separator5 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.labelDisplay = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnAdditionalDimensions = new System.Windows.Forms.Button();
            this.btn_saveView = new System.Windows.Forms.Button();
            this.bt_dimensions = new MelneRen.CcsMenuStripButton(this.components);
            this.tsmi_calcDim = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_dimension = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_displayDimension = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_MeasureFromOutside = new System.Windows.Forms.ToolStripMenuItem();
            this.edgeIDsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeIDsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infillIDsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator3 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panelExecution = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.bt_backToEditMode = new System.Windows.Forms.Button();
            this.buttonExecute = new MelneRen.CcsMenuStripButton(this.components);
            this.buttonXF40 = new System.Windows.Forms.ToolStripMenuItem();
            this.ExecuteMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.buttonXF40HD = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExecLORRETOR = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExecPMCHD = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExecCalcStatic = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExecResultStatic = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.p_geometryTools = new System.Windows.Forms.Panel();
            this.labelGeomTools = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.buttonMirror = new System.Windows.Forms.Button();
            this.buttonNodesAlignement = new System.Windows.Forms.Button();
            this.buttonTrims = new System.Windows.Forms.Button();
            this.bt_InfillEqual = new MelneRen.CcsMenuStripButton(this.components);
            this.eqDimHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InfillEqualMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eqDimWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glDimHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glDimWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sashDimensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt_EdgeMovement = new System.Windows.Forms.Button();
            this.bt_EdgeAlignement = new System.Windows.Forms.Button();
            this.bt_Slope = new System.Windows.Forms.Button();
            this.buttonXCurtainWall = new System.Windows.Forms.Button();
            this.bt_FoldEdge = new System.Windows.Forms.Button();
            this.buttonStaticLoads = new MelneRen.CcsMenuStripButton(this.components);
            this.pointLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StaticLoadsMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lineLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSupportRow = new MelneRen.CcsMenuStripButton(this.components);
            this.oneSupportToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SupportRowMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.multiSupportToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt_JointNode = new MelneRen.CcsMenuStripButton(this.components);
            this.oneJointNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JointNodeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.multiJointNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt_AddDiagonal = new System.Windows.Forms.Button();
            this.bt_Rafter = new System.Windows.Forms.Button();
            this.pictureBoxDepthLevel = new System.Windows.Forms.PictureBox();
            this.bt_AddMullion = new MelneRen.CcsMenuStripButton(this.components);
            this.mullionStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mullionMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verticalSegmentStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt_AddTransom = new MelneRen.CcsMenuStripButton(this.components);
            this.transomStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transomMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.horizontalSegmentStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt_createAddonInfill = new System.Windows.Forms.Button();
            this.bt_CreateSash = new System.Windows.Forms.Button();
            this.bt_CreateGrid = new System.Windows.Forms.Button();
            this.separator1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.p_SelectionMode = new System.Windows.Forms.Panel();
            this.lb_selectionMode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbtnStatic = new System.Windows.Forms.RadioButton();
            this.radioButtonSelectAddonInfill = new System.Windows.Forms.RadioButton();
            this.cbtnLassoSelectionFace = new System.Windows.Forms.RadioButton();
            this.cbtnLassoSelectionNode = new System.Windows.Forms.RadioButton();
            this.edgeMenuButton = new MelneRen.CcsMenuStripButton(this.components);
            this.edgeColinearModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edgeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.edgeNormalModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbtnLassoSelectionFullAccessBlocks = new System.Windows.Forms.RadioButton();
            this.cbtnLassoSelectionPergolaBlocks = new System.Windows.Forms.RadioButton();
            this.cbtnLassoSelectionGroup = new System.Windows.Forms.RadioButton();
            this.separator4 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.p_undoRedo = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.bt_redo = new System.Windows.Forms.Button();
            this.bt_undo = new System.Windows.Forms.Button();
            this.Panel3DContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.horizontalRunningEdgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalRunningEdgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeEditSupportStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editLoadStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportRemoveToolStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeAlignmentSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nodeAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPasteInfillSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.equalDimHeightStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equalDimWidthStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glEqualDimHeightStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glEqualDimWidthStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.InfillCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InfillPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sashDimensionToolStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rafterToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.NodeTranslationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.edgeMovementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edgeAlignementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createVariant = new System.Windows.Forms.ToolStripMenuItem();
            this.editItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomWithLassoInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomWithLassoOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.il_nodeNumber = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newEdgeTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
            this.tc_main = new Presentation.Winforms.UserControls.TabControler();
            this.panelLORRETOR = new System.Windows.Forms.Panel();
            this.panel_3D_LORRETORFront = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.panel10 = new System.Windows.Forms.Panel();
            this.nud_strapn = new System.Windows.Forms.NumericUpDown();
            this.l_strapn = new System.Windows.Forms.Label();
            this.p_collapsedTypeClipboard = new System.Windows.Forms.Panel();
            this.bt_expandTypeClipboard = new System.Windows.Forms.Button();
            this.lb_typeClipboard = new System.Windows.Forms.Label();
            this.p_expandedTypeClipboard = new System.Windows.Forms.Panel();
            this.bt_collapseTypeClipboard = new System.Windows.Forms.Button();
            this.p_collapsedPosition = new System.Windows.Forms.Panel();
            this.bt_expand = new System.Windows.Forms.Button();
            this.p_expandedPosition = new System.Windows.Forms.Panel();
            this.bt_collapse = new System.Windows.Forms.Button();
            this.horibleTimerBySolrenia = new System.Windows.Forms.Timer(this.components);
            this.tt_main = new System.Windows.Forms.ToolTip(this.components);
            this.nodesMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nodesAlignementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelCoordLORRETOR = new System.Windows.Forms.Label();
            this.p_NodeTranslation = new SolraVio.Forms.NodeTranslationForm();
            this.onScreenNodeInfo = new SolraVio.OnScreenNodeInfo();
            this.onScreenInfillInfo = new SolraVio.OnScreenInfillInfo();
            this.onScreenEdgeInfo = new SolraVio.OnScreenEdgeInfo();
            this.onScreenViewInfo = new SolraVio.OnScreenViewInfo();
            this.pictureViewTop = new System.Windows.Forms.PictureBox();
            this.pictureViewFront = new System.Windows.Forms.PictureBox();
            this.pictureViewSide = new System.Windows.Forms.PictureBox();
            this.pictureViewPerspective = new System.Windows.Forms.PictureBox();
            this.p_view.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel_3D1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_CameraMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_LockCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePerspective)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWorkPlane)).BeginInit();
            this.tc_debug.SuspendLayout();
            this.tp_crossSection.SuspendLayout();
            this.tp_errors.SuspendLayout();
            this.tabLORRETOR.SuspendLayout();
            this.panelTabLORRETOR.SuspendLayout();
            this.panel_3D_LORRETOR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORAxisLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORBottomView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORBackView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORTopView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORFrontView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabCrossSectionVertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCrossSectionVertical)).BeginInit();
            this.splitContainerCrossSectionVertical.Panel1.SuspendLayout();
            this.splitContainerCrossSectionVertical.Panel2.SuspendLayout();
            this.splitContainerCrossSectionVertical.SuspendLayout();
            this.tab_LORRETOR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pCrossSection.SuspendLayout();
            this.pCrossSectionButtons.SuspendLayout();
            this.separator5.SuspendLayout();
            this.panelDisplay.SuspendLayout();
            this.panel6.SuspendLayout();
            this.ms_dimension.SuspendLayout();
            this.separator3.SuspendLayout();
            this.panelExecution.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ExecuteMenuStrip.SuspendLayout();
            this.separator2.SuspendLayout();
            this.p_geometryTools.SuspendLayout();
            this.panel8.SuspendLayout();
            this.InfillEqualMenuStrip.SuspendLayout();
            this.StaticLoadsMenuStrip.SuspendLayout();
            this.SupportRowMenuStrip.SuspendLayout();
            this.JointNodeMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDepthLevel)).BeginInit();
            this.mullionMenuStrip.SuspendLayout();
            this.transomMenuStrip.SuspendLayout();
            this.separator1.SuspendLayout();
            this.p_SelectionMode.SuspendLayout();
            this.panel2.SuspendLayout();
            this.edgeMenuStrip.SuspendLayout();
            this.separator4.SuspendLayout();
            this.p_undoRedo.SuspendLayout();
            this.panel7.SuspendLayout();
            this.Panel3DContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).BeginInit();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            this.panelLORRETOR.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_strapn)).BeginInit();
            this.p_collapsedTypeClipboard.SuspendLayout();
            this.p_expandedTypeClipboard.SuspendLayout();
            this.p_collapsedPosition.SuspendLayout();
            this.p_expandedPosition.SuspendLayout();
            this.nodesMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewPerspective)).BeginInit();
            this.SuspendLayout();
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "dockContainerItem2";
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Name = "dockContainerItem3";
            this.dockContainerItem3.Text = "dockContainerItem3";
            // 
            // dockContainerItem6
            // 
            this.dockContainerItem6.Name = "dockContainerItem6";
            this.dockContainerItem6.Text = "dockContainerItem6";
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // dockContainerItem4
            // 
            this.dockContainerItem4.Name = "dockContainerItem4";
            this.dockContainerItem4.Text = "dockContainerItem4";
            // 
            // il_groups
            // 
            this.il_groups.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_groups.ImageStream")));
            this.il_groups.TransparentColor = System.Drawing.Color.Black;
            this.il_groups.Images.SetKeyName(0, "folderopen.ico");
            // 
            // dockContainerItem5
            // 
            this.dockContainerItem5.Name = "dockContainerItem5";
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 758);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(2005, 0);
            this.dockSite8.TabIndex = 33;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 0);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 758);
            this.dockSite5.TabIndex = 30;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(2005, 0);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 758);
            this.dockSite6.TabIndex = 31;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(2005, 0);
            this.dockSite7.TabIndex = 32;
            this.dockSite7.TabStop = false;
            // 
            // buttonTest5DefineCuttingEdges
            // 
            this.buttonTest5DefineCuttingEdges.Name = "buttonTest5DefineCuttingEdges";
            // 
            // buttonTest5DefineTeeButtedEdges
            // 
            this.buttonTest5DefineTeeButtedEdges.Name = "buttonTest5DefineTeeButtedEdges";
            // 
            // buttonTest5Run
            // 
            this.buttonTest5Run.Name = "buttonTest5Run";
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(2005, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 758);
            this.dockSite2.TabIndex = 27;
            this.dockSite2.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.Location = new System.Drawing.Point(0, 0);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 758);
            this.dockSite1.TabIndex = 26;
            this.dockSite1.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(0, 758);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(2005, 0);
            this.dockSite4.TabIndex = 29;
            this.dockSite4.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(2005, 0);
            this.dockSite3.TabIndex = 28;
            this.dockSite3.TabStop = false;
            // 
            // il_scripts
            // 
            this.il_scripts.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_scripts.ImageSize = new System.Drawing.Size(64, 64);
            this.il_scripts.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // checkBoxItem3
            // 
            this.checkBoxItem3.Name = "checkBoxItem3";
            this.checkBoxItem3.Text = "checkBoxItem3";
            // 
            // p_view
            // 
            this.p_view.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_view.BackColor = System.Drawing.Color.Transparent;
            this.p_view.Controls.Add(this.splitContainer6);
            this.p_view.Controls.Add(this.panel1);
            this.p_view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_view.Location = new System.Drawing.Point(0, 0);
            this.p_view.Name = "p_view";
            this.p_view.Size = new System.Drawing.Size(1668, 758);
            this.p_view.TabIndex = 1;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 60);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer6.Size = new System.Drawing.Size(1668, 698);
            this.splitContainer6.SplitterDistance = 1190;
            this.splitContainer6.TabIndex = 44;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panel_3D1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tc_debug);
            this.splitContainer3.Size = new System.Drawing.Size(1190, 698);
            this.splitContainer3.SplitterDistance = 496;
            this.splitContainer3.TabIndex = 42;
            // 
            // panel_3D1
            // 
            this.panel_3D1.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.panel_3D1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_3D1.BackColor = System.Drawing.Color.White;
            this.panel_3D1.Controls.Add(this.cb_Wireframe);
            this.panel_3D1.Controls.Add(this.cb_Reactions);
            this.panel_3D1.Controls.Add(this.checkBoxLORRETORVisible);
            this.panel_3D1.Controls.Add(this.cb_CameraMode);
            this.panel_3D1.Controls.Add(this.cb_Node_Coord);
            this.panel_3D1.Controls.Add(this.cb_LockCamera);
            this.panel_3D1.Controls.Add(this.lb_BlockDimensionType);
            this.panel_3D1.Controls.Add(this.cb_BlockDimensionCotationType);
            this.panel_3D1.Controls.Add(this.cb_display_EndEdgeNumbers);
            this.panel_3D1.Controls.Add(this.onScreenNodeInfo);
            this.panel_3D1.Controls.Add(this.onScreenInfillInfo);
            this.panel_3D1.Controls.Add(this.onScreenEdgeInfo);
            this.panel_3D1.Controls.Add(this.onScreenViewInfo);
            this.panel_3D1.Controls.Add(this.picturePerspective);
            this.panel_3D1.Controls.Add(this.pictureViewTop);
            this.panel_3D1.Controls.Add(this.pictureViewFront);
            this.panel_3D1.Controls.Add(this.pictureWorkPlane);
            this.panel_3D1.Controls.Add(this.pictureViewSide);
            this.panel_3D1.Controls.Add(this.pictureViewPerspective);
            this.panel_3D1.Controls.Add(this.bt_back);
            this.panel_3D1.Controls.Add(this.cb_display_EdgeOrientation);
            this.panel_3D1.Controls.Add(this.cb_display_EdgeID);
            this.panel_3D1.Controls.Add(this.cb_display_InfillThickness);
            this.panel_3D1.Controls.Add(this.cb_display_InfillIndicators);
            this.panel_3D1.Controls.Add(this.cb_displayInfillID);
            this.panel_3D1.Controls.Add(this.bt_reset_numbering);
            this.panel_3D1.Controls.Add(this.bt_classAnalysis);
            this.panel_3D1.Controls.Add(this.cb_Normal);
            this.panel_3D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_3D1.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.SharpDX;
            this.panel_3D1.Location = new System.Drawing.Point(0, 0);
            this.panel_3D1.Name = "panel_3D1";
            this.panel_3D1.Size = new System.Drawing.Size(1190, 496);
            this.panel_3D1.TabIndex = 66;
            this.panel_3D1.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.Panel_3D1_Render);
            this.panel_3D1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_3D1_MouseClick);
            this.panel_3D1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_3D1_MouseDoubleClick);
            this.panel_3D1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_3D1_MouseDown);
            this.panel_3D1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_3D1_MouseMove);
            this.panel_3D1.Resize += new System.EventHandler(this.panel_3D1_Resize);
            // 
            // cb_Wireframe
            // 
            this.cb_Wireframe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Wireframe.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_Wireframe.FlatAppearance.BorderSize = 0;
            this.cb_Wireframe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_Wireframe.Image = global::SolraVio.Properties.Resources.icons8_fenetre_16;
            this.cb_Wireframe.Location = new System.Drawing.Point(58, 471);
            this.cb_Wireframe.Name = "cb_Wireframe";
            this.cb_Wireframe.Size = new System.Drawing.Size(20, 20);
            this.cb_Wireframe.TabIndex = 25;
            this.cb_Wireframe.UseVisualStyleBackColor = false;
            this.cb_Wireframe.CheckedChanged += new System.EventHandler(this.cb_Wireframe_CheckedChanged);
            // 
            // cb_Reactions
            // 
            this.cb_Reactions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Reactions.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_Reactions.BackColor = System.Drawing.Color.White;
            this.cb_Reactions.Checked = true;
            this.cb_Reactions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_Reactions.FlatAppearance.BorderSize = 0;
            this.cb_Reactions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_Reactions.Image = global::SolraVio.Properties.Resources.reactions_16;
            this.cb_Reactions.Location = new System.Drawing.Point(6, 397);
            this.cb_Reactions.Name = "cb_Reactions";
            this.cb_Reactions.Size = new System.Drawing.Size(20, 20);
            this.cb_Reactions.TabIndex = 24;
            this.cb_Reactions.UseVisualStyleBackColor = false;
            this.cb_Reactions.Visible = false;
            this.cb_Reactions.CheckedChanged += new System.EventHandler(this.cb_Reactions_CheckedChanged);
            // 
            // checkBoxLORRETORVisible
            // 
            this.checkBoxLORRETORVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLORRETORVisible.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLORRETORVisible.FlatAppearance.BorderSize = 0;
            this.checkBoxLORRETORVisible.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxLORRETORVisible.Image = global::SolraVio.Properties.Resources.ghost_16;
            this.checkBoxLORRETORVisible.Location = new System.Drawing.Point(32, 419);
            this.checkBoxLORRETORVisible.Name = "checkBoxLORRETORVisible";
            this.checkBoxLORRETORVisible.Size = new System.Drawing.Size(20, 20);
            this.checkBoxLORRETORVisible.TabIndex = 23;
            this.checkBoxLORRETORVisible.UseVisualStyleBackColor = false;
            this.checkBoxLORRETORVisible.CheckedChanged += new System.EventHandler(this.checkBoxLORRETORVisible_CheckedChanged);
            // 
            // cb_CameraMode
            // 
            this.cb_CameraMode.BackColor = System.Drawing.Color.White;
            this.cb_CameraMode.Image = global::SolraVio.Properties.Resources.standardCamera;
            this.cb_CameraMode.Location = new System.Drawing.Point(3, 56);
            this.cb_CameraMode.Name = "cb_CameraMode";
            this.cb_CameraMode.Size = new System.Drawing.Size(24, 24);
            this.cb_CameraMode.TabIndex = 22;
            this.cb_CameraMode.TabStop = false;
            this.cb_CameraMode.Click += new System.EventHandler(this.cb_CameraMode_Click);
            // 
            // cb_Node_Coord
            // 
            this.cb_Node_Coord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Node_Coord.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_Node_Coord.BackColor = System.Drawing.Color.White;
            this.cb_Node_Coord.FlatAppearance.BorderSize = 0;
            this.cb_Node_Coord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_Node_Coord.Image = ((System.Drawing.Image)(resources.GetObject("cb_Node_Coord.Image")));
            this.cb_Node_Coord.Location = new System.Drawing.Point(1140, 471);
            this.cb_Node_Coord.Name = "cb_Node_Coord";
            this.cb_Node_Coord.Size = new System.Drawing.Size(20, 20);
            this.cb_Node_Coord.TabIndex = 21;
            this.cb_Node_Coord.UseVisualStyleBackColor = false;
            this.cb_Node_Coord.CheckedChanged += new System.EventHandler(this.cb_Node_Coord_CheckedChanged);
            // 
            // cb_LockCamera
            // 
            this.cb_LockCamera.BackColor = System.Drawing.Color.White;
            this.cb_LockCamera.Enabled = false;
            this.cb_LockCamera.Image = global::SolraVio.Properties.Resources._3d_20;
            this.cb_LockCamera.Location = new System.Drawing.Point(29, 58);
            this.cb_LockCamera.Name = "cb_LockCamera";
            this.cb_LockCamera.Size = new System.Drawing.Size(20, 20);
            this.cb_LockCamera.TabIndex = 20;
            this.cb_LockCamera.TabStop = false;
            this.cb_LockCamera.Visible = false;
            this.cb_LockCamera.Click += new System.EventHandler(this.viewLockCamera_Click);
            // 
            // lb_BlockDimensionType
            // 
            this.lb_BlockDimensionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_BlockDimensionType.AutoSize = true;
            this.lb_BlockDimensionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(207)))), ((int)(((byte)(210)))));
            this.lb_BlockDimensionType.Location = new System.Drawing.Point(114, 475);
            this.lb_BlockDimensionType.Name = "lb_BlockDimensionType";
            this.lb_BlockDimensionType.Size = new System.Drawing.Size(105, 13);
            this.lb_BlockDimensionType.TabIndex = 2;
            this.lb_BlockDimensionType.Text = "BlockDimentionType";
            this.lb_BlockDimensionType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lb_BlockDimensionType.Visible = false;
            // 
            // cb_BlockDimensionCotationType
            // 
            this.cb_BlockDimensionCotationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_BlockDimensionCotationType.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_BlockDimensionCotationType.BackColor = System.Drawing.Color.LightGray;
            this.cb_BlockDimensionCotationType.Checked = true;
            this.cb_BlockDimensionCotationType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_BlockDimensionCotationType.FlatAppearance.BorderSize = 0;
            this.cb_BlockDimensionCotationType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_BlockDimensionCotationType.Location = new System.Drawing.Point(88, 471);
            this.cb_BlockDimensionCotationType.Name = "cb_BlockDimensionCotationType";
            this.cb_BlockDimensionCotationType.Size = new System.Drawing.Size(20, 20);
            this.cb_BlockDimensionCotationType.TabIndex = 19;
            this.cb_BlockDimensionCotationType.UseVisualStyleBackColor = false;
            this.cb_BlockDimensionCotationType.Visible = false;
            this.cb_BlockDimensionCotationType.CheckedChanged += new System.EventHandler(this.BlockDimentionCotationType_CheckedChanged);
            // 
            // cb_display_EndEdgeNumbers
            // 
            this.cb_display_EndEdgeNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_display_EndEdgeNumbers.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_display_EndEdgeNumbers.BackColor = System.Drawing.Color.White;
            this.cb_display_EndEdgeNumbers.FlatAppearance.BorderSize = 0;
            this.cb_display_EndEdgeNumbers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_display_EndEdgeNumbers.Image = global::SolraVio.Properties.Resources.EndEdgeNumbers;
            this.cb_display_EndEdgeNumbers.Location = new System.Drawing.Point(88, 445);
            this.cb_display_EndEdgeNumbers.Name = "cb_display_EndEdgeNumbers";
            this.cb_display_EndEdgeNumbers.Size = new System.Drawing.Size(20, 20);
            this.cb_display_EndEdgeNumbers.TabIndex = 18;
            this.cb_display_EndEdgeNumbers.UseVisualStyleBackColor = false;
            this.cb_display_EndEdgeNumbers.Visible = false;
            this.cb_display_EndEdgeNumbers.CheckedChanged += new System.EventHandler(this.cb_display_EndEdgeNumbers_CheckedChanged);
            // 
            // picturePerspective
            // 
            this.picturePerspective.BackColor = System.Drawing.Color.White;
            this.picturePerspective.Image = ((System.Drawing.Image)(resources.GetObject("picturePerspective.Image")));
            this.picturePerspective.Location = new System.Drawing.Point(54, 30);
            this.picturePerspective.Name = "picturePerspective";
            this.picturePerspective.Size = new System.Drawing.Size(24, 24);
            this.picturePerspective.TabIndex = 14;
            this.picturePerspective.TabStop = false;
            this.picturePerspective.Tag = "";
            this.picturePerspective.Click += new System.EventHandler(this.Perspective_Click);
            // 
            // pictureWorkPlane
            // 
            this.pictureWorkPlane.BackColor = System.Drawing.Color.White;
            this.pictureWorkPlane.Image = global::SolraVio.Properties.Resources.Grid_24;
            this.pictureWorkPlane.Location = new System.Drawing.Point(54, 3);
            this.pictureWorkPlane.Name = "pictureWorkPlane";
            this.pictureWorkPlane.Size = new System.Drawing.Size(24, 24);
            this.pictureWorkPlane.TabIndex = 11;
            this.pictureWorkPlane.TabStop = false;
            this.pictureWorkPlane.Tag = "";
            this.pictureWorkPlane.Click += new System.EventHandler(this.PictureWorkPlane_Click);
            // 
            // bt_back
            // 
            this.bt_back.BackColor = System.Drawing.Color.White;
            this.bt_back.FlatAppearance.BorderSize = 0;
            this.bt_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_back.Image = ((System.Drawing.Image)(resources.GetObject("bt_back.Image")));
            this.bt_back.Location = new System.Drawing.Point(82, 3);
            this.bt_back.Name = "bt_back";
            this.bt_back.Size = new System.Drawing.Size(32, 32);
            this.bt_back.TabIndex = 8;
            this.bt_back.UseVisualStyleBackColor = false;
            this.bt_back.Visible = false;
            this.bt_back.Click += new System.EventHandler(this.bt_back_Click);
            // 
            // cb_display_EdgeOrientation
            // 
            this.cb_display_EdgeOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_display_EdgeOrientation.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_display_EdgeOrientation.BackColor = System.Drawing.Color.White;
            this.cb_display_EdgeOrientation.FlatAppearance.BorderSize = 0;
            this.cb_display_EdgeOrientation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_display_EdgeOrientation.Image = ((System.Drawing.Image)(resources.GetObject("cb_display_EdgeOrientation.Image")));
            this.cb_display_EdgeOrientation.Location = new System.Drawing.Point(32, 445);
            this.cb_display_EdgeOrientation.Name = "cb_display_EdgeOrientation";
            this.cb_display_EdgeOrientation.Size = new System.Drawing.Size(20, 20);
            this.cb_display_EdgeOrientation.TabIndex = 7;
            this.cb_display_EdgeOrientation.UseVisualStyleBackColor = false;
            this.cb_display_EdgeOrientation.CheckedChanged += new System.EventHandler(this.cb_display_EdgeOrientation_CheckedChanged);
            // 
            // cb_display_EdgeID
            // 
            this.cb_display_EdgeID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_display_EdgeID.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_display_EdgeID.BackColor = System.Drawing.Color.White;
            this.cb_display_EdgeID.FlatAppearance.BorderSize = 0;
            this.cb_display_EdgeID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_display_EdgeID.Image = ((System.Drawing.Image)(resources.GetObject("cb_display_EdgeID.Image")));
            this.cb_display_EdgeID.Location = new System.Drawing.Point(32, 471);
            this.cb_display_EdgeID.Name = "cb_display_EdgeID";
            this.cb_display_EdgeID.Size = new System.Drawing.Size(20, 20);
            this.cb_display_EdgeID.TabIndex = 6;
            this.cb_display_EdgeID.UseVisualStyleBackColor = false;
            this.cb_display_EdgeID.CheckedChanged += new System.EventHandler(this.cb_display_EdgeID_CheckedChanged);
            // 
            // cb_display_InfillThickness
            // 
            this.cb_display_InfillThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_display_InfillThickness.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_display_InfillThickness.BackColor = System.Drawing.Color.White;
            this.cb_display_InfillThickness.FlatAppearance.BorderSize = 0;
            this.cb_display_InfillThickness.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_display_InfillThickness.Image = ((System.Drawing.Image)(resources.GetObject("cb_display_InfillThickness.Image")));
            this.cb_display_InfillThickness.Location = new System.Drawing.Point(6, 445);
            this.cb_display_InfillThickness.Name = "cb_display_InfillThickness";
            this.cb_display_InfillThickness.Size = new System.Drawing.Size(20, 20);
            this.cb_display_InfillThickness.TabIndex = 4;
            this.cb_display_InfillThickness.UseVisualStyleBackColor = false;
            this.cb_display_InfillThickness.CheckedChanged += new System.EventHandler(this.cb_display_InfillThickness_CheckedChanged);
            // 
            // cb_display_InfillIndicators
            // 
            this.cb_display_InfillIndicators.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_display_InfillIndicators.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_display_InfillIndicators.BackColor = System.Drawing.Color.White;
            this.cb_display_InfillIndicators.FlatAppearance.BorderSize = 0;
            this.cb_display_InfillIndicators.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_display_InfillIndicators.Image = global::SolraVio.Properties.Resources.infillNoInfo_16;
            this.cb_display_InfillIndicators.Location = new System.Drawing.Point(6, 419);
            this.cb_display_InfillIndicators.Name = "cb_display_InfillIndicators";
            this.cb_display_InfillIndicators.Size = new System.Drawing.Size(20, 20);
            this.cb_display_InfillIndicators.TabIndex = 4;
            this.cb_display_InfillIndicators.UseVisualStyleBackColor = false;
            this.cb_display_InfillIndicators.CheckedChanged += new System.EventHandler(this.cb_display_InfillIndicators_CheckedChanged);
            // 
            // cb_displayInfillID
            // 
            this.cb_displayInfillID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_displayInfillID.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_displayInfillID.BackColor = System.Drawing.Color.White;
            this.cb_displayInfillID.FlatAppearance.BorderSize = 0;
            this.cb_displayInfillID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_displayInfillID.Image = ((System.Drawing.Image)(resources.GetObject("cb_displayInfillID.Image")));
            this.cb_displayInfillID.Location = new System.Drawing.Point(6, 471);
            this.cb_displayInfillID.Name = "cb_displayInfillID";
            this.cb_displayInfillID.Size = new System.Drawing.Size(20, 20);
            this.cb_displayInfillID.TabIndex = 3;
            this.cb_displayInfillID.UseVisualStyleBackColor = false;
            this.cb_displayInfillID.CheckedChanged += new System.EventHandler(this.cb_displayInfillID_CheckedChanged);
            // 
            // bt_reset_numbering
            // 
            this.bt_reset_numbering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_reset_numbering.BackColor = System.Drawing.Color.White;
            this.bt_reset_numbering.FlatAppearance.BorderSize = 0;
            this.bt_reset_numbering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_reset_numbering.Image = ((System.Drawing.Image)(resources.GetObject("bt_reset_numbering.Image")));
            this.bt_reset_numbering.Location = new System.Drawing.Point(1166, 419);
            this.bt_reset_numbering.Name = "bt_reset_numbering";
            this.bt_reset_numbering.Size = new System.Drawing.Size(20, 20);
            this.bt_reset_numbering.TabIndex = 2;
            this.bt_reset_numbering.UseVisualStyleBackColor = false;
            this.bt_reset_numbering.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_reset_numbering_MouseClick);
            // 
            // bt_classAnalysis
            // 
            this.bt_classAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_classAnalysis.BackColor = System.Drawing.Color.White;
            this.bt_classAnalysis.FlatAppearance.BorderSize = 0;
            this.bt_classAnalysis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_classAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("bt_classAnalysis.Image")));
            this.bt_classAnalysis.Location = new System.Drawing.Point(1166, 445);
            this.bt_classAnalysis.Name = "bt_classAnalysis";
            this.bt_classAnalysis.Size = new System.Drawing.Size(20, 20);
            this.bt_classAnalysis.TabIndex = 1;
            this.bt_classAnalysis.UseVisualStyleBackColor = false;
            this.bt_classAnalysis.Click += new System.EventHandler(this.bt_classAnalysis_Click);
            // 
            // cb_Normal
            // 
            this.cb_Normal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Normal.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_Normal.BackColor = System.Drawing.Color.White;
            this.cb_Normal.FlatAppearance.BorderSize = 0;
            this.cb_Normal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_Normal.Image = ((System.Drawing.Image)(resources.GetObject("cb_Normal.Image")));
            this.cb_Normal.Location = new System.Drawing.Point(1166, 471);
            this.cb_Normal.Name = "cb_Normal";
            this.cb_Normal.Size = new System.Drawing.Size(20, 20);
            this.cb_Normal.TabIndex = 0;
            this.cb_Normal.UseVisualStyleBackColor = false;
            this.cb_Normal.CheckedChanged += new System.EventHandler(this.cb_Normal_CheckedChanged);
            // 
            // tc_debug
            // 
            this.tc_debug.Controls.Add(this.tp_crossSection);
            this.tc_debug.Controls.Add(this.tp_errors);
            this.tc_debug.Controls.Add(this.tabLORRETOR);
            this.tc_debug.Controls.Add(this.tcp_variables);
            this.tc_debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_debug.Location = new System.Drawing.Point(0, 0);
            this.tc_debug.Name = "tc_debug";
            this.tc_debug.SelectedIndex = 0;
            this.tc_debug.Size = new System.Drawing.Size(1190, 198);
            this.tc_debug.TabIndex = 1;
            this.tc_debug.SelectedIndexChanged += new System.EventHandler(this.tc_debug_SelectedIndexChanged);
            // 
            // tp_crossSection
            // 
            this.tp_crossSection.Controls.Add(this.panel_CrossSection);
            this.tp_crossSection.Location = new System.Drawing.Point(4, 22);
            this.tp_crossSection.Name = "tp_crossSection";
            this.tp_crossSection.Padding = new System.Windows.Forms.Padding(3);
            this.tp_crossSection.Size = new System.Drawing.Size(1182, 172);
            this.tp_crossSection.TabIndex = 0;
            this.tp_crossSection.Text = "_CrossSection";
            this.tp_crossSection.UseVisualStyleBackColor = true;
            // 
            // panel_CrossSection
            // 
            this.panel_CrossSection.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.panel_CrossSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_CrossSection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_CrossSection.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.OpenGL2;
            this.panel_CrossSection.Location = new System.Drawing.Point(3, 3);
            this.panel_CrossSection.Name = "panel_CrossSection";
            this.panel_CrossSection.Size = new System.Drawing.Size(1176, 166);
            this.panel_CrossSection.TabIndex = 0;
            this.panel_CrossSection.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.Panel_HorizontalCrossSection_Render);
            this.panel_CrossSection.SizeChanged += new System.EventHandler(this.panel_crossSection_Resize);
            // 
            // tp_errors
            // 
            this.tp_errors.Controls.Add(this.p_errors);
            this.tp_errors.Location = new System.Drawing.Point(4, 22);
            this.tp_errors.Name = "tp_errors";
            this.tp_errors.Padding = new System.Windows.Forms.Padding(3);
            this.tp_errors.Size = new System.Drawing.Size(1182, 172);
            this.tp_errors.TabIndex = 1;
            this.tp_errors.Text = "_Errors";
            this.tp_errors.UseVisualStyleBackColor = true;
            // 
            // p_errors
            // 
            this.p_errors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_errors.HideClose = true;
            this.p_errors.Location = new System.Drawing.Point(3, 3);
            this.p_errors.Margin = new System.Windows.Forms.Padding(4);
            this.p_errors.Name = "p_errors";
            this.p_errors.ShowFilterList = true;
            this.p_errors.Size = new System.Drawing.Size(1176, 166);
            this.p_errors.TabIndex = 0;
            this.p_errors.OnErrorSelected += new System.EventHandler<Presentation.Winforms.ErrorSelectedEventArgs>(this.p_errors_OnErrorSelected);
            // 
            // tabLORRETOR
            // 
            this.tabLORRETOR.Controls.Add(this.panelTabLORRETOR);
            this.tabLORRETOR.Location = new System.Drawing.Point(4, 22);
            this.tabLORRETOR.Name = "tabLORRETOR";
            this.tabLORRETOR.Padding = new System.Windows.Forms.Padding(3);
            this.tabLORRETOR.Size = new System.Drawing.Size(1182, 172);
            this.tabLORRETOR.TabIndex = 2;
            this.tabLORRETOR.Text = "LORRETOR";
            this.tabLORRETOR.UseVisualStyleBackColor = true;
            // 
            // panelTabLORRETOR
            // 
            this.panelTabLORRETOR.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTabLORRETOR.Controls.Add(this.panel_3D_LORRETOR);
            this.panelTabLORRETOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTabLORRETOR.Location = new System.Drawing.Point(3, 3);
            this.panelTabLORRETOR.Name = "panelTabLORRETOR";
            this.panelTabLORRETOR.Size = new System.Drawing.Size(1176, 166);
            this.panelTabLORRETOR.TabIndex = 0;
            // 
            // panel_3D_LORRETOR
            // 
            this.panel_3D_LORRETOR.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.panel_3D_LORRETOR.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_3D_LORRETOR.Controls.Add(this.labelCoordLORRETOR);
            this.panel_3D_LORRETOR.Controls.Add(this.pictureBoxLORRETORAxisLock);
            this.panel_3D_LORRETOR.Controls.Add(this.pictureBoxLORRETORBottomView);
            this.panel_3D_LORRETOR.Controls.Add(this.pictureBoxLORRETORBackView);
            this.panel_3D_LORRETOR.Controls.Add(this.pictureBoxLORRETORTopView);
            this.panel_3D_LORRETOR.Controls.Add(this.pictureBoxLORRETORFrontView);
            this.panel_3D_LORRETOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_3D_LORRETOR.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.OpenGL;
            this.panel_3D_LORRETOR.Location = new System.Drawing.Point(0, 0);
            this.panel_3D_LORRETOR.Name = "panel_3D_LORRETOR";
            this.panel_3D_LORRETOR.Size = new System.Drawing.Size(1176, 166);
            this.panel_3D_LORRETOR.TabIndex = 0;
            this.panel_3D_LORRETOR.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.panel_3D_LORRETOR_Render);
            this.panel_3D_LORRETOR.Resize += new System.EventHandler(this.panel_3D_LORRETOR_Resize);
            // 
            // pictureBoxLORRETORAxisLock
            // 
            this.pictureBoxLORRETORAxisLock.BackColor = System.Drawing.Color.White;
            this.pictureBoxLORRETORAxisLock.Image = global::SolraVio.Properties.Resources.LockRotation_20;
            this.pictureBoxLORRETORAxisLock.Location = new System.Drawing.Point(3, 28);
            this.pictureBoxLORRETORAxisLock.Name = "pictureBoxLORRETORAxisLock";
            this.pictureBoxLORRETORAxisLock.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLORRETORAxisLock.TabIndex = 14;
            this.pictureBoxLORRETORAxisLock.TabStop = false;
            this.pictureBoxLORRETORAxisLock.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLORRETORAxisLock_MouseClick);
            // 
            // pictureBoxLORRETORBottomView
            // 
            this.pictureBoxLORRETORBottomView.BackColor = System.Drawing.Color.White;
            this.pictureBoxLORRETORBottomView.Image = global::SolraVio.Properties.Resources.Bottom_View_24;
            this.pictureBoxLORRETORBottomView.Location = new System.Drawing.Point(78, 3);
            this.pictureBoxLORRETORBottomView.Name = "pictureBoxLORRETORBottomView";
            this.pictureBoxLORRETORBottomView.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLORRETORBottomView.TabIndex = 13;
            this.pictureBoxLORRETORBottomView.TabStop = false;
            this.pictureBoxLORRETORBottomView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLORRETORBottomView_MouseClick);
            // 
            // pictureBoxLORRETORBackView
            // 
            this.pictureBoxLORRETORBackView.BackColor = System.Drawing.Color.White;
            this.pictureBoxLORRETORBackView.Image = global::SolraVio.Properties.Resources.back_View_24;
            this.pictureBoxLORRETORBackView.Location = new System.Drawing.Point(28, 3);
            this.pictureBoxLORRETORBackView.Name = "pictureBoxLORRETORBackView";
            this.pictureBoxLORRETORBackView.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLORRETORBackView.TabIndex = 12;
            this.pictureBoxLORRETORBackView.TabStop = false;
            this.pictureBoxLORRETORBackView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLORRETORBackView_MouseClick);
            // 
            // pictureBoxLORRETORTopView
            // 
            this.pictureBoxLORRETORTopView.BackColor = System.Drawing.Color.White;
            this.pictureBoxLORRETORTopView.Image = global::SolraVio.Properties.Resources.Orthogonal_Views_24_up;
            this.pictureBoxLORRETORTopView.Location = new System.Drawing.Point(53, 3);
            this.pictureBoxLORRETORTopView.Name = "pictureBoxLORRETORTopView";
            this.pictureBoxLORRETORTopView.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLORRETORTopView.TabIndex = 11;
            this.pictureBoxLORRETORTopView.TabStop = false;
            this.pictureBoxLORRETORTopView.Tag = "";
            this.pictureBoxLORRETORTopView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLORRETORTopView_MouseClick);
            // 
            // pictureBoxLORRETORFrontView
            // 
            this.pictureBoxLORRETORFrontView.BackColor = System.Drawing.Color.White;
            this.pictureBoxLORRETORFrontView.Image = global::SolraVio.Properties.Resources.Orthogonal_Views_24_front;
            this.pictureBoxLORRETORFrontView.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxLORRETORFrontView.Name = "pictureBoxLORRETORFrontView";
            this.pictureBoxLORRETORFrontView.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLORRETORFrontView.TabIndex = 10;
            this.pictureBoxLORRETORFrontView.TabStop = false;
            this.pictureBoxLORRETORFrontView.Tag = "";
            this.pictureBoxLORRETORFrontView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLORRETORFrontView_MouseClick);
            // 
            // tcp_variables
            // 
            this.tcp_variables.Location = new System.Drawing.Point(4, 22);
            this.tcp_variables.Name = "tcp_variables";
            this.tcp_variables.Padding = new System.Windows.Forms.Padding(3);
            this.tcp_variables.Size = new System.Drawing.Size(1182, 172);
            this.tcp_variables.TabIndex = 4;
            this.tcp_variables.Text = "_Variables";
            this.tcp_variables.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(474, 698);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 43;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCrossSectionVertical);
            this.tabControl1.Controls.Add(this.tab_LORRETOR);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(474, 698);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabCrossSectionVertical
            // 
            this.tabCrossSectionVertical.Controls.Add(this.splitContainerCrossSectionVertical);
            this.tabCrossSectionVertical.Location = new System.Drawing.Point(4, 22);
            this.tabCrossSectionVertical.Name = "tabCrossSectionVertical";
            this.tabCrossSectionVertical.Padding = new System.Windows.Forms.Padding(3);
            this.tabCrossSectionVertical.Size = new System.Drawing.Size(466, 672);
            this.tabCrossSectionVertical.TabIndex = 0;
            this.tabCrossSectionVertical.Text = "_Cross Section";
            this.tabCrossSectionVertical.UseVisualStyleBackColor = true;
            // 
            // splitContainerCrossSectionVertical
            // 
            this.splitContainerCrossSectionVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCrossSectionVertical.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerCrossSectionVertical.IsSplitterFixed = true;
            this.splitContainerCrossSectionVertical.Location = new System.Drawing.Point(3, 3);
            this.splitContainerCrossSectionVertical.Name = "splitContainerCrossSectionVertical";
            this.splitContainerCrossSectionVertical.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCrossSectionVertical.Panel1
            // 
            this.splitContainerCrossSectionVertical.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerCrossSectionVertical.Panel1.Controls.Add(this.checkboxNone);
            this.splitContainerCrossSectionVertical.Panel1.Controls.Add(this.checkboxSimple);
            this.splitContainerCrossSectionVertical.Panel1.Controls.Add(this.checkboxDetailed);
            this.splitContainerCrossSectionVertical.Panel1MinSize = 27;
            // 
            // splitContainerCrossSectionVertical.Panel2
            // 
            this.splitContainerCrossSectionVertical.Panel2.Controls.Add(this.panel_VerticalCrossSection);
            this.splitContainerCrossSectionVertical.Size = new System.Drawing.Size(460, 666);
            this.splitContainerCrossSectionVertical.SplitterDistance = 27;
            this.splitContainerCrossSectionVertical.SplitterWidth = 1;
            this.splitContainerCrossSectionVertical.TabIndex = 24;
            // 
            // checkboxNone
            // 
            this.checkboxNone.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkboxNone.Location = new System.Drawing.Point(3, 3);
            this.checkboxNone.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkboxNone.Name = "checkboxNone";
            this.checkboxNone.Size = new System.Drawing.Size(120, 21);
            this.checkboxNone.TabIndex = 0;
            this.checkboxNone.Text = "_None";
            this.checkboxNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkboxNone.UseVisualStyleBackColor = true;
            this.checkboxNone.CheckedChanged += new System.EventHandler(this.evNoneDiemnsionClick);
            // 
            // checkboxSimple
            // 
            this.checkboxSimple.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkboxSimple.Location = new System.Drawing.Point(123, 3);
            this.checkboxSimple.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkboxSimple.Name = "checkboxSimple";
            this.checkboxSimple.Size = new System.Drawing.Size(120, 21);
            this.checkboxSimple.TabIndex = 1;
            this.checkboxSimple.Text = "_Simple";
            this.checkboxSimple.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkboxSimple.UseVisualStyleBackColor = true;
            this.checkboxSimple.CheckedChanged += new System.EventHandler(this.evSimpleDiemnsionClick);
            // 
            // checkboxDetailed
            // 
            this.checkboxDetailed.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkboxDetailed.Location = new System.Drawing.Point(243, 3);
            this.checkboxDetailed.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkboxDetailed.Name = "checkboxDetailed";
            this.checkboxDetailed.Size = new System.Drawing.Size(120, 21);
            this.checkboxDetailed.TabIndex = 2;
            this.checkboxDetailed.Text = "_Detailed";
            this.checkboxDetailed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkboxDetailed.UseVisualStyleBackColor = true;
            this.checkboxDetailed.CheckedChanged += new System.EventHandler(this.evDetailedDiemnsionClick);
            // 
            // panel_VerticalCrossSection
            // 
            this.panel_VerticalCrossSection.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.panel_VerticalCrossSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_VerticalCrossSection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_VerticalCrossSection.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.OpenGL2;
            this.panel_VerticalCrossSection.Location = new System.Drawing.Point(0, 0);
            this.panel_VerticalCrossSection.Name = "panel_VerticalCrossSection";
            this.panel_VerticalCrossSection.Size = new System.Drawing.Size(460, 638);
            this.panel_VerticalCrossSection.TabIndex = 23;
            this.panel_VerticalCrossSection.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.Panel_VerticalCrossSection_Render);
            this.panel_VerticalCrossSection.SizeChanged += new System.EventHandler(this.panel_VerticalCrossSection_Resize);
            // 
            // tab_LORRETOR
            // 
            this.tab_LORRETOR.Controls.Add(this.splitContainer4);
            this.tab_LORRETOR.Location = new System.Drawing.Point(4, 22);
            this.tab_LORRETOR.Name = "tab_LORRETOR";
            this.tab_LORRETOR.Padding = new System.Windows.Forms.Padding(3);
            this.tab_LORRETOR.Size = new System.Drawing.Size(466, 672);
            this.tab_LORRETOR.TabIndex = 1;
            this.tab_LORRETOR.Text = "_LORRETOR Treatments";
            this.tab_LORRETOR.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.IntegratorButton);
            this.splitContainer4.Panel1.Controls.Add(this.clientButton);
            this.splitContainer4.Panel1.Controls.Add(this.treatmentTreeView);
            this.splitContainer4.Size = new System.Drawing.Size(460, 666);
            this.splitContainer4.SplitterDistance = 289;
            this.splitContainer4.TabIndex = 44;
            // 
            // IntegratorButton
            // 
            this.IntegratorButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.IntegratorButton.Location = new System.Drawing.Point(335, 0);
            this.IntegratorButton.Name = "IntegratorButton";
            this.IntegratorButton.Size = new System.Drawing.Size(125, 0);
            this.IntegratorButton.TabIndex = 2;
            this.IntegratorButton.Text = "Integrator";
            this.IntegratorButton.UseVisualStyleBackColor = true;
            this.IntegratorButton.Click += new System.EventHandler(this.IntegratorButton_Click);
            // 
            // clientButton
            // 
            this.clientButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.clientButton.Location = new System.Drawing.Point(0, 0);
            this.clientButton.Name = "clientButton";
            this.clientButton.Size = new System.Drawing.Size(112, 0);
            this.clientButton.TabIndex = 1;
            this.clientButton.Text = "Client";
            this.clientButton.UseVisualStyleBackColor = true;
            // 
            // treatmentTreeView
            // 
            this.treatmentTreeView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.treatmentTreeView.Location = new System.Drawing.Point(0, -40);
            this.treatmentTreeView.Name = "treatmentTreeView";
            this.treatmentTreeView.Size = new System.Drawing.Size(460, 329);
            this.treatmentTreeView.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btStructureXplorer);
            this.panel1.Controls.Add(this.btWarning);
            this.panel1.Controls.Add(this.pCrossSection);
            this.panel1.Controls.Add(this.separator5);
            this.panel1.Controls.Add(this.panelDisplay);
            this.panel1.Controls.Add(this.separator3);
            this.panel1.Controls.Add(this.panelExecution);
            this.panel1.Controls.Add(this.separator2);
            this.panel1.Controls.Add(this.p_geometryTools);
            this.panel1.Controls.Add(this.separator1);
            this.panel1.Controls.Add(this.p_SelectionMode);
            this.panel1.Controls.Add(this.separator4);
            this.panel1.Controls.Add(this.p_undoRedo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1668, 60);
            this.panel1.TabIndex = 65;
            // 
            // btStructureXplorer
            // 
            this.btStructureXplorer.Dock = System.Windows.Forms.DockStyle.Left;
            this.btStructureXplorer.FlatAppearance.BorderSize = 0;
            this.btStructureXplorer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btStructureXplorer.Image = global::SolraVio.Properties.Resources.icons8_informatics_32;
            this.btStructureXplorer.Location = new System.Drawing.Point(1455, 0);
            this.btStructureXplorer.Name = "btStructureXplorer";
            this.btStructureXplorer.Size = new System.Drawing.Size(32, 60);
            this.btStructureXplorer.TabIndex = 11;
            this.tt_main.SetToolTip(this.btStructureXplorer, "__Structure Explorer");
            this.btStructureXplorer.UseVisualStyleBackColor = true;
            this.btStructureXplorer.Visible = false;
            this.btStructureXplorer.Click += new System.EventHandler(this.btStructureXplorer_Click);
            // 
            // btWarning
            // 
            this.btWarning.Dock = System.Windows.Forms.DockStyle.Left;
            this.btWarning.FlatAppearance.BorderSize = 0;
            this.btWarning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWarning.Image = ((System.Drawing.Image)(resources.GetObject("btWarning.Image")));
            this.btWarning.Location = new System.Drawing.Point(1423, 0);
            this.btWarning.Name = "btWarning";
            this.btWarning.Size = new System.Drawing.Size(32, 60);
            this.btWarning.TabIndex = 73;
            this.btWarning.UseVisualStyleBackColor = true;
            this.btWarning.Visible = false;
            // 
            // pCrossSection
            // 
            this.pCrossSection.AutoSize = true;
            this.pCrossSection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pCrossSection.Controls.Add(this.lCrossSection);
            this.pCrossSection.Controls.Add(this.pCrossSectionButtons);
            this.pCrossSection.Dock = System.Windows.Forms.DockStyle.Left;
            this.pCrossSection.Location = new System.Drawing.Point(1280, 0);
            this.pCrossSection.MinimumSize = new System.Drawing.Size(0, 50);
            this.pCrossSection.Name = "pCrossSection";
            this.pCrossSection.Size = new System.Drawing.Size(143, 60);
            this.pCrossSection.TabIndex = 9;
            // 
            // lCrossSection
            // 
            this.lCrossSection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lCrossSection.Location = new System.Drawing.Point(0, 47);
            this.lCrossSection.Name = "lCrossSection";
            this.lCrossSection.Size = new System.Drawing.Size(143, 13);
            this.lCrossSection.TabIndex = 0;
            this.lCrossSection.Text = "__Cross Section";
            this.lCrossSection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCrossSectionButtons
            // 
            this.pCrossSectionButtons.AutoSize = true;
            this.pCrossSectionButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pCrossSectionButtons.Controls.Add(this.btnCrossSectionShrink);
            this.pCrossSectionButtons.Controls.Add(this.btnCrossSectionPartial);
            this.pCrossSectionButtons.Controls.Add(this.btnCrossSectionComplete);
            this.pCrossSectionButtons.Controls.Add(this.btnCrossSectionStop);
            this.pCrossSectionButtons.Location = new System.Drawing.Point(3, 3);
            this.pCrossSectionButtons.MinimumSize = new System.Drawing.Size(0, 45);
            this.pCrossSectionButtons.Name = "pCrossSectionButtons";
            this.pCrossSectionButtons.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pCrossSectionButtons.Size = new System.Drawing.Size(137, 48);
            this.pCrossSectionButtons.TabIndex = 2;
            // 
            // btnCrossSectionShrink
            // 
            this.btnCrossSectionShrink.Enabled = false;
            this.btnCrossSectionShrink.FlatAppearance.BorderSize = 0;
            this.btnCrossSectionShrink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCrossSectionShrink.Image = global::SolraVio.Properties.Resources.icons8_compress_32;
            this.btnCrossSectionShrink.Location = new System.Drawing.Point(3, 0);
            this.btnCrossSectionShrink.Name = "btnCrossSectionShrink";
            this.btnCrossSectionShrink.Size = new System.Drawing.Size(32, 45);
            this.btnCrossSectionShrink.TabIndex = 0;
            this.tt_main.SetToolTip(this.btnCrossSectionShrink, "__Shrink Cross Section");
            this.btnCrossSectionShrink.UseVisualStyleBackColor = true;
            this.btnCrossSectionShrink.Click += new System.EventHandler(this.evCrossSectionShrink);
            // 
            // btnCrossSectionPartial
            // 
            this.btnCrossSectionPartial.Enabled = false;
            this.btnCrossSectionPartial.FlatAppearance.BorderSize = 0;
            this.btnCrossSectionPartial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCrossSectionPartial.Image = ((System.Drawing.Image)(resources.GetObject("btnCrossSectionPartial.Image")));
            this.btnCrossSectionPartial.Location = new System.Drawing.Point(35, 0);
            this.btnCrossSectionPartial.Name = "btnCrossSectionPartial";
            this.btnCrossSectionPartial.Size = new System.Drawing.Size(32, 45);
            this.btnCrossSectionPartial.TabIndex = 1;
            this.tt_main.SetToolTip(this.btnCrossSectionPartial, "__Start Partial Cross Section");
            this.btnCrossSectionPartial.UseVisualStyleBackColor = true;
            this.btnCrossSectionPartial.Click += new System.EventHandler(this.evCrossSectionPartial);
            // 
            // btnCrossSectionComplete
            // 
            this.btnCrossSectionComplete.Enabled = false;
            this.btnCrossSectionComplete.FlatAppearance.BorderSize = 0;
            this.btnCrossSectionComplete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCrossSectionComplete.Image = ((System.Drawing.Image)(resources.GetObject("btnCrossSectionComplete.Image")));
            this.btnCrossSectionComplete.Location = new System.Drawing.Point(67, 0);
            this.btnCrossSectionComplete.Name = "btnCrossSectionComplete";
            this.btnCrossSectionComplete.Size = new System.Drawing.Size(32, 45);
            this.btnCrossSectionComplete.TabIndex = 2;
            this.tt_main.SetToolTip(this.btnCrossSectionComplete, "__Start Complete Cross Section");
            this.btnCrossSectionComplete.UseVisualStyleBackColor = true;
            this.btnCrossSectionComplete.Click += new System.EventHandler(this.evCrossSectionComplete);
            // 
            // btnCrossSectionStop
            // 
            this.btnCrossSectionStop.FlatAppearance.BorderSize = 0;
            this.btnCrossSectionStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCrossSectionStop.Image = ((System.Drawing.Image)(resources.GetObject("btnCrossSectionStop.Image")));
            this.btnCrossSectionStop.Location = new System.Drawing.Point(99, 0);
            this.btnCrossSectionStop.Name = "btnCrossSectionStop";
            this.btnCrossSectionStop.Size = new System.Drawing.Size(32, 45);
            this.btnCrossSectionStop.TabIndex = 3;
            this.tt_main.SetToolTip(this.btnCrossSectionStop, "__Stop Cross Section");
            this.btnCrossSectionStop.UseVisualStyleBackColor = true;
            this.btnCrossSectionStop.Visible = false;
            this.btnCrossSectionStop.Click += new System.EventHandler(this.evCrossSectionStop);
            // 
            // separator5
            // 
            this.separator5.AutoSize = true;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.BackColor = System.Drawing.Color.Transparent;
            this.separator5.Controls.Add(this.panel9);
            this.separator5.Dock = System.Windows.Forms.DockStyle.Left;
            this.separator5.Location = new System.Drawing.Point(1278, 0);
            this.separator5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.separator5.MinimumSize = new System.Drawing.Size(2, 40);
            this.separator5.Name = "separator5";
            this.separator5.Size = new System.Drawing.Size(2, 60);
            this.separator5.TabIndex = 15;
            // 
            // panel9
            // 
            this.panel9.AutoSize = true;
            this.panel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel9.BackColor = System.Drawing.Color.Silver;
            this.panel9.Location = new System.Drawing.Point(0, 7);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.MaximumSize = new System.Drawing.Size(1, 42);
            this.panel9.MinimumSize = new System.Drawing.Size(1, 42);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1, 42);
            this.panel9.TabIndex = 14;
            // 
            // panelDisplay
            // 
            this.panelDisplay.AutoSize = true;
            this.panelDisplay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDisplay.Controls.Add(this.labelDisplay);
            this.panelDisplay.Controls.Add(this.panel6);
            this.panelDisplay.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDisplay.Location = new System.Drawing.Point(1158, 0);
            this.panelDisplay.MinimumSize = new System.Drawing.Size(0, 50);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(120, 60);
            this.panelDisplay.TabIndex = 8;
            // 
            // labelDisplay
            // 
            this.labelDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelDisplay.Location = new System.Drawing.Point(0, 47);
            this.labelDisplay.Name = "labelDisplay";
            this.labelDisplay.Size = new System.Drawing.Size(120, 13);
            this.labelDisplay.TabIndex = 0;
            this.labelDisplay.Text = "__Display";
            this.labelDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.AutoSize = true;
            this.panel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel6.Controls.Add(this.btnAdditionalDimensions);
            this.panel6.Controls.Add(this.btn_saveView);
            this.panel6.Controls.Add(this.bt_dimensions);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.MinimumSize = new System.Drawing.Size(0, 45);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel6.Size = new System.Drawing.Size(114, 45);
            this.panel6.TabIndex = 2;
            // 
            // btnAdditionalDimensions
            // 
            this.btnAdditionalDimensions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdditionalDimensions.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAdditionalDimensions.FlatAppearance.BorderSize = 0;
            this.btnAdditionalDimensions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdditionalDimensions.Image = global::SolraVio.Properties.Resources.blue_porte_ouverte_32;
            this.btnAdditionalDimensions.Location = new System.Drawing.Point(75, 0);
            this.btnAdditionalDimensions.Name = "btnAdditionalDimensions";
            this.btnAdditionalDimensions.Size = new System.Drawing.Size(36, 45);
            this.btnAdditionalDimensions.TabIndex = 4;
            this.tt_main.SetToolTip(this.btnAdditionalDimensions, "__Additional dimensions");
            this.btnAdditionalDimensions.UseVisualStyleBackColor = true;
            this.btnAdditionalDimensions.Visible = false;
            this.btnAdditionalDimensions.Click += new System.EventHandler(this.btnAdditionalDimensions_Click);
            // 
            // btn_saveView
            // 
            this.btn_saveView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_saveView.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_saveView.FlatAppearance.BorderSize = 0;
            this.btn_saveView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_saveView.Image = ((System.Drawing.Image)(resources.GetObject("btn_saveView.Image")));
            this.btn_saveView.Location = new System.Drawing.Point(39, 0);
            this.btn_saveView.Name = "btn_saveView";
            this.btn_saveView.Size = new System.Drawing.Size(36, 45);
            this.btn_saveView.TabIndex = 3;
            this.tt_main.SetToolTip(this.btn_saveView, "__Start Partial Cross Section");
            this.btn_saveView.UseVisualStyleBackColor = true;
            this.btn_saveView.Click += new System.EventHandler(this.btnSaveView_Click);
            // 
            // bt_dimensions
            // 
            this.bt_dimensions.Appearance = System.Windows.Forms.Appearance.Button;
            this.bt_dimensions.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.bt_dimensions.CurrentMenuItem = this.tsmi_calcDim;
            this.bt_dimensions.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_dimensions.ExecuteSelectedChildMethod = true;
            this.bt_dimensions.FixedImageSize = new System.Drawing.Size(30, 30);
            this.bt_dimensions.FlatAppearance.BorderSize = 0;
            this.bt_dimensions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_dimensions.ForceFirstItem = true;
            this.bt_dimensions.Image = ((System.Drawing.Image)(resources.GetObject("bt_dimensions.Image")));
            this.bt_dimensions.Location = new System.Drawing.Point(3, 0);
            this.bt_dimensions.MenuAreaWidth = 12;
            this.bt_dimensions.MenuStrip = this.ms_dimension;
            this.bt_dimensions.Name = "bt_dimensions";
            this.bt_dimensions.PerformCurrentMenuItemClick = false;
            this.bt_dimensions.Size = new System.Drawing.Size(36, 45);
            this.bt_dimensions.TabIndex = 2;
            this.tt_main.SetToolTip(this.bt_dimensions, "__Change dimensions");
            this.bt_dimensions.UseVisualStyleBackColor = false;
            this.bt_dimensions.Click += new System.EventHandler(this.bt_dimensions_Click);
            // 
            // tsmi_calcDim
            // 
            this.tsmi_calcDim.CheckOnClick = true;
            this.tsmi_calcDim.Name = "tsmi_calcDim";
            this.tsmi_calcDim.Size = new System.Drawing.Size(226, 22);
            this.tsmi_calcDim.Text = "__Calculated dimensions";
            this.tsmi_calcDim.CheckedChanged += new System.EventHandler(this.ms_globalDim_CheckedChanged);
            // 
            // ms_dimension
            // 
            this.ms_dimension.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ms_dimension.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_displayDimension,
            this.tsmi_calcDim,
            this.tsmi_MeasureFromOutside,
            this.edgeIDsToolStripMenuItem,
            this.nodeIDsToolStripMenuItem,
            this.infillIDsToolStripMenuItem});
            this.ms_dimension.Name = "ms_dimension";
            this.ms_dimension.ShowCheckMargin = true;
            this.ms_dimension.Size = new System.Drawing.Size(227, 136);
            this.ms_dimension.Opening += new System.ComponentModel.CancelEventHandler(this.ms_dimension_Opening);
            // 
            // tsmi_displayDimension
            // 
            this.tsmi_displayDimension.CheckOnClick = true;
            this.tsmi_displayDimension.Name = "tsmi_displayDimension";
            this.tsmi_displayDimension.Size = new System.Drawing.Size(226, 22);
            this.tsmi_displayDimension.Text = "__Display dimensions";
            this.tsmi_displayDimension.CheckedChanged += new System.EventHandler(this.ms_globalDim_CheckedChanged);
            this.tsmi_displayDimension.Click += new System.EventHandler(this.gridDimensionsToolStripMenuItem_Click);
            // 
            // tsmi_MeasureFromOutside
            // 
            this.tsmi_MeasureFromOutside.CheckOnClick = true;
            this.tsmi_MeasureFromOutside.Name = "tsmi_MeasureFromOutside";
            this.tsmi_MeasureFromOutside.Size = new System.Drawing.Size(226, 22);
            this.tsmi_MeasureFromOutside.Text = "__Measure from outside";
            this.tsmi_MeasureFromOutside.CheckedChanged += new System.EventHandler(this.ms_globalDim_CheckedChanged);
            // 
            // edgeIDsToolStripMenuItem
            // 
            this.edgeIDsToolStripMenuItem.Name = "edgeIDsToolStripMenuItem";
            this.edgeIDsToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.edgeIDsToolStripMenuItem.Text = "__Edge IDs";
            this.edgeIDsToolStripMenuItem.Visible = false;
            this.edgeIDsToolStripMenuItem.Click += new System.EventHandler(this.edgeIDsToolStripMenuItem_Click);
            // 
            // nodeIDsToolStripMenuItem
            // 
            this.nodeIDsToolStripMenuItem.Name = "nodeIDsToolStripMenuItem";
            this.nodeIDsToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.nodeIDsToolStripMenuItem.Text = "__Node IDs";
            this.nodeIDsToolStripMenuItem.Visible = false;
            this.nodeIDsToolStripMenuItem.Click += new System.EventHandler(this.nodeIDsToolStripMenuItem_Click);
            // 
            // infillIDsToolStripMenuItem
            // 
            this.infillIDsToolStripMenuItem.Name = "infillIDsToolStripMenuItem";
            this.infillIDsToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.infillIDsToolStripMenuItem.Text = "__Infill IDs";
            this.infillIDsToolStripMenuItem.Visible = false;
            this.infillIDsToolStripMenuItem.Click += new System.EventHandler(this.infillIDsToolStripMenuItem_Click);
            // 
            // separator3
            // 
            this.separator3.AutoSize = true;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.BackColor = System.Drawing.Color.Transparent;
            this.separator3.Controls.Add(this.panel12);
            this.separator3.Dock = System.Windows.Forms.DockStyle.Left;
            this.separator3.Location = new System.Drawing.Point(1156, 0);
            this.separator3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.separator3.MinimumSize = new System.Drawing.Size(2, 40);
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(2, 60);
            this.separator3.TabIndex = 14;
            // 
            // panel12
            // 
            this.panel12.AutoSize = true;
            this.panel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel12.BackColor = System.Drawing.Color.Silver;
            this.panel12.Location = new System.Drawing.Point(0, 7);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.MaximumSize = new System.Drawing.Size(1, 42);
            this.panel12.MinimumSize = new System.Drawing.Size(1, 42);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1, 42);
            this.panel12.TabIndex = 14;
            // 
            // panelExecution
            // 
            this.panelExecution.AutoSize = true;
            this.panelExecution.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelExecution.Controls.Add(this.panel4);
            this.panelExecution.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelExecution.Location = new System.Drawing.Point(1072, 0);
            this.panelExecution.MinimumSize = new System.Drawing.Size(0, 50);
            this.panelExecution.Name = "panelExecution";
            this.panelExecution.Size = new System.Drawing.Size(84, 60);
            this.panelExecution.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.AutoSize = true;
            this.panel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel4.Controls.Add(this.bt_backToEditMode);
            this.panel4.Controls.Add(this.buttonExecute);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.MinimumSize = new System.Drawing.Size(0, 45);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel4.Size = new System.Drawing.Size(78, 45);
            this.panel4.TabIndex = 2;
            // 
            // bt_backToEditMode
            // 
            this.bt_backToEditMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_backToEditMode.FlatAppearance.BorderSize = 0;
            this.bt_backToEditMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_backToEditMode.Image = ((System.Drawing.Image)(resources.GetObject("bt_backToEditMode.Image")));
            this.bt_backToEditMode.Location = new System.Drawing.Point(39, 0);
            this.bt_backToEditMode.Name = "bt_backToEditMode";
            this.bt_backToEditMode.Size = new System.Drawing.Size(36, 45);
            this.bt_backToEditMode.TabIndex = 2;
            this.tt_main.SetToolTip(this.bt_backToEditMode, "__Back to edit mode");
            this.bt_backToEditMode.UseVisualStyleBackColor = true;
            this.bt_backToEditMode.Visible = false;
            this.bt_backToEditMode.Click += new System.EventHandler(this.bt_backToEditMode_Click);
            // 
            // buttonExecute
            // 
            this.buttonExecute.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonExecute.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.buttonExecute.AutoSize = true;
            this.buttonExecute.BackColor = System.Drawing.Color.Transparent;
            this.buttonExecute.CurrentMenuItem = this.buttonXF40;
            this.buttonExecute.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonExecute.ExecuteSelectedChildMethod = true;
            this.buttonExecute.FixedImageSize = new System.Drawing.Size(30, 30);
            this.buttonExecute.FlatAppearance.BorderSize = 0;
            this.buttonExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExecute.ForceFirstItem = true;
            this.buttonExecute.Image = ((System.Drawing.Image)(resources.GetObject("buttonExecute.Image")));
            this.buttonExecute.Location = new System.Drawing.Point(3, 0);
            this.buttonExecute.ManageCurrentSelection = true;
            this.buttonExecute.MenuAreaWidth = 12;
            this.buttonExecute.MenuStrip = this.ExecuteMenuStrip;
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.PerformCurrentMenuItemClick = false;
            this.buttonExecute.Size = new System.Drawing.Size(36, 45);
            this.buttonExecute.TabIndex = 14;
            this.tt_main.SetToolTip(this.buttonExecute, "__Execute");
            this.buttonExecute.UseVisualStyleBackColor = true;
            this.buttonExecute.Click += new System.EventHandler(this.ButtonExecute_Click);
            // 
            // buttonXF40
            // 
            this.buttonXF40.Checked = true;
            this.buttonXF40.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonXF40.Image = ((System.Drawing.Image)(resources.GetObject("buttonXF40.Image")));
            this.buttonXF40.Name = "buttonXF40";
            this.buttonXF40.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.buttonXF40.Size = new System.Drawing.Size(243, 26);
            this.buttonXF40.Click += new System.EventHandler(this.btnF40_Click);
            // 
            // ExecuteMenuStrip
            // 
            this.ExecuteMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ExecuteMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonXF40,
            this.buttonXF40HD,
            this.buttonExecLORRETOR,
            this.buttonExecPMCHD,
            this.buttonExecCalcStatic,
            this.buttonExecResultStatic});
            this.ExecuteMenuStrip.Name = "ExecuteMenuStrip";
            this.ExecuteMenuStrip.Size = new System.Drawing.Size(244, 160);
            this.ExecuteMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ExecuteMenuStrip_Opening);
            // 
            // buttonXF40HD
            // 
            this.buttonXF40HD.Image = ((System.Drawing.Image)(resources.GetObject("buttonXF40HD.Image")));
            this.buttonXF40HD.Name = "buttonXF40HD";
            this.buttonXF40HD.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.buttonXF40HD.Size = new System.Drawing.Size(243, 26);
            this.buttonXF40HD.Text = "__Execute";
            this.buttonXF40HD.Click += new System.EventHandler(this.btnF40HD_Click);
            // 
            // buttonExecLORRETOR
            // 
            this.buttonExecLORRETOR.Image = ((System.Drawing.Image)(resources.GetObject("buttonExecLORRETOR.Image")));
            this.buttonExecLORRETOR.Name = "buttonExecLORRETOR";
            this.buttonExecLORRETOR.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.buttonExecLORRETOR.Size = new System.Drawing.Size(243, 26);
            this.buttonExecLORRETOR.Text = "__Execute LORRETOR";
            this.buttonExecLORRETOR.Click += new System.EventHandler(this.buttonExecLORRETOR_Click);
            // 
            // buttonExecPMCHD
            // 
            this.buttonExecPMCHD.Image = ((System.Drawing.Image)(resources.GetObject("buttonExecPMCHD.Image")));
            this.buttonExecPMCHD.Name = "buttonExecPMCHD";
            this.buttonExecPMCHD.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.buttonExecPMCHD.Size = new System.Drawing.Size(243, 26);
            this.buttonExecPMCHD.Text = "__Execute LORRETOR HD";
            this.buttonExecPMCHD.Click += new System.EventHandler(this.buttonExecPMCHD_Click);
            // 
            // buttonExecCalcStatic
            // 
            this.buttonExecCalcStatic.Image = global::SolraVio.Properties.Resources.executeStatic;
            this.buttonExecCalcStatic.Name = "buttonExecCalcStatic";
            this.buttonExecCalcStatic.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.buttonExecCalcStatic.Size = new System.Drawing.Size(243, 26);
            this.buttonExecCalcStatic.Text = "__Execute Static Calculation";
            this.buttonExecCalcStatic.Click += new System.EventHandler(this.buttonExecCalcStatic_Click);
            // 
            // buttonExecResultStatic
            // 
            this.buttonExecResultStatic.Image = global::SolraVio.Properties.Resources.StaticResultView_32;
            this.buttonExecResultStatic.Name = "buttonExecResultStatic";
            this.buttonExecResultStatic.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.buttonExecResultStatic.Size = new System.Drawing.Size(243, 26);
            this.buttonExecResultStatic.Text = "__Execute Static Result";
            this.buttonExecResultStatic.Click += new System.EventHandler(this.buttonExecResultStatic_Click);
            // 
            // separator2
            // 
            this.separator2.AutoSize = true;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.BackColor = System.Drawing.Color.Transparent;
            this.separator2.Controls.Add(this.panel11);
            this.separator2.Dock = System.Windows.Forms.DockStyle.Left;
            this.separator2.Location = new System.Drawing.Point(1070, 0);
            this.separator2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.separator2.MinimumSize = new System.Drawing.Size(2, 40);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(2, 60);
            this.separator2.TabIndex = 13;
            // 
            // panel11
            // 
            this.panel11.AutoSize = true;
            this.panel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel11.BackColor = System.Drawing.Color.Silver;
            this.panel11.Location = new System.Drawing.Point(0, 7);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.MaximumSize = new System.Drawing.Size(1, 42);
            this.panel11.MinimumSize = new System.Drawing.Size(1, 42);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1, 42);
            this.panel11.TabIndex = 14;
            // 
            // p_geometryTools
            // 
            this.p_geometryTools.AutoSize = true;
            this.p_geometryTools.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_geometryTools.Controls.Add(this.labelGeomTools);
            this.p_geometryTools.Controls.Add(this.panel8);
            this.p_geometryTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.p_geometryTools.Location = new System.Drawing.Point(394, 0);
            this.p_geometryTools.MinimumSize = new System.Drawing.Size(0, 50);
            this.p_geometryTools.Name = "p_geometryTools";
            this.p_geometryTools.Size = new System.Drawing.Size(676, 60);
            this.p_geometryTools.TabIndex = 6;
            // 
            // labelGeomTools
            // 
            this.labelGeomTools.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelGeomTools.Location = new System.Drawing.Point(0, 47);
            this.labelGeomTools.Name = "labelGeomTools";
            this.labelGeomTools.Size = new System.Drawing.Size(676, 13);
            this.labelGeomTools.TabIndex = 2;
            this.labelGeomTools.Text = "__Geometry tools";
            this.labelGeomTools.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel8
            // 
            this.panel8.AutoSize = true;
            this.panel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel8.Controls.Add(this.buttonMirror);
            this.panel8.Controls.Add(this.buttonNodesAlignement);
            this.panel8.Controls.Add(this.buttonTrims);
            this.panel8.Controls.Add(this.bt_InfillEqual);
            this.panel8.Controls.Add(this.bt_EdgeMovement);
            this.panel8.Controls.Add(this.bt_EdgeAlignement);
            this.panel8.Controls.Add(this.bt_Slope);
            this.panel8.Controls.Add(this.buttonXCurtainWall);
            this.panel8.Controls.Add(this.bt_FoldEdge);
            this.panel8.Controls.Add(this.buttonStaticLoads);
            this.panel8.Controls.Add(this.buttonSupportRow);
            this.panel8.Controls.Add(this.bt_JointNode);
            this.panel8.Controls.Add(this.bt_AddDiagonal);
            this.panel8.Controls.Add(this.bt_Rafter);
            this.panel8.Controls.Add(this.pictureBoxDepthLevel);
            this.panel8.Controls.Add(this.bt_AddMullion);
            this.panel8.Controls.Add(this.bt_AddTransom);
            this.panel8.Controls.Add(this.bt_createAddonInfill);
            this.panel8.Controls.Add(this.bt_CreateSash);
            this.panel8.Controls.Add(this.bt_CreateGrid);
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.MinimumSize = new System.Drawing.Size(0, 45);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel8.Size = new System.Drawing.Size(670, 45);
            this.panel8.TabIndex = 1;
            // 
            // buttonMirror
            // 
            this.buttonMirror.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonMirror.Enabled = false;
            this.buttonMirror.FlatAppearance.BorderSize = 0;
            this.buttonMirror.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMirror.Image = global::SolraVio.Properties.Resources.icons8_miroir_32;
            this.buttonMirror.Location = new System.Drawing.Point(635, 0);
            this.buttonMirror.Name = "buttonMirror";
            this.buttonMirror.Size = new System.Drawing.Size(32, 45);
            this.buttonMirror.TabIndex = 63;
            this.tt_main.SetToolTip(this.buttonMirror, "__Mirror structure");
            this.buttonMirror.UseVisualStyleBackColor = true;
            this.buttonMirror.Click += new System.EventHandler(this.bt_Mirror_Click);
            // 
            // buttonNodesAlignement
            // 
            this.buttonNodesAlignement.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonNodesAlignement.Enabled = false;
            this.buttonNodesAlignement.FlatAppearance.BorderSize = 0;
            this.buttonNodesAlignement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNodesAlignement.Image = global::SolraVio.Properties.Resources.nodesAlignement_32;
            this.buttonNodesAlignement.Location = new System.Drawing.Point(603, 0);
            this.buttonNodesAlignement.Name = "buttonNodesAlignement";
            this.buttonNodesAlignement.Size = new System.Drawing.Size(32, 45);
            this.buttonNodesAlignement.TabIndex = 13;
            this.tt_main.SetToolTip(this.buttonNodesAlignement, "__Trims");
            this.buttonNodesAlignement.UseVisualStyleBackColor = true;
            this.buttonNodesAlignement.Click += new System.EventHandler(this.bt_nodesAlignement_Click);
            // 
            // buttonTrims
            // 
            this.buttonTrims.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonTrims.FlatAppearance.BorderSize = 0;
            this.buttonTrims.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTrims.Image = ((System.Drawing.Image)(resources.GetObject("buttonTrims.Image")));
            this.buttonTrims.Location = new System.Drawing.Point(571, 0);
            this.buttonTrims.Name = "buttonTrims";
            this.buttonTrims.Size = new System.Drawing.Size(32, 45);
            this.buttonTrims.TabIndex = 2;
            this.tt_main.SetToolTip(this.buttonTrims, "__Trims");
            this.buttonTrims.UseVisualStyleBackColor = true;
            this.buttonTrims.Click += new System.EventHandler(this.buttonTrims_Click);
            // 
            // bt_InfillEqual
            // 
            this.bt_InfillEqual.Appearance = System.Windows.Forms.Appearance.Button;
            this.bt_InfillEqual.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.bt_InfillEqual.AutoSize = true;
            this.bt_InfillEqual.CurrentMenuItem = this.eqDimHeightToolStripMenuItem;
            this.bt_InfillEqual.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_InfillEqual.Enabled = false;
            this.bt_InfillEqual.ExecuteSelectedChildMethod = true;
            this.bt_InfillEqual.FixedImageSize = new System.Drawing.Size(30, 30);
            this.bt_InfillEqual.FlatAppearance.BorderSize = 0;
            this.bt_InfillEqual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_InfillEqual.ForceFirstItem = true;
            this.bt_InfillEqual.Image = ((System.Drawing.Image)(resources.GetObject("bt_InfillEqual.Image")));
            this.bt_InfillEqual.Location = new System.Drawing.Point(535, 0);
            this.bt_InfillEqual.ManageCurrentSelection = true;
            this.bt_InfillEqual.MenuAreaWidth = 12;
            this.bt_InfillEqual.MenuStrip = this.InfillEqualMenuStrip;
            this.bt_InfillEqual.Name = "bt_InfillEqual";
            this.bt_InfillEqual.PerformCurrentMenuItemClick = false;
            this.bt_InfillEqual.Size = new System.Drawing.Size(36, 45);
            this.bt_InfillEqual.TabIndex = 12;
            this.tt_main.SetToolTip(this.bt_InfillEqual, "_Infill Equal");
            this.bt_InfillEqual.UseVisualStyleBackColor = false;
            // 
            // eqDimHeightToolStripMenuItem
            // 
            this.eqDimHeightToolStripMenuItem.Image = global::SolraVio.Properties.Resources.WireframeHeightWindow_32;
            this.eqDimHeightToolStripMenuItem.Name = "eqDimHeightToolStripMenuItem";
            this.eqDimHeightToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.eqDimHeightToolStripMenuItem.Text = "_Equal Dimension Height";
            this.eqDimHeightToolStripMenuItem.Click += new System.EventHandler(this.eqDimHeightToolStripMenuItem_Click);
            this.eqDimHeightToolStripMenuItem.MouseLeave += new System.EventHandler(this.eqDimHeightToolStripMenuItem_MouseLeave);
            this.eqDimHeightToolStripMenuItem.MouseHover += new System.EventHandler(this.eqDimHeightToolStripMenuItem_MouseHover);
            // 
            // InfillEqualMenuStrip
            // 
            this.InfillEqualMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.InfillEqualMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eqDimHeightToolStripMenuItem,
            this.eqDimWidthToolStripMenuItem,
            this.glDimHeightToolStripMenuItem,
            this.glDimWidthToolStripMenuItem,
            this.toolStripSeparator2,
            this.sashDimensionToolStripMenuItem});
            this.InfillEqualMenuStrip.Name = "InfillEqualMenuStrip";
            this.InfillEqualMenuStrip.Size = new System.Drawing.Size(222, 140);
            this.InfillEqualMenuStrip.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.InfillEqualMenuStrip_Closing);
            this.InfillEqualMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.InfillEqualMenuStrip_Opening);
            // 
            // eqDimWidthToolStripMenuItem
            // 
            this.eqDimWidthToolStripMenuItem.Image = global::SolraVio.Properties.Resources.WireframeWidthWindow_32;
            this.eqDimWidthToolStripMenuItem.Name = "eqDimWidthToolStripMenuItem";
            this.eqDimWidthToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.eqDimWidthToolStripMenuItem.Text = "_Equal Dimension Width";
            this.eqDimWidthToolStripMenuItem.Click += new System.EventHandler(this.eqDimWidthToolStripMenuItem_Click);
            this.eqDimWidthToolStripMenuItem.MouseLeave += new System.EventHandler(this.eqDimWidthToolStripMenuItem_MouseLeave);
            this.eqDimWidthToolStripMenuItem.MouseHover += new System.EventHandler(this.eqDimWidthToolStripMenuItem_MouseHover);
            // 
            // glDimHeightToolStripMenuItem
            // 
            this.glDimHeightToolStripMenuItem.Image = global::SolraVio.Properties.Resources.GlazingHeightWindow_32;
            this.glDimHeightToolStripMenuItem.Name = "glDimHeightToolStripMenuItem";
            this.glDimHeightToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.glDimHeightToolStripMenuItem.Text = "_Glazing Dimension Height";
            this.glDimHeightToolStripMenuItem.Click += new System.EventHandler(this.glDimHeightToolStripMenuItem_Click);
            this.glDimHeightToolStripMenuItem.MouseLeave += new System.EventHandler(this.glDimHeightToolStripMenuItem_MouseLeave);
            this.glDimHeightToolStripMenuItem.MouseHover += new System.EventHandler(this.glDimHeightToolStripMenuItem_MouseHover);
            // 
            // glDimWidthToolStripMenuItem
            // 
            this.glDimWidthToolStripMenuItem.Image = global::SolraVio.Properties.Resources.GlazingWidthWindow_32;
            this.glDimWidthToolStripMenuItem.Name = "glDimWidthToolStripMenuItem";
            this.glDimWidthToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.glDimWidthToolStripMenuItem.Text = "_Glazing Dimension Width";
            this.glDimWidthToolStripMenuItem.Click += new System.EventHandler(this.glDimWidthToolStripMenuItem_Click);
            this.glDimWidthToolStripMenuItem.MouseLeave += new System.EventHandler(this.glDimWidthToolStripMenuItem_MouseLeave);
            this.glDimWidthToolStripMenuItem.MouseHover += new System.EventHandler(this.glDimWidthToolStripMenuItem_MouseHover);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // sashDimensionToolStripMenuItem
            // 
            this.sashDimensionToolStripMenuItem.Image = global::SolraVio.Properties.Resources.SashResize_32;
            this.sashDimensionToolStripMenuItem.Name = "sashDimensionToolStripMenuItem";
            this.sashDimensionToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.sashDimensionToolStripMenuItem.Text = "_Sash Dimension";
            this.sashDimensionToolStripMenuItem.Click += new System.EventHandler(this.sashDimensionToolStripMenuItem_Click);
            // 
            // bt_EdgeMovement
            // 
            this.bt_EdgeMovement.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_EdgeMovement.Enabled = false;
            this.bt_EdgeMovement.FlatAppearance.BorderSize = 0;
            this.bt_EdgeMovement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_EdgeMovement.Image = global::SolraVio.Properties.Resources.bt_EdgMovement;
            this.bt_EdgeMovement.Location = new System.Drawing.Point(503, 0);
            this.bt_EdgeMovement.Name = "bt_EdgeMovement";
            this.bt_EdgeMovement.Size = new System.Drawing.Size(32, 45);
            this.bt_EdgeMovement.TabIndex = 64;
            this.tt_main.SetToolTip(this.bt_EdgeMovement, "__Edges movement");
            this.bt_EdgeMovement.UseVisualStyleBackColor = true;
            this.bt_EdgeMovement.Click += new System.EventHandler(this.bt_EdgeMovement_Click);
            // 
            // bt_EdgeAlignement
            // 
            this.bt_EdgeAlignement.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_EdgeAlignement.Enabled = false;
            this.bt_EdgeAlignement.FlatAppearance.BorderSize = 0;
            this.bt_EdgeAlignement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_EdgeAlignement.Image = ((System.Drawing.Image)(resources.GetObject("bt_EdgeAlignement.Image")));
            this.bt_EdgeAlignement.Location = new System.Drawing.Point(471, 0);
            this.bt_EdgeAlignement.Name = "bt_EdgeAlignement";
            this.bt_EdgeAlignement.Size = new System.Drawing.Size(32, 45);
            this.bt_EdgeAlignement.TabIndex = 65;
            this.tt_main.SetToolTip(this.bt_EdgeAlignement, "_Edges alignement");
            this.bt_EdgeAlignement.UseVisualStyleBackColor = true;
            this.bt_EdgeAlignement.Click += new System.EventHandler(this.bt_EdgeAlignement_Click);
            // 
            // bt_Slope
            // 
            this.bt_Slope.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_Slope.Enabled = false;
            this.bt_Slope.FlatAppearance.BorderSize = 0;
            this.bt_Slope.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Slope.Image = global::SolraVio.Properties.Resources.bt_slope;
            this.bt_Slope.Location = new System.Drawing.Point(439, 0);
            this.bt_Slope.Name = "bt_Slope";
            this.bt_Slope.Size = new System.Drawing.Size(32, 45);
            this.bt_Slope.TabIndex = 11;
            this.tt_main.SetToolTip(this.bt_Slope, "__Slope tool");
            this.bt_Slope.UseVisualStyleBackColor = true;
            this.bt_Slope.Click += new System.EventHandler(this.bt_Slope_Click);
            // 
            // buttonXCurtainWall
            // 
            this.buttonXCurtainWall.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonXCurtainWall.FlatAppearance.BorderSize = 0;
            this.buttonXCurtainWall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonXCurtainWall.Image = ((System.Drawing.Image)(resources.GetObject("buttonXCurtainWall.Image")));
            this.buttonXCurtainWall.Location = new System.Drawing.Point(407, 0);
            this.buttonXCurtainWall.Name = "buttonXCurtainWall";
            this.buttonXCurtainWall.Size = new System.Drawing.Size(32, 45);
            this.buttonXCurtainWall.TabIndex = 5;
            this.tt_main.SetToolTip(this.buttonXCurtainWall, "__Import curtain wall");
            this.buttonXCurtainWall.UseVisualStyleBackColor = true;
            this.buttonXCurtainWall.Click += new System.EventHandler(this.buttonXCurtainWall_Click);
            // 
            // bt_FoldEdge
            // 
            this.bt_FoldEdge.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_FoldEdge.Enabled = false;
            this.bt_FoldEdge.FlatAppearance.BorderSize = 0;
            this.bt_FoldEdge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_FoldEdge.Image = global::SolraVio.Properties.Resources.icons8_rotate_right_32;
            this.bt_FoldEdge.Location = new System.Drawing.Point(375, 0);
            this.bt_FoldEdge.Name = "bt_FoldEdge";
            this.bt_FoldEdge.Size = new System.Drawing.Size(32, 45);
            this.bt_FoldEdge.TabIndex = 10;
            this.tt_main.SetToolTip(this.bt_FoldEdge, "__Edge fold");
            this.bt_FoldEdge.UseVisualStyleBackColor = true;
            this.bt_FoldEdge.Click += new System.EventHandler(this.bt_FoldEdge_Click);
            // 
            // buttonStaticLoads
            // 
            this.buttonStaticLoads.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonStaticLoads.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.buttonStaticLoads.AutoSize = true;
            this.buttonStaticLoads.BackColor = System.Drawing.Color.Transparent;
            this.buttonStaticLoads.CurrentMenuItem = this.pointLoadToolStripMenuItem;
            this.buttonStaticLoads.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonStaticLoads.ExecuteSelectedChildMethod = true;
            this.buttonStaticLoads.FixedImageSize = new System.Drawing.Size(30, 30);
            this.buttonStaticLoads.FlatAppearance.BorderSize = 0;
            this.buttonStaticLoads.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStaticLoads.ForceFirstItem = true;
            this.buttonStaticLoads.Image = ((System.Drawing.Image)(resources.GetObject("buttonStaticLoads.Image")));
            this.buttonStaticLoads.Location = new System.Drawing.Point(339, 0);
            this.buttonStaticLoads.ManageCurrentSelection = true;
            this.buttonStaticLoads.MenuAreaWidth = 12;
            this.buttonStaticLoads.MenuStrip = this.StaticLoadsMenuStrip;
            this.buttonStaticLoads.Name = "buttonStaticLoads";
            this.buttonStaticLoads.PerformCurrentMenuItemClick = false;
            this.buttonStaticLoads.Size = new System.Drawing.Size(36, 45);
            this.buttonStaticLoads.TabIndex = 14;
            this.tt_main.SetToolTip(this.buttonStaticLoads, "__Static Loads");
            this.buttonStaticLoads.UseVisualStyleBackColor = true;
            this.buttonStaticLoads.Visible = false;
            this.buttonStaticLoads.Click += new System.EventHandler(this.ButtonStaticLoads_Click);
            // 
            // pointLoadToolStripMenuItem
            // 
            this.pointLoadToolStripMenuItem.Image = global::SolraVio.Properties.Resources.insertPointLoad;
            this.pointLoadToolStripMenuItem.Name = "pointLoadToolStripMenuItem";
            this.pointLoadToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
            this.pointLoadToolStripMenuItem.Text = "__Point Load";
            this.pointLoadToolStripMenuItem.Click += new System.EventHandler(this.pointLoadToolStripMenuItem_Click);
            // 
            // StaticLoadsMenuStrip
            // 
            this.StaticLoadsMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StaticLoadsMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pointLoadToolStripMenuItem,
            this.lineLoadToolStripMenuItem});
            this.StaticLoadsMenuStrip.Name = "StaticLoadsMenuStrip";
            this.StaticLoadsMenuStrip.Size = new System.Drawing.Size(146, 56);
            this.StaticLoadsMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.StaticLoadsMenuStrip_Opening);
            // 
            // lineLoadToolStripMenuItem
            // 
            this.lineLoadToolStripMenuItem.Image = global::SolraVio.Properties.Resources.insertLineLoad;
            this.lineLoadToolStripMenuItem.Name = "lineLoadToolStripMenuItem";
            this.lineLoadToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
            this.lineLoadToolStripMenuItem.Text = "__Line Load";
            this.lineLoadToolStripMenuItem.Click += new System.EventHandler(this.lineLoadToolStripMenuItem_Click);
            // 
            // buttonSupportRow
            // 
            this.buttonSupportRow.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonSupportRow.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.buttonSupportRow.AutoSize = true;
            this.buttonSupportRow.BackColor = System.Drawing.Color.Transparent;
            this.buttonSupportRow.CurrentMenuItem = this.oneSupportToolToolStripMenuItem;
            this.buttonSupportRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonSupportRow.ExecuteSelectedChildMethod = true;
            this.buttonSupportRow.FixedImageSize = new System.Drawing.Size(30, 30);
            this.buttonSupportRow.FlatAppearance.BorderSize = 0;
            this.buttonSupportRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSupportRow.ForceFirstItem = true;
            this.buttonSupportRow.Image = ((System.Drawing.Image)(resources.GetObject("buttonSupportRow.Image")));
            this.buttonSupportRow.Location = new System.Drawing.Point(303, 0);
            this.buttonSupportRow.ManageCurrentSelection = true;
            this.buttonSupportRow.MenuAreaWidth = 12;
            this.buttonSupportRow.MenuStrip = this.SupportRowMenuStrip;
            this.buttonSupportRow.Name = "buttonSupportRow";
            this.buttonSupportRow.PerformCurrentMenuItemClick = false;
            this.buttonSupportRow.Size = new System.Drawing.Size(36, 45);
            this.buttonSupportRow.TabIndex = 14;
            this.tt_main.SetToolTip(this.buttonSupportRow, "__Support Row");
            this.buttonSupportRow.UseVisualStyleBackColor = true;
            this.buttonSupportRow.Visible = false;
            this.buttonSupportRow.Click += new System.EventHandler(this.ButtonSupportRow_Click);
            // 
            // oneSupportToolToolStripMenuItem
            // 
            this.oneSupportToolToolStripMenuItem.Image = global::SolraVio.Properties.Resources.insertSingleSupport;
            this.oneSupportToolToolStripMenuItem.Name = "oneSupportToolToolStripMenuItem";
            this.oneSupportToolToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.oneSupportToolToolStripMenuItem.Text = "_Single support";
            this.oneSupportToolToolStripMenuItem.Click += new System.EventHandler(this.oneSupportToolToolStripMenuItem_Click);
            // 
            // SupportRowMenuStrip
            // 
            this.SupportRowMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.SupportRowMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneSupportToolToolStripMenuItem,
            this.multiSupportToolToolStripMenuItem});
            this.SupportRowMenuStrip.Name = "SupportRowMenuStrip";
            this.SupportRowMenuStrip.Size = new System.Drawing.Size(160, 56);
            this.SupportRowMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.SupportRowMenuStrip_Opening);
            // 
            // multiSupportToolToolStripMenuItem
            // 
            this.multiSupportToolToolStripMenuItem.Checked = true;
            this.multiSupportToolToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.multiSupportToolToolStripMenuItem.Image = global::SolraVio.Properties.Resources.insertSupportRow;
            this.multiSupportToolToolStripMenuItem.Name = "multiSupportToolToolStripMenuItem";
            this.multiSupportToolToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.multiSupportToolToolStripMenuItem.Text = "_Support row";
            this.multiSupportToolToolStripMenuItem.Click += new System.EventHandler(this.multiSupportToolToolStripMenuItem_Click);
            // 
            // bt_JointNode
            // 
            this.bt_JointNode.Appearance = System.Windows.Forms.Appearance.Button;
            this.bt_JointNode.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.bt_JointNode.AutoSize = true;
            this.bt_JointNode.BackColor = System.Drawing.Color.Transparent;
            this.bt_JointNode.CurrentMenuItem = this.oneJointNodeToolStripMenuItem;
            this.bt_JointNode.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_JointNode.ExecuteSelectedChildMethod = true;
            this.bt_JointNode.FixedImageSize = new System.Drawing.Size(30, 30);
            this.bt_JointNode.FlatAppearance.BorderSize = 0;
            this.bt_JointNode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_JointNode.ForceFirstItem = true;
            this.bt_JointNode.Image = ((System.Drawing.Image)(resources.GetObject("bt_JointNode.Image")));
            this.bt_JointNode.Location = new System.Drawing.Point(267, 0);
            this.bt_JointNode.ManageCurrentSelection = true;
            this.bt_JointNode.MenuAreaWidth = 12;
            this.bt_JointNode.MenuStrip = this.JointNodeMenuStrip;
            this.bt_JointNode.Name = "bt_JointNode";
            this.bt_JointNode.PerformCurrentMenuItemClick = false;
            this.bt_JointNode.Size = new System.Drawing.Size(36, 45);
            this.bt_JointNode.TabIndex = 14;
            this.tt_main.SetToolTip(this.bt_JointNode, "_Add Joint Node");
            this.bt_JointNode.UseVisualStyleBackColor = false;
            this.bt_JointNode.Click += new System.EventHandler(this.bt_JointNode_Click);
            // 
            // oneJointNodeToolStripMenuItem
            // 
            this.oneJointNodeToolStripMenuItem.Checked = true;
            this.oneJointNodeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oneJointNodeToolStripMenuItem.Image = global::SolraVio.Properties.Resources.addNode;
            this.oneJointNodeToolStripMenuItem.Name = "oneJointNodeToolStripMenuItem";
            this.oneJointNodeToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.oneJointNodeToolStripMenuItem.Text = "_One joint node";
            this.oneJointNodeToolStripMenuItem.Click += new System.EventHandler(this.oneJointNodeToolStripMenuItem_Click);
            // 
            // JointNodeMenuStrip
            // 
            this.JointNodeMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.JointNodeMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneJointNodeToolStripMenuItem,
            this.multiJointNodesToolStripMenuItem});
            this.JointNodeMenuStrip.Name = "JointNodeMenuStrip";
            this.JointNodeMenuStrip.Size = new System.Drawing.Size(174, 56);
            this.JointNodeMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.JointNodeMenuStrip_Opening);
            // 
            // multiJointNodesToolStripMenuItem
            // 
            this.multiJointNodesToolStripMenuItem.Image = global::SolraVio.Properties.Resources.addMultiNode;
            this.multiJointNodesToolStripMenuItem.Name = "multiJointNodesToolStripMenuItem";
            this.multiJointNodesToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.multiJointNodesToolStripMenuItem.Text = "_Multi joint nodes";
            this.multiJointNodesToolStripMenuItem.Click += new System.EventHandler(this.multiJointNodesToolStripMenuItem_Click);
            // 
            // bt_AddDiagonal
            // 
            this.bt_AddDiagonal.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_AddDiagonal.FlatAppearance.BorderSize = 0;
            this.bt_AddDiagonal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AddDiagonal.Image = global::SolraVio.Properties.Resources.addDiagonal;
            this.bt_AddDiagonal.Location = new System.Drawing.Point(235, 0);
            this.bt_AddDiagonal.Name = "bt_AddDiagonal";
            this.bt_AddDiagonal.Size = new System.Drawing.Size(32, 45);
            this.bt_AddDiagonal.TabIndex = 15;
            this.tt_main.SetToolTip(this.bt_AddDiagonal, "__Add Diagonal");
            this.bt_AddDiagonal.UseVisualStyleBackColor = true;
            this.bt_AddDiagonal.Click += new System.EventHandler(this.bt_AddDiagonal_Click);
            // 
            // bt_Rafter
            // 
            this.bt_Rafter.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_Rafter.FlatAppearance.BorderSize = 0;
            this.bt_Rafter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Rafter.Image = global::SolraVio.Properties.Resources.AddRafter_32;
            this.bt_Rafter.Location = new System.Drawing.Point(203, 0);
            this.bt_Rafter.Name = "bt_Rafter";
            this.bt_Rafter.Size = new System.Drawing.Size(32, 45);
            this.bt_Rafter.TabIndex = 11;
            this.tt_main.SetToolTip(this.bt_Rafter, "__Rafter tool");
            this.bt_Rafter.UseVisualStyleBackColor = true;
            this.bt_Rafter.Click += new System.EventHandler(this.bt_Rafter_Click);
            // 
            // pictureBoxDepthLevel
            // 
            this.pictureBoxDepthLevel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxDepthLevel.Image = global::SolraVio.Properties.Resources.DepthInner;
            this.pictureBoxDepthLevel.InitialImage = global::SolraVio.Properties.Resources.DepthInner;
            this.pictureBoxDepthLevel.Location = new System.Drawing.Point(171, 0);
            this.pictureBoxDepthLevel.Name = "pictureBoxDepthLevel";
            this.pictureBoxDepthLevel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pictureBoxDepthLevel.Size = new System.Drawing.Size(32, 45);
            this.pictureBoxDepthLevel.TabIndex = 62;
            this.pictureBoxDepthLevel.TabStop = false;
            this.tt_main.SetToolTip(this.pictureBoxDepthLevel, "__Depth level: inner ");
            this.pictureBoxDepthLevel.Click += new System.EventHandler(this.depth_level_click);
            this.pictureBoxDepthLevel.MouseEnter += new System.EventHandler(this.depth_level_mouse_enter);
            this.pictureBoxDepthLevel.MouseLeave += new System.EventHandler(this.depth_level_mouse_leave);
            // 
            // bt_AddMullion
            // 
            this.bt_AddMullion.Appearance = System.Windows.Forms.Appearance.Button;
            this.bt_AddMullion.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.bt_AddMullion.BackColor = System.Drawing.Color.Transparent;
            this.bt_AddMullion.CurrentMenuItem = this.mullionStripMenuItem;
            this.bt_AddMullion.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_AddMullion.ExecuteSelectedChildMethod = true;
            this.bt_AddMullion.FixedImageSize = new System.Drawing.Size(30, 30);
            this.bt_AddMullion.FlatAppearance.BorderSize = 0;
            this.bt_AddMullion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AddMullion.ForceFirstItem = true;
            this.bt_AddMullion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_AddMullion.Image = ((System.Drawing.Image)(resources.GetObject("bt_AddMullion.Image")));
            this.bt_AddMullion.Location = new System.Drawing.Point(135, 0);
            this.bt_AddMullion.ManageCurrentSelection = true;
            this.bt_AddMullion.MenuAreaWidth = 12;
            this.bt_AddMullion.MenuStrip = this.mullionMenuStrip;
            this.bt_AddMullion.Name = "bt_AddMullion";
            this.bt_AddMullion.Size = new System.Drawing.Size(36, 45);
            this.bt_AddMullion.TabIndex = 60;
            this.tt_main.SetToolTip(this.bt_AddMullion, "__Add Mullion");
            this.bt_AddMullion.UseVisualStyleBackColor = false;
            // 
            // mullionStripMenuItem
            // 
            this.mullionStripMenuItem.Checked = true;
            this.mullionStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mullionStripMenuItem.Image = global::SolraVio.Properties.Resources.AddMullion_32;
            this.mullionStripMenuItem.Name = "mullionStripMenuItem";
            this.mullionStripMenuItem.Size = new System.Drawing.Size(163, 26);
            this.mullionStripMenuItem.Text = "Mullion";
            this.mullionStripMenuItem.Click += new System.EventHandler(this.mullionStripMenuItem_Click);
            // 
            // mullionMenuStrip
            // 
            this.mullionMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mullionMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mullionStripMenuItem,
            this.verticalSegmentStripMenuItem});
            this.mullionMenuStrip.Name = "transomMenuStrip";
            this.mullionMenuStrip.Size = new System.Drawing.Size(164, 56);
            this.mullionMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.addMullionMenuStrip_Opening);
            // 
            // verticalSegmentStripMenuItem
            // 
            this.verticalSegmentStripMenuItem.Image = global::SolraVio.Properties.Resources.AddVerticalSegment_32;
            this.verticalSegmentStripMenuItem.Name = "verticalSegmentStripMenuItem";
            this.verticalSegmentStripMenuItem.Size = new System.Drawing.Size(163, 26);
            this.verticalSegmentStripMenuItem.Text = "VerticalSegment";
            this.verticalSegmentStripMenuItem.Click += new System.EventHandler(this.verticalSegmentStripMenuItem_Click);
            // 
            // bt_AddTransom
            // 
            this.bt_AddTransom.Appearance = System.Windows.Forms.Appearance.Button;
            this.bt_AddTransom.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.bt_AddTransom.BackColor = System.Drawing.Color.Transparent;
            this.bt_AddTransom.CurrentMenuItem = this.transomStripMenuItem;
            this.bt_AddTransom.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_AddTransom.ExecuteSelectedChildMethod = true;
            this.bt_AddTransom.FixedImageSize = new System.Drawing.Size(30, 30);
            this.bt_AddTransom.FlatAppearance.BorderSize = 0;
            this.bt_AddTransom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AddTransom.ForceFirstItem = true;
            this.bt_AddTransom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_AddTransom.Image = ((System.Drawing.Image)(resources.GetObject("bt_AddTransom.Image")));
            this.bt_AddTransom.Location = new System.Drawing.Point(99, 0);
            this.bt_AddTransom.ManageCurrentSelection = true;
            this.bt_AddTransom.MenuAreaWidth = 12;
            this.bt_AddTransom.MenuStrip = this.transomMenuStrip;
            this.bt_AddTransom.Name = "bt_AddTransom";
            this.bt_AddTransom.Size = new System.Drawing.Size(36, 45);
            this.bt_AddTransom.TabIndex = 59;
            this.tt_main.SetToolTip(this.bt_AddTransom, "__Add Transom");
            this.bt_AddTransom.UseVisualStyleBackColor = false;
            // 
            // transomStripMenuItem
            // 
            this.transomStripMenuItem.Checked = true;
            this.transomStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.transomStripMenuItem.Image = global::SolraVio.Properties.Resources.AddTransom_32;
            this.transomStripMenuItem.Name = "transomStripMenuItem";
            this.transomStripMenuItem.Size = new System.Drawing.Size(183, 26);
            this.transomStripMenuItem.Text = "Transom";
            this.transomStripMenuItem.Click += new System.EventHandler(this.transomStripMenuItem_Click);
            // 
            // transomMenuStrip
            // 
            this.transomMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.transomMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transomStripMenuItem,
            this.horizontalSegmentStripMenuItem});
            this.transomMenuStrip.Name = "transomMenuStrip";
            this.transomMenuStrip.Size = new System.Drawing.Size(184, 56);
            this.transomMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.addTransomMenuStrip_Opening);
            // 
            // horizontalSegmentStripMenuItem
            // 
            this.horizontalSegmentStripMenuItem.Image = global::SolraVio.Properties.Resources.AddHorizontalSegment;
            this.horizontalSegmentStripMenuItem.Name = "horizontalSegmentStripMenuItem";
            this.horizontalSegmentStripMenuItem.Size = new System.Drawing.Size(183, 26);
            this.horizontalSegmentStripMenuItem.Text = "Horizontal Segment";
            this.horizontalSegmentStripMenuItem.Click += new System.EventHandler(this.horizontalSegmentStripMenuItem_Click);
            // 
            // bt_createAddonInfill
            // 
            this.bt_createAddonInfill.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_createAddonInfill.FlatAppearance.BorderSize = 0;
            this.bt_createAddonInfill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_createAddonInfill.Image = global::SolraVio.Properties.Resources.AddonInfillB_32;
            this.bt_createAddonInfill.Location = new System.Drawing.Point(67, 0);
            this.bt_createAddonInfill.Name = "bt_createAddonInfill";
            this.bt_createAddonInfill.Size = new System.Drawing.Size(32, 45);
            this.bt_createAddonInfill.TabIndex = 66;
            this.tt_main.SetToolTip(this.bt_createAddonInfill, "__Create sash");
            this.bt_createAddonInfill.UseVisualStyleBackColor = true;
            this.bt_createAddonInfill.Click += new System.EventHandler(this.bt_createAddonInfill_Click);
            // 
            // bt_CreateSash
            // 
            this.bt_CreateSash.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_CreateSash.FlatAppearance.BorderSize = 0;
            this.bt_CreateSash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CreateSash.Image = ((System.Drawing.Image)(resources.GetObject("bt_CreateSash.Image")));
            this.bt_CreateSash.Location = new System.Drawing.Point(35, 0);
            this.bt_CreateSash.Name = "bt_CreateSash";
            this.bt_CreateSash.Size = new System.Drawing.Size(32, 45);
            this.bt_CreateSash.TabIndex = 9;
            this.tt_main.SetToolTip(this.bt_CreateSash, "__Create sash");
            this.bt_CreateSash.UseVisualStyleBackColor = true;
            this.bt_CreateSash.Click += new System.EventHandler(this.bt_CreateSash_Click);
            // 
            // bt_CreateGrid
            // 
            this.bt_CreateGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_CreateGrid.FlatAppearance.BorderSize = 0;
            this.bt_CreateGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CreateGrid.Image = ((System.Drawing.Image)(resources.GetObject("bt_CreateGrid.Image")));
            this.bt_CreateGrid.Location = new System.Drawing.Point(3, 0);
            this.bt_CreateGrid.Name = "bt_CreateGrid";
            this.bt_CreateGrid.Size = new System.Drawing.Size(32, 45);
            this.bt_CreateGrid.TabIndex = 4;
            this.tt_main.SetToolTip(this.bt_CreateGrid, "__Create grid");
            this.bt_CreateGrid.UseVisualStyleBackColor = true;
            this.bt_CreateGrid.Click += new System.EventHandler(this.bt_createGrid_Click);
            // 
            // separator1
            // 
            this.separator1.AutoSize = true;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.BackColor = System.Drawing.Color.Transparent;
            this.separator1.Controls.Add(this.panel3);
            this.separator1.Dock = System.Windows.Forms.DockStyle.Left;
            this.separator1.Location = new System.Drawing.Point(392, 0);
            this.separator1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.separator1.MinimumSize = new System.Drawing.Size(2, 40);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(2, 60);
            this.separator1.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.Location = new System.Drawing.Point(0, 7);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.MaximumSize = new System.Drawing.Size(1, 42);
            this.panel3.MinimumSize = new System.Drawing.Size(1, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 42);
            this.panel3.TabIndex = 13;
            // 
            // p_SelectionMode
            // 
            this.p_SelectionMode.AutoSize = true;
            this.p_SelectionMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_SelectionMode.Controls.Add(this.lb_selectionMode);
            this.p_SelectionMode.Controls.Add(this.panel2);
            this.p_SelectionMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.p_SelectionMode.Location = new System.Drawing.Point(86, 0);
            this.p_SelectionMode.MinimumSize = new System.Drawing.Size(0, 50);
            this.p_SelectionMode.Name = "p_SelectionMode";
            this.p_SelectionMode.Size = new System.Drawing.Size(306, 60);
            this.p_SelectionMode.TabIndex = 0;
            // 
            // lb_selectionMode
            // 
            this.lb_selectionMode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_selectionMode.Location = new System.Drawing.Point(0, 47);
            this.lb_selectionMode.Name = "lb_selectionMode";
            this.lb_selectionMode.Size = new System.Drawing.Size(306, 13);
            this.lb_selectionMode.TabIndex = 0;
            this.lb_selectionMode.Text = "__Selection mode";
            this.lb_selectionMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.cbtnStatic);
            this.panel2.Controls.Add(this.radioButtonSelectAddonInfill);
            this.panel2.Controls.Add(this.cbtnLassoSelectionFace);
            this.panel2.Controls.Add(this.cbtnLassoSelectionNode);
            this.panel2.Controls.Add(this.edgeMenuButton);
            this.panel2.Controls.Add(this.cbtnLassoSelectionFullAccessBlocks);
            this.panel2.Controls.Add(this.cbtnLassoSelectionPergolaBlocks);
            this.panel2.Controls.Add(this.cbtnLassoSelectionGroup);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.MinimumSize = new System.Drawing.Size(0, 45);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel2.Size = new System.Drawing.Size(300, 45);
            this.panel2.TabIndex = 0;
            // 
            // cbtnStatic
            // 
            this.cbtnStatic.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbtnStatic.AutoSize = true;
            this.cbtnStatic.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbtnStatic.FlatAppearance.BorderSize = 0;
            this.cbtnStatic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbtnStatic.Image = global::SolraVio.Properties.Resources.Static;
            this.cbtnStatic.Location = new System.Drawing.Point(261, 0);
            this.cbtnStatic.Name = "cbtnStatic";
            this.cbtnStatic.Size = new System.Drawing.Size(36, 45);
            this.cbtnStatic.TabIndex = 3;
            this.tt_main.SetToolTip(this.cbtnStatic, "__Static");
            this.cbtnStatic.UseVisualStyleBackColor = true;
            this.cbtnStatic.CheckedChanged += new System.EventHandler(this.cbtnStatic_CheckedChanged);
            // 
            // radioButtonSelectAddonInfill
            // 
            this.radioButtonSelectAddonInfill.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonSelectAddonInfill.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioButtonSelectAddonInfill.FlatAppearance.BorderSize = 0;
            this.radioButtonSelectAddonInfill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonSelectAddonInfill.Image = global::SolraVio.Properties.Resources.SelectAddonInfill_32;
            this.radioButtonSelectAddonInfill.Location = new System.Drawing.Point(225, 0);
            this.radioButtonSelectAddonInfill.Name = "radioButtonSelectAddonInfill";
            this.radioButtonSelectAddonInfill.Size = new System.Drawing.Size(36, 45);
            this.radioButtonSelectAddonInfill.TabIndex = 60;
            this.tt_main.SetToolTip(this.radioButtonSelectAddonInfill, "__Edit Infills");
            this.radioButtonSelectAddonInfill.UseVisualStyleBackColor = true;
            this.radioButtonSelectAddonInfill.CheckedChanged += new System.EventHandler(this.radioButtonSelectAddonInfill_CheckedChanged);
            // 
            // cbtnLassoSelectionFace
            // 
            this.cbtnLassoSelectionFace.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbtnLassoSelectionFace.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbtnLassoSelectionFace.FlatAppearance.BorderSize = 0;
            this.cbtnLassoSelectionFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbtnLassoSelectionFace.Image = ((System.Drawing.Image)(resources.GetObject("cbtnLassoSelectionFace.Image")));
            this.cbtnLassoSelectionFace.Location = new System.Drawing.Point(189, 0);
            this.cbtnLassoSelectionFace.Name = "cbtnLassoSelectionFace";
            this.cbtnLassoSelectionFace.Size = new System.Drawing.Size(36, 45);
            this.cbtnLassoSelectionFace.TabIndex = 3;
            this.tt_main.SetToolTip(this.cbtnLassoSelectionFace, "__Edit Infills");
            this.cbtnLassoSelectionFace.UseVisualStyleBackColor = true;
            this.cbtnLassoSelectionFace.CheckedChanged += new System.EventHandler(this.cbtnLassoSelectionFace_CheckedChanged);
            // 
            // cbtnLassoSelectionNode
            // 
            this.cbtnLassoSelectionNode.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbtnLassoSelectionNode.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbtnLassoSelectionNode.FlatAppearance.BorderSize = 0;
            this.cbtnLassoSelectionNode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbtnLassoSelectionNode.Image = ((System.Drawing.Image)(resources.GetObject("cbtnLassoSelectionNode.Image")));
            this.cbtnLassoSelectionNode.Location = new System.Drawing.Point(153, 0);
            this.cbtnLassoSelectionNode.Name = "cbtnLassoSelectionNode";
            this.cbtnLassoSelectionNode.Size = new System.Drawing.Size(36, 45);
            this.cbtnLassoSelectionNode.TabIndex = 2;
            this.tt_main.SetToolTip(this.cbtnLassoSelectionNode, "__Edit nodes");
            this.cbtnLassoSelectionNode.UseVisualStyleBackColor = true;
            this.cbtnLassoSelectionNode.CheckedChanged += new System.EventHandler(this.cbtnLassoSelectionNode_CheckedChanged);
            // 
            // edgeMenuButton
            // 
            this.edgeMenuButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.edgeMenuButton.ArrowAlignement = MelneRen.CcsMenuStripButton.ArrowPosition.Right;
            this.edgeMenuButton.BackColor = System.Drawing.Color.Transparent;
            this.edgeMenuButton.CurrentMenuItem = this.edgeColinearModeMenuItem;
            this.edgeMenuButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.edgeMenuButton.ExecuteSelectedChildMethod = true;
            this.edgeMenuButton.FixedImageSize = new System.Drawing.Size(30, 30);
            this.edgeMenuButton.FlatAppearance.BorderSize = 0;
            this.edgeMenuButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.edgeMenuButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.edgeMenuButton.ForceFirstItem = true;
            this.edgeMenuButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edgeMenuButton.Image = ((System.Drawing.Image)(resources.GetObject("edgeMenuButton.Image")));
            this.edgeMenuButton.Location = new System.Drawing.Point(117, 0);
            this.edgeMenuButton.ManageCurrentSelection = true;
            this.edgeMenuButton.MenuAreaWidth = 12;
            this.edgeMenuButton.MenuStrip = this.edgeMenuStrip;
            this.edgeMenuButton.Name = "edgeMenuButton";
            this.edgeMenuButton.Size = new System.Drawing.Size(36, 45);
            this.edgeMenuButton.TabIndex = 58;
            this.tt_main.SetToolTip(this.edgeMenuButton, "__Edit edges");
            this.edgeMenuButton.UseVisualStyleBackColor = false;
            // 
            // edgeColinearModeMenuItem
            // 
            this.edgeColinearModeMenuItem.Image = global::SolraVio.Properties.Resources.EdgesColinearSelection_30;
            this.edgeColinearModeMenuItem.Name = "edgeColinearModeMenuItem";
            this.edgeColinearModeMenuItem.Size = new System.Drawing.Size(187, 26);
            this.edgeColinearModeMenuItem.Text = "__Edit colinear edges";
            this.edgeColinearModeMenuItem.Click += new System.EventHandler(this.OnEdgeColinearModeClick);
            // 
            // edgeMenuStrip
            // 
            this.edgeMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.edgeMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.edgeMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.edgeColinearModeMenuItem,
            this.edgeNormalModeMenuItem});
            this.edgeMenuStrip.Name = "renderingMenuStrip";
            this.edgeMenuStrip.Size = new System.Drawing.Size(188, 56);
            this.edgeMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.editEdges_menu_Open);
            // 
            // edgeNormalModeMenuItem
            // 
            this.edgeNormalModeMenuItem.Image = global::SolraVio.Properties.Resources.EdgesSelection_30;
            this.edgeNormalModeMenuItem.Name = "edgeNormalModeMenuItem";
            this.edgeNormalModeMenuItem.Size = new System.Drawing.Size(187, 26);
            this.edgeNormalModeMenuItem.Text = "__Edit edges";
            this.edgeNormalModeMenuItem.Click += new System.EventHandler(this.OnEdgeNormalModeClick);
            // 
            // cbtnLassoSelectionFullAccessBlocks
            // 
            this.cbtnLassoSelectionFullAccessBlocks.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbtnLassoSelectionFullAccessBlocks.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbtnLassoSelectionFullAccessBlocks.FlatAppearance.BorderSize = 0;
            this.cbtnLassoSelectionFullAccessBlocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbtnLassoSelectionFullAccessBlocks.Image = ((System.Drawing.Image)(resources.GetObject("cbtnLassoSelectionFullAccessBlocks.Image")));
            this.cbtnLassoSelectionFullAccessBlocks.Location = new System.Drawing.Point(79, 0);
            this.cbtnLassoSelectionFullAccessBlocks.Name = "cbtnLassoSelectionFullAccessBlocks";
            this.cbtnLassoSelectionFullAccessBlocks.Size = new System.Drawing.Size(38, 45);
            this.cbtnLassoSelectionFullAccessBlocks.TabIndex = 59;
            this.tt_main.SetToolTip(this.cbtnLassoSelectionFullAccessBlocks, "__Select Full Acces Window ");
            this.cbtnLassoSelectionFullAccessBlocks.UseVisualStyleBackColor = true;
            this.cbtnLassoSelectionFullAccessBlocks.CheckedChanged += new System.EventHandler(this.cbtnLassoSelectionFullAccessWindowBlocks_CheckedChanged);
            // 
            // cbtnLassoSelectionPergolaBlocks
            // 
            this.cbtnLassoSelectionPergolaBlocks.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbtnLassoSelectionPergolaBlocks.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbtnLassoSelectionPergolaBlocks.FlatAppearance.BorderSize = 0;
            this.cbtnLassoSelectionPergolaBlocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbtnLassoSelectionPergolaBlocks.Image = ((System.Drawing.Image)(resources.GetObject("cbtnLassoSelectionPergolaBlocks.Image")));
            this.cbtnLassoSelectionPergolaBlocks.Location = new System.Drawing.Point(41, 0);
            this.cbtnLassoSelectionPergolaBlocks.Name = "cbtnLassoSelectionPergolaBlocks";
            this.cbtnLassoSelectionPergolaBlocks.Size = new System.Drawing.Size(38, 45);
            this.cbtnLassoSelectionPergolaBlocks.TabIndex = 3;
            this.tt_main.SetToolTip(this.cbtnLassoSelectionPergolaBlocks, "__Edit pergola blocks");
            this.cbtnLassoSelectionPergolaBlocks.UseVisualStyleBackColor = true;
            this.cbtnLassoSelectionPergolaBlocks.CheckedChanged += new System.EventHandler(this.cbtnLassoSelectionPergolaBlocks_CheckedChanged);
            // 
            // cbtnLassoSelectionGroup
            // 
            this.cbtnLassoSelectionGroup.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbtnLassoSelectionGroup.Checked = true;
            this.cbtnLassoSelectionGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbtnLassoSelectionGroup.FlatAppearance.BorderSize = 0;
            this.cbtnLassoSelectionGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbtnLassoSelectionGroup.Image = ((System.Drawing.Image)(resources.GetObject("cbtnLassoSelectionGroup.Image")));
            this.cbtnLassoSelectionGroup.Location = new System.Drawing.Point(3, 0);
            this.cbtnLassoSelectionGroup.Name = "cbtnLassoSelectionGroup";
            this.cbtnLassoSelectionGroup.Size = new System.Drawing.Size(38, 45);
            this.cbtnLassoSelectionGroup.TabIndex = 0;
            this.cbtnLassoSelectionGroup.TabStop = true;
            this.tt_main.SetToolTip(this.cbtnLassoSelectionGroup, "__Edit Veranda blocks");
            this.cbtnLassoSelectionGroup.UseVisualStyleBackColor = true;
            this.cbtnLassoSelectionGroup.CheckedChanged += new System.EventHandler(this.cbtnLassoSelectionGroup_CheckedChanged);
            // 
            // separator4
            // 
            this.separator4.AutoSize = true;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.BackColor = System.Drawing.Color.Transparent;
            this.separator4.Controls.Add(this.panel13);
            this.separator4.Dock = System.Windows.Forms.DockStyle.Left;
            this.separator4.Location = new System.Drawing.Point(84, 0);
            this.separator4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.separator4.MinimumSize = new System.Drawing.Size(2, 40);
            this.separator4.Name = "separator4";
            this.separator4.Size = new System.Drawing.Size(2, 60);
            this.separator4.TabIndex = 71;
            // 
            // panel13
            // 
            this.panel13.AutoSize = true;
            this.panel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel13.BackColor = System.Drawing.Color.Silver;
            this.panel13.Location = new System.Drawing.Point(0, 7);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.MaximumSize = new System.Drawing.Size(1, 42);
            this.panel13.MinimumSize = new System.Drawing.Size(1, 42);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1, 42);
            this.panel13.TabIndex = 72;
            // 
            // p_undoRedo
            // 
            this.p_undoRedo.AutoSize = true;
            this.p_undoRedo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_undoRedo.Controls.Add(this.panel7);
            this.p_undoRedo.Dock = System.Windows.Forms.DockStyle.Left;
            this.p_undoRedo.Location = new System.Drawing.Point(0, 0);
            this.p_undoRedo.MinimumSize = new System.Drawing.Size(0, 50);
            this.p_undoRedo.Name = "p_undoRedo";
            this.p_undoRedo.Size = new System.Drawing.Size(84, 60);
            this.p_undoRedo.TabIndex = 67;
            // 
            // panel7
            // 
            this.panel7.AutoSize = true;
            this.panel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel7.Controls.Add(this.bt_redo);
            this.panel7.Controls.Add(this.bt_undo);
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.MinimumSize = new System.Drawing.Size(0, 45);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel7.Size = new System.Drawing.Size(78, 45);
            this.panel7.TabIndex = 68;
            // 
            // bt_redo
            // 
            this.bt_redo.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_redo.FlatAppearance.BorderSize = 0;
            this.bt_redo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_redo.Image = ((System.Drawing.Image)(resources.GetObject("bt_redo.Image")));
            this.bt_redo.Location = new System.Drawing.Point(39, 0);
            this.bt_redo.Name = "bt_redo";
            this.bt_redo.Size = new System.Drawing.Size(36, 45);
            this.bt_redo.TabIndex = 70;
            this.tt_main.SetToolTip(this.bt_redo, "__Redo");
            this.bt_redo.UseVisualStyleBackColor = true;
            this.bt_redo.Click += new System.EventHandler(this.bt_redo_Click);
            // 
            // bt_undo
            // 
            this.bt_undo.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_undo.FlatAppearance.BorderSize = 0;
            this.bt_undo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_undo.Image = ((System.Drawing.Image)(resources.GetObject("bt_undo.Image")));
            this.bt_undo.Location = new System.Drawing.Point(3, 0);
            this.bt_undo.Name = "bt_undo";
            this.bt_undo.Size = new System.Drawing.Size(36, 45);
            this.bt_undo.TabIndex = 69;
            this.tt_main.SetToolTip(this.bt_undo, "__Undo");
            this.bt_undo.UseVisualStyleBackColor = true;
            this.bt_undo.Click += new System.EventHandler(this.bt_undo_Click);
            // 
            // Panel3DContextMenu
            // 
            this.Panel3DContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.Panel3DContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontalRunningEdgeToolStripMenuItem,
            this.verticalRunningEdgeToolStripMenuItem,
            this.nodeEditSupportStripMenuItem,
            this.editLoadStripMenuItem,
            this.supportRemoveToolStripItem,
            this.nodeAlignmentSeparator,
            this.nodeAlignmentToolStripMenuItem,
            this.copyPasteInfillSeparator,
            this.equalDimHeightStripItem,
            this.equalDimWidthStripItem,
            this.glEqualDimHeightStripItem,
            this.glEqualDimWidthStripItem,
            this.toolStripSeparator3,
            this.InfillCopyMenuItem,
            this.InfillPasteMenuItem,
            this.toolStripSeparator4,
            this.sashDimensionToolStripItem,
            this.rafterToolToolStripMenuItem,
            this.toolStripSeparator5,
            this.NodeTranslationMenuItem,
            this.toolStripSeparator6,
            this.edgeMovementMenuItem,
            this.edgeAlignementMenuItem,
            this.createVariant,
            this.editItem,
            this.toolStripSeparator7,
            this.zoomWithLassoInToolStripMenuItem,
            this.zoomWithLassoOutToolStripMenuItem,
            this.zoomAllToolStripMenuItem});
            this.Panel3DContextMenu.Name = "Panel3DContextMenu";
            this.Panel3DContextMenu.Size = new System.Drawing.Size(255, 706);
            this.Panel3DContextMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.Panel3DContextMenu_Closed);
            this.Panel3DContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.Panel3DContextMenu_Opening);
            // 
            // horizontalRunningEdgeToolStripMenuItem
            // 
            this.horizontalRunningEdgeToolStripMenuItem.Image = global::SolraVio.Properties.Resources.horizontalRunning;
            this.horizontalRunningEdgeToolStripMenuItem.Name = "horizontalRunningEdgeToolStripMenuItem";
            this.horizontalRunningEdgeToolStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.horizontalRunningEdgeToolStripMenuItem.Text = "__Horizontal running edge";
            this.horizontalRunningEdgeToolStripMenuItem.Click += new System.EventHandler(this.horizontalRunningEdgeToolStripMenuItem_Click);
            // 
            // verticalRunningEdgeToolStripMenuItem
            // 
            this.verticalRunningEdgeToolStripMenuItem.Image = global::SolraVio.Properties.Resources.verticalRunning;
            this.verticalRunningEdgeToolStripMenuItem.Name = "verticalRunningEdgeToolStripMenuItem";
            this.verticalRunningEdgeToolStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.verticalRunningEdgeToolStripMenuItem.Text = "__Vertical running edge";
            this.verticalRunningEdgeToolStripMenuItem.Click += new System.EventHandler(this.verticalRunningEdgeToolStripMenuItem_Click);
            // 
            // nodeEditSupportStripMenuItem
            // 
            this.nodeEditSupportStripMenuItem.Name = "nodeEditSupportStripMenuItem";
            this.nodeEditSupportStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.nodeEditSupportStripMenuItem.Text = "__Edit Support";
            this.nodeEditSupportStripMenuItem.Click += new System.EventHandler(this.nodesMenuStripEditSupport_Click);
            // 
            // editLoadStripMenuItem
            // 
            this.editLoadStripMenuItem.Name = "editLoadStripMenuItem";
            this.editLoadStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.editLoadStripMenuItem.Text = "__Edit Load";
            this.editLoadStripMenuItem.Click += new System.EventHandler(this.editLoadStripMenuItem_Click);
            // 
            // supportRemoveToolStripItem
            // 
            this.supportRemoveToolStripItem.Name = "supportRemoveToolStripItem";
            this.supportRemoveToolStripItem.Size = new System.Drawing.Size(254, 30);
            this.supportRemoveToolStripItem.Text = "_Remove Support";
            this.supportRemoveToolStripItem.Click += new System.EventHandler(this.SupportRemoveToolStripItem_Click);
            // 
            // nodeAlignmentSeparator
            // 
            this.nodeAlignmentSeparator.Name = "nodeAlignmentSeparator";
            this.nodeAlignmentSeparator.Size = new System.Drawing.Size(251, 6);
            // 
            // nodeAlignmentToolStripMenuItem
            // 
            this.nodeAlignmentToolStripMenuItem.Image = global::SolraVio.Properties.Resources.nodesAlignement_32;
            this.nodeAlignmentToolStripMenuItem.Name = "nodeAlignmentToolStripMenuItem";
            this.nodeAlignmentToolStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.nodeAlignmentToolStripMenuItem.Text = "__Node Alignment";
            this.nodeAlignmentToolStripMenuItem.Click += new System.EventHandler(this.nodesMenuStripMenuItem_Click);
            // 
            // copyPasteInfillSeparator
            // 
            this.copyPasteInfillSeparator.Name = "copyPasteInfillSeparator";
            this.copyPasteInfillSeparator.Size = new System.Drawing.Size(251, 6);
            // 
            // equalDimHeightStripItem
            // 
            this.equalDimHeightStripItem.Image = global::SolraVio.Properties.Resources.WireframeHeightWindow_32;
            this.equalDimHeightStripItem.Name = "equalDimHeightStripItem";
            this.equalDimHeightStripItem.Size = new System.Drawing.Size(254, 30);
            this.equalDimHeightStripItem.Text = "_Equal Dimension Height";
            this.equalDimHeightStripItem.Click += new System.EventHandler(this.eqDimHeightToolStripMenuItem_Click);
            this.equalDimHeightStripItem.MouseLeave += new System.EventHandler(this.eqDimHeightToolStripMenuItem_MouseLeave);
            this.equalDimHeightStripItem.MouseHover += new System.EventHandler(this.eqDimHeightToolStripMenuItem_MouseHover);
            // 
            // equalDimWidthStripItem
            // 
            this.equalDimWidthStripItem.Image = global::SolraVio.Properties.Resources.WireframeWidthWindow_32;
            this.equalDimWidthStripItem.Name = "equalDimWidthStripItem";
            this.equalDimWidthStripItem.Size = new System.Drawing.Size(254, 30);
            this.equalDimWidthStripItem.Text = "_Equal Dimension Width";
            this.equalDimWidthStripItem.Click += new System.EventHandler(this.eqDimWidthToolStripMenuItem_Click);
            this.equalDimWidthStripItem.MouseLeave += new System.EventHandler(this.glDimWidthToolStripMenuItem_MouseLeave);
            this.equalDimWidthStripItem.MouseHover += new System.EventHandler(this.eqDimWidthToolStripMenuItem_MouseHover);
            // 
            // glEqualDimHeightStripItem
            // 
            this.glEqualDimHeightStripItem.Image = global::SolraVio.Properties.Resources.GlazingHeightWindow_32;
            this.glEqualDimHeightStripItem.Name = "glEqualDimHeightStripItem";
            this.glEqualDimHeightStripItem.Size = new System.Drawing.Size(254, 30);
            this.glEqualDimHeightStripItem.Text = "_Glazing Dimension Height";
            this.glEqualDimHeightStripItem.Click += new System.EventHandler(this.glDimHeightToolStripMenuItem_Click);
            this.glEqualDimHeightStripItem.MouseLeave += new System.EventHandler(this.glDimHeightToolStripMenuItem_MouseLeave);
            this.glEqualDimHeightStripItem.MouseHover += new System.EventHandler(this.glDimHeightToolStripMenuItem_MouseHover);
            // 
            // glEqualDimWidthStripItem
            // 
            this.glEqualDimWidthStripItem.Image = global::SolraVio.Properties.Resources.GlazingWidthWindow_32;
            this.glEqualDimWidthStripItem.Name = "glEqualDimWidthStripItem";
            this.glEqualDimWidthStripItem.Size = new System.Drawing.Size(254, 30);
            this.glEqualDimWidthStripItem.Text = "_Glazing Dimension Width";
            this.glEqualDimWidthStripItem.Click += new System.EventHandler(this.glDimWidthToolStripMenuItem_Click);
            this.glEqualDimWidthStripItem.MouseLeave += new System.EventHandler(this.glDimWidthToolStripMenuItem_MouseLeave);
            this.glEqualDimWidthStripItem.MouseHover += new System.EventHandler(this.glDimWidthToolStripMenuItem_MouseHover);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(251, 6);
            // 
            // InfillCopyMenuItem
            // 
            this.InfillCopyMenuItem.Name = "InfillCopyMenuItem";
            this.InfillCopyMenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
            this.InfillCopyMenuItem.Size = new System.Drawing.Size(254, 30);
            this.InfillCopyMenuItem.Text = "Copy";
            this.InfillCopyMenuItem.Click += new System.EventHandler(this.InfillCopyMenuItem_Click);
            // 
            // InfillPasteMenuItem
            // 
            this.InfillPasteMenuItem.Name = "InfillPasteMenuItem";
            this.InfillPasteMenuItem.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
            this.InfillPasteMenuItem.Size = new System.Drawing.Size(254, 30);
            this.InfillPasteMenuItem.Text = "Paste";
            this.InfillPasteMenuItem.Click += new System.EventHandler(this.InfillPasteMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(251, 6);
            // 
            // sashDimensionToolStripItem
            // 
            this.sashDimensionToolStripItem.Image = global::SolraVio.Properties.Resources.SashResize_32;
            this.sashDimensionToolStripItem.Name = "sashDimensionToolStripItem";
            this.sashDimensionToolStripItem.Size = new System.Drawing.Size(254, 30);
            this.sashDimensionToolStripItem.Text = "_Sash Dimension";
            this.sashDimensionToolStripItem.Click += new System.EventHandler(this.sashDimensionToolStripMenuItem_Click);
            // 
            // rafterToolToolStripMenuItem
            // 
            this.rafterToolToolStripMenuItem.Image = global::SolraVio.Properties.Resources.AddRafter_32;
            this.rafterToolToolStripMenuItem.Name = "rafterToolToolStripMenuItem";
            this.rafterToolToolStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.rafterToolToolStripMenuItem.Text = "_Rafter Tool";
            this.rafterToolToolStripMenuItem.Click += new System.EventHandler(this.rafterToolToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(251, 6);
            // 
            // NodeTranslationMenuItem
            // 
            this.NodeTranslationMenuItem.Image = global::SolraVio.Properties.Resources.node_translation_32;
            this.NodeTranslationMenuItem.Name = "NodeTranslationMenuItem";
            this.NodeTranslationMenuItem.Size = new System.Drawing.Size(254, 30);
            this.NodeTranslationMenuItem.Text = "_MoveNodes";
            this.NodeTranslationMenuItem.ToolTipText = "_Allows To Move Nodes";
            this.NodeTranslationMenuItem.Click += new System.EventHandler(this.OnNodeTranslationMenuItemClicked);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(251, 6);
            // 
            // edgeMovementMenuItem
            // 
            this.edgeMovementMenuItem.Image = global::SolraVio.Properties.Resources.bt_EdgMovement;
            this.edgeMovementMenuItem.Name = "edgeMovementMenuItem";
            this.edgeMovementMenuItem.Size = new System.Drawing.Size(254, 30);
            this.edgeMovementMenuItem.Text = "_Edges Movement";
            this.edgeMovementMenuItem.Click += new System.EventHandler(this.edgeMovementMenuItem_Click);
            // 
            // edgeAlignementMenuItem
            // 
            this.edgeAlignementMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("edgeAlignementMenuItem.Image")));
            this.edgeAlignementMenuItem.Name = "edgeAlignementMenuItem";
            this.edgeAlignementMenuItem.Size = new System.Drawing.Size(254, 30);
            this.edgeAlignementMenuItem.Text = "_Edges alignement";
            this.edgeAlignementMenuItem.Click += new System.EventHandler(this.edgeAlignementMenuItem_Click);
            // 
            // createVariant
            // 
            this.createVariant.Enabled = false;
            this.createVariant.Image = global::SolraVio.Properties.Resources.Create_Variant_Color_24;
            this.createVariant.Name = "createVariant";
            this.createVariant.Size = new System.Drawing.Size(254, 30);
            this.createVariant.Text = "_Create variant";
            this.createVariant.Click += new System.EventHandler(this.createVariant_Click);
            // 
            // editItem
            // 
            this.editItem.Enabled = false;
            this.editItem.Image = global::SolraVio.Properties.Resources.Edit_File_Color_24;
            this.editItem.Name = "editItem";
            this.editItem.Size = new System.Drawing.Size(254, 30);
            this.editItem.Text = "_Edit item";
            this.editItem.Click += new System.EventHandler(this.editItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(251, 6);
            // 
            // zoomWithLassoInToolStripMenuItem
            // 
            this.zoomWithLassoInToolStripMenuItem.Image = global::SolraVio.Properties.Resources.zoomer_24;
            this.zoomWithLassoInToolStripMenuItem.Name = "zoomWithLassoInToolStripMenuItem";
            this.zoomWithLassoInToolStripMenuItem.ShortcutKeyDisplayString = "Z + Selection";
            this.zoomWithLassoInToolStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.zoomWithLassoInToolStripMenuItem.Text = "__Zoom window";
            this.zoomWithLassoInToolStripMenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // zoomWithLassoOutToolStripMenuItem
            // 
            this.zoomWithLassoOutToolStripMenuItem.Image = global::SolraVio.Properties.Resources.zoomer_24;
            this.zoomWithLassoOutToolStripMenuItem.Name = "zoomWithLassoOutToolStripMenuItem";
            this.zoomWithLassoOutToolStripMenuItem.ShortcutKeyDisplayString = "Home";
            this.zoomWithLassoOutToolStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.zoomWithLassoOutToolStripMenuItem.Text = "__Revert zoom window";
            this.zoomWithLassoOutToolStripMenuItem.Click += new System.EventHandler(this.zoomWithLassoOutToolStripMenuItem_Click);
            // 
            // zoomAllToolStripMenuItem
            // 
            this.zoomAllToolStripMenuItem.Image = global::SolraVio.Properties.Resources.dezoomer_24;
            this.zoomAllToolStripMenuItem.Name = "zoomAllToolStripMenuItem";
            this.zoomAllToolStripMenuItem.ShortcutKeyDisplayString = "__double wheel click";
            this.zoomAllToolStripMenuItem.Size = new System.Drawing.Size(254, 30);
            this.zoomAllToolStripMenuItem.Text = "__Zoom all";
            this.zoomAllToolStripMenuItem.Click += new System.EventHandler(this.zoomAllToolStripMenuItem_Click);
            // 
            // il_nodeNumber
            // 
            this.il_nodeNumber.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_nodeNumber.ImageStream")));
            this.il_nodeNumber.TransparentColor = System.Drawing.Color.Transparent;
            this.il_nodeNumber.Images.SetKeyName(0, "1.jpg");
            this.il_nodeNumber.Images.SetKeyName(1, "2.jpg");
            this.il_nodeNumber.Images.SetKeyName(2, "3.jpg");
            this.il_nodeNumber.Images.SetKeyName(3, "4.jpg");
            this.il_nodeNumber.Images.SetKeyName(4, "5.jpg");
            this.il_nodeNumber.Images.SetKeyName(5, "6.jpg");
            this.il_nodeNumber.Images.SetKeyName(6, "7.jpg");
            this.il_nodeNumber.Images.SetKeyName(7, "8.jpg");
            this.il_nodeNumber.Images.SetKeyName(8, "1o.jpg");
            this.il_nodeNumber.Images.SetKeyName(9, "2o.jpg");
            this.il_nodeNumber.Images.SetKeyName(10, "3o.jpg");
            this.il_nodeNumber.Images.SetKeyName(11, "4o.jpg");
            this.il_nodeNumber.Images.SetKeyName(12, "5o.jpg");
            this.il_nodeNumber.Images.SetKeyName(13, "6o.jpg");
            this.il_nodeNumber.Images.SetKeyName(14, "7o.jpg");
            this.il_nodeNumber.Images.SetKeyName(15, "8o.jpg");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // newEdgeTypeToolStripMenuItem
            // 
            this.newEdgeTypeToolStripMenuItem.Name = "newEdgeTypeToolStripMenuItem";
            this.newEdgeTypeToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.newEdgeTypeToolStripMenuItem.Text = "New edge type...";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainerLeft);
            this.splitContainer2.Panel1.Controls.Add(this.panel10);
            this.splitContainer2.Panel1.Controls.Add(this.p_collapsedTypeClipboard);
            this.splitContainer2.Panel1.Controls.Add(this.p_expandedTypeClipboard);
            this.splitContainer2.Panel1.Controls.Add(this.p_collapsedPosition);
            this.splitContainer2.Panel1.Controls.Add(this.p_expandedPosition);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.p_view);
            this.splitContainer2.Size = new System.Drawing.Size(2005, 758);
            this.splitContainer2.SplitterDistance = 333;
            this.splitContainer2.TabIndex = 41;
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLeft.Name = "splitContainerLeft";
            this.splitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.Controls.Add(this.tc_main);
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.Controls.Add(this.panelLORRETOR);
            this.splitContainerLeft.Size = new System.Drawing.Size(333, 428);
            this.splitContainerLeft.SplitterDistance = 302;
            this.splitContainerLeft.TabIndex = 0;
            // 
            // tc_main
            // 
            this.tc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_main.Location = new System.Drawing.Point(0, 0);
            this.tc_main.Name = "tc_main";
            this.tc_main.SelectedIndex = 0;
            this.tc_main.SelectedTab = null;
            this.tc_main.Size = new System.Drawing.Size(333, 302);
            this.tc_main.TabIndex = 42;
            // 
            // panelLORRETOR
            // 
            this.panelLORRETOR.Controls.Add(this.panel_3D_LORRETORFront);
            this.panelLORRETOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLORRETOR.Location = new System.Drawing.Point(0, 0);
            this.panelLORRETOR.Name = "panelLORRETOR";
            this.panelLORRETOR.Size = new System.Drawing.Size(333, 122);
            this.panelLORRETOR.TabIndex = 0;
            // 
            // panel_3D_LORRETORFront
            // 
            this.panel_3D_LORRETORFront.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.panel_3D_LORRETORFront.BackColor = System.Drawing.Color.White;
            this.panel_3D_LORRETORFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_3D_LORRETORFront.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.OpenGL;
            this.panel_3D_LORRETORFront.Location = new System.Drawing.Point(0, 0);
            this.panel_3D_LORRETORFront.Name = "panel_3D_LORRETORFront";
            this.panel_3D_LORRETORFront.Size = new System.Drawing.Size(333, 122);
            this.panel_3D_LORRETORFront.TabIndex = 0;
            this.panel_3D_LORRETORFront.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.panel_3D_LORRETORFront_Render);
            this.panel_3D_LORRETORFront.Resize += new System.EventHandler(this.panel_3D_LORRETORFront_Resize);
            // 
            // panel10
            // 
            this.panel10.AutoSize = true;
            this.panel10.Controls.Add(this.nud_strapn);
            this.panel10.Controls.Add(this.l_strapn);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(0, 428);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(333, 26);
            this.panel10.TabIndex = 44;
            // 
            // nud_strapn
            // 
            this.nud_strapn.Location = new System.Drawing.Point(226, 3);
            this.nud_strapn.Name = "nud_strapn";
            this.nud_strapn.Size = new System.Drawing.Size(120, 20);
            this.nud_strapn.TabIndex = 41;
            this.nud_strapn.ValueChanged += new System.EventHandler(this.nud_strapn_ValueChanged);
            // 
            // l_strapn
            // 
            this.l_strapn.Location = new System.Drawing.Point(3, 5);
            this.l_strapn.Name = "l_strapn";
            this.l_strapn.Size = new System.Drawing.Size(217, 18);
            this.l_strapn.TabIndex = 40;
            this.l_strapn.Text = "__Strap count:";
            // 
            // p_collapsedTypeClipboard
            // 
            this.p_collapsedTypeClipboard.AutoSize = true;
            this.p_collapsedTypeClipboard.BackColor = System.Drawing.Color.White;
            this.p_collapsedTypeClipboard.Controls.Add(this.bt_expandTypeClipboard);
            this.p_collapsedTypeClipboard.Controls.Add(this.lb_typeClipboard);
            this.p_collapsedTypeClipboard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_collapsedTypeClipboard.Location = new System.Drawing.Point(0, 454);
            this.p_collapsedTypeClipboard.Name = "p_collapsedTypeClipboard";
            this.p_collapsedTypeClipboard.Size = new System.Drawing.Size(333, 22);
            this.p_collapsedTypeClipboard.TabIndex = 46;
            this.p_collapsedTypeClipboard.Visible = false;
            // 
            // bt_expandTypeClipboard
            // 
            this.bt_expandTypeClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_expandTypeClipboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_expandTypeClipboard.FlatAppearance.BorderSize = 0;
            this.bt_expandTypeClipboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_expandTypeClipboard.Image = global::SolraVio.Properties.Resources.icons8_collapse_arrow_16;
            this.bt_expandTypeClipboard.Location = new System.Drawing.Point(314, 3);
            this.bt_expandTypeClipboard.Name = "bt_expandTypeClipboard";
            this.bt_expandTypeClipboard.Size = new System.Drawing.Size(16, 16);
            this.bt_expandTypeClipboard.TabIndex = 2;
            this.bt_expandTypeClipboard.UseVisualStyleBackColor = true;
            this.bt_expandTypeClipboard.Click += new System.EventHandler(this.bt_expandTypeClipboard_Click);
            // 
            // lb_typeClipboard
            // 
            this.lb_typeClipboard.AutoSize = true;
            this.lb_typeClipboard.Location = new System.Drawing.Point(3, 6);
            this.lb_typeClipboard.Name = "lb_typeClipboard";
            this.lb_typeClipboard.Size = new System.Drawing.Size(89, 13);
            this.lb_typeClipboard.TabIndex = 3;
            this.lb_typeClipboard.Text = "__Type clipboard";
            // 
            // p_expandedTypeClipboard
            // 
            this.p_expandedTypeClipboard.BackColor = System.Drawing.Color.White;
            this.p_expandedTypeClipboard.Controls.Add(this.bt_collapseTypeClipboard);
            this.p_expandedTypeClipboard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_expandedTypeClipboard.Location = new System.Drawing.Point(0, 476);
            this.p_expandedTypeClipboard.Name = "p_expandedTypeClipboard";
            this.p_expandedTypeClipboard.Size = new System.Drawing.Size(333, 138);
            this.p_expandedTypeClipboard.TabIndex = 44;
            // 
            // bt_collapseTypeClipboard
            // 
            this.bt_collapseTypeClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_collapseTypeClipboard.BackColor = System.Drawing.Color.White;
            this.bt_collapseTypeClipboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_collapseTypeClipboard.FlatAppearance.BorderSize = 0;
            this.bt_collapseTypeClipboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_collapseTypeClipboard.Image = global::SolraVio.Properties.Resources.icons8_expand_arrow_16;
            this.bt_collapseTypeClipboard.Location = new System.Drawing.Point(314, 3);
            this.bt_collapseTypeClipboard.Name = "bt_collapseTypeClipboard";
            this.bt_collapseTypeClipboard.Size = new System.Drawing.Size(16, 16);
            this.bt_collapseTypeClipboard.TabIndex = 2;
            this.bt_collapseTypeClipboard.UseVisualStyleBackColor = false;
            this.bt_collapseTypeClipboard.Click += new System.EventHandler(this.bt_collapseTypeClipboard_Click);
            // 
            // p_collapsedPosition
            // 
            this.p_collapsedPosition.AutoSize = true;
            this.p_collapsedPosition.BackColor = System.Drawing.Color.White;
            this.p_collapsedPosition.Controls.Add(this.bt_expand);
            this.p_collapsedPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_collapsedPosition.Location = new System.Drawing.Point(0, 614);
            this.p_collapsedPosition.Name = "p_collapsedPosition";
            this.p_collapsedPosition.Size = new System.Drawing.Size(333, 22);
            this.p_collapsedPosition.TabIndex = 45;
            this.p_collapsedPosition.Visible = false;
            // 
            // bt_expand
            // 
            this.bt_expand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_expand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_expand.FlatAppearance.BorderSize = 0;
            this.bt_expand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_expand.Image = global::SolraVio.Properties.Resources.icons8_collapse_arrow_16;
            this.bt_expand.Location = new System.Drawing.Point(314, 3);
            this.bt_expand.Name = "bt_expand";
            this.bt_expand.Size = new System.Drawing.Size(16, 16);
            this.bt_expand.TabIndex = 1;
            this.bt_expand.UseVisualStyleBackColor = true;
            this.bt_expand.Click += new System.EventHandler(this.bt_expand_Click);
            // 
            // p_expandedPosition
            // 
            this.p_expandedPosition.BackColor = System.Drawing.Color.White;
            this.p_expandedPosition.Controls.Add(this.bt_collapse);
            this.p_expandedPosition.Controls.Add(this.p_NodeTranslation);
            this.p_expandedPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_expandedPosition.Location = new System.Drawing.Point(0, 636);
            this.p_expandedPosition.Name = "p_expandedPosition";
            this.p_expandedPosition.Size = new System.Drawing.Size(333, 122);
            this.p_expandedPosition.TabIndex = 43;
            // 
            // bt_collapse
            // 
            this.bt_collapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_collapse.BackColor = System.Drawing.Color.White;
            this.bt_collapse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_collapse.FlatAppearance.BorderSize = 0;
            this.bt_collapse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_collapse.Image = global::SolraVio.Properties.Resources.icons8_expand_arrow_16;
            this.bt_collapse.Location = new System.Drawing.Point(314, 3);
            this.bt_collapse.Name = "bt_collapse";
            this.bt_collapse.Size = new System.Drawing.Size(16, 16);
            this.bt_collapse.TabIndex = 2;
            this.bt_collapse.UseVisualStyleBackColor = false;
            this.bt_collapse.Click += new System.EventHandler(this.bt_collapse_Click);
            // 
            // horibleTimerBySolrenia
            // 
            this.horibleTimerBySolrenia.Interval = 10;
            this.horibleTimerBySolrenia.Tick += new System.EventHandler(this.horibleTimerBySolrenia_Tick);
            // 
            // nodesMenuStrip
            // 
            this.nodesMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.nodesMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nodesAlignementMenuItem});
            this.nodesMenuStrip.Name = "nodesMenuStrip";
            this.nodesMenuStrip.Size = new System.Drawing.Size(190, 34);
            this.nodesMenuStrip.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.nodesMenuStrip_Closing);
            this.nodesMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.nodesMenuStrip_Opening);
            // 
            // nodesAlignementMenuItem
            // 
            this.nodesAlignementMenuItem.Image = global::SolraVio.Properties.Resources.nodesAlignement_32;
            this.nodesAlignementMenuItem.Name = "nodesAlignementMenuItem";
            this.nodesAlignementMenuItem.Size = new System.Drawing.Size(189, 30);
            this.nodesAlignementMenuItem.Text = "__Nodes alignement";
            this.nodesAlignementMenuItem.Click += new System.EventHandler(this.nodesMenuStripMenuItem_Click);
            // 
            // labelCoordLORRETOR
            // 
            this.labelCoordLORRETOR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCoordLORRETOR.AutoSize = true;
            this.labelCoordLORRETOR.BackColor = System.Drawing.Color.White;
            this.labelCoordLORRETOR.Location = new System.Drawing.Point(0, 153);
            this.labelCoordLORRETOR.Name = "labelCoordLORRETOR";
            this.labelCoordLORRETOR.Size = new System.Drawing.Size(88, 13);
            this.labelCoordLORRETOR.TabIndex = 15;
            this.labelCoordLORRETOR.Text = "Test Variable\r\n";
            // 
            // p_NodeTranslation
            // 
            this.p_NodeTranslation.AutoSize = true;
            this.p_NodeTranslation.BackColor = System.Drawing.Color.White;
            this.p_NodeTranslation.CurrentCoveringFace = null;
            this.p_NodeTranslation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_NodeTranslation.Enabled = false;
            this.p_NodeTranslation.Is2D = true;
            this.p_NodeTranslation.IsCoordinates = false;
            this.p_NodeTranslation.Location = new System.Drawing.Point(0, 0);
            this.p_NodeTranslation.Margin = new System.Windows.Forms.Padding(4);
            this.p_NodeTranslation.Name = "p_NodeTranslation";
            this.p_NodeTranslation.Size = new System.Drawing.Size(333, 122);
            this.p_NodeTranslation.TabIndex = 3;
            this.p_NodeTranslation.X = 0D;
            this.p_NodeTranslation.Y = 0D;
            this.p_NodeTranslation.Z = 0D;
            // 
            // onScreenNodeInfo
            // 
            this.onScreenNodeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.onScreenNodeInfo.AutoSize = true;
            this.onScreenNodeInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.onScreenNodeInfo.BackColor = System.Drawing.Color.White;
            this.onScreenNodeInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.onScreenNodeInfo.Id = "__Id :";
            this.onScreenNodeInfo.Location = new System.Drawing.Point(1121, 5);
            this.onScreenNodeInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.onScreenNodeInfo.Name = "onScreenNodeInfo";
            this.onScreenNodeInfo.Node = "__Node :";
            this.onScreenNodeInfo.Size = new System.Drawing.Size(66, 50);
            this.onScreenNodeInfo.Subtype = "__Subtype :";
            this.onScreenNodeInfo.TabIndex = 17;
            this.onScreenNodeInfo.Visible = false;
            // 
            // onScreenInfillInfo
            // 
            this.onScreenInfillInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.onScreenInfillInfo.Angle = "__Angle :";
            this.onScreenInfillInfo.AutoSize = true;
            this.onScreenInfillInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.onScreenInfillInfo.BackColor = System.Drawing.Color.White;
            this.onScreenInfillInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.onScreenInfillInfo.Id = "__Id :";
            this.onScreenInfillInfo.Infill = "__Infill :";
            this.onScreenInfillInfo.Location = new System.Drawing.Point(1121, 5);
            this.onScreenInfillInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.onScreenInfillInfo.Name = "onScreenInfillInfo";
            this.onScreenInfillInfo.Size = new System.Drawing.Size(66, 66);
            this.onScreenInfillInfo.Subtype = "__Subtype :";
            this.onScreenInfillInfo.TabIndex = 16;
            this.onScreenInfillInfo.Visible = false;
            // 
            // onScreenEdgeInfo
            // 
            this.onScreenEdgeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.onScreenEdgeInfo.AutoSize = true;
            this.onScreenEdgeInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.onScreenEdgeInfo.BackColor = System.Drawing.Color.White;
            this.onScreenEdgeInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.onScreenEdgeInfo.Edge = "__Edge :";
            this.onScreenEdgeInfo.Id = "__Id :";
            this.onScreenEdgeInfo.Location = new System.Drawing.Point(1079, 5);
            this.onScreenEdgeInfo.MainProfile = "__Main profile :";
            this.onScreenEdgeInfo.Margin = new System.Windows.Forms.Padding(4);
            this.onScreenEdgeInfo.Name = "onScreenEdgeInfo";
            this.onScreenEdgeInfo.Size = new System.Drawing.Size(108, 82);
            this.onScreenEdgeInfo.Static_Ix = "Ix : ";
            this.onScreenEdgeInfo.Static_Iy = "Iy : ";
            this.onScreenEdgeInfo.Static_Wx = "Wx : ";
            this.onScreenEdgeInfo.Static_Wy = "Wy : ";
            this.onScreenEdgeInfo.Subtype = "__Subtype :";
            this.onScreenEdgeInfo.TabIndex = 15;
            this.onScreenEdgeInfo.Visible = false;
            // 
            // onScreenViewInfo
            // 
            this.onScreenViewInfo.AutoSize = true;
            this.onScreenViewInfo.BackColor = System.Drawing.Color.White;
            this.onScreenViewInfo.Location = new System.Drawing.Point(53, 58);
            this.onScreenViewInfo.Margin = new System.Windows.Forms.Padding(4);
            this.onScreenViewInfo.Name = "onScreenViewInfo";
            this.onScreenViewInfo.Size = new System.Drawing.Size(80, 20);
            this.onScreenViewInfo.TabIndex = 0;
            this.onScreenViewInfo.Visible = false;
            // 
            // pictureViewTop
            // 
            this.pictureViewTop.BackColor = System.Drawing.Color.White;
            this.pictureViewTop.Image = global::SolraVio.Properties.Resources.Orthogonal_Views_24_up;
            this.pictureViewTop.Location = new System.Drawing.Point(28, 30);
            this.pictureViewTop.Name = "pictureViewTop";
            this.pictureViewTop.Size = new System.Drawing.Size(24, 24);
            this.pictureViewTop.TabIndex = 13;
            this.pictureViewTop.TabStop = false;
            this.pictureViewTop.Tag = CameraDefaultView.Top;
            this.pictureViewTop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.changeCameraView_Click);
            // 
            // pictureViewFront
            // 
            this.pictureViewFront.BackColor = System.Drawing.Color.White;
            this.pictureViewFront.Image = global::SolraVio.Properties.Resources.Orthogonal_Views_24_front;
            this.pictureViewFront.Location = new System.Drawing.Point(3, 30);
            this.pictureViewFront.Name = "pictureViewFront";
            this.pictureViewFront.Size = new System.Drawing.Size(24, 24);
            this.pictureViewFront.TabIndex = 12;
            this.pictureViewFront.TabStop = false;
            this.pictureViewFront.Tag = CameraDefaultView.Front;
            this.pictureViewFront.MouseClick += new System.Windows.Forms.MouseEventHandler(this.changeCameraView_Click);
            // 
            // pictureViewSide
            // 
            this.pictureViewSide.BackColor = System.Drawing.Color.White;
            this.pictureViewSide.Image = global::SolraVio.Properties.Resources.Orthogonal_Views_24_right;
            this.pictureViewSide.Location = new System.Drawing.Point(28, 3);
            this.pictureViewSide.Name = "pictureViewSide";
            this.pictureViewSide.Size = new System.Drawing.Size(24, 24);
            this.pictureViewSide.TabIndex = 10;
            this.pictureViewSide.TabStop = false;
            this.pictureViewSide.Tag = CameraDefaultView.Right;
            this.pictureViewSide.MouseClick += new System.Windows.Forms.MouseEventHandler(this.changeCameraView_Click);
            // 
            // pictureViewPerspective
            // 
            this.pictureViewPerspective.BackColor = System.Drawing.Color.White;
            this.pictureViewPerspective.Image = global::SolraVio.Properties.Resources.Orthogonal_Views_24;
            this.pictureViewPerspective.Location = new System.Drawing.Point(3, 3);
            this.pictureViewPerspective.Name = "pictureViewPerspective";
            this.pictureViewPerspective.Size = new System.Drawing.Size(24, 24);
            this.pictureViewPerspective.TabIndex = 9;
            this.pictureViewPerspective.TabStop = false;
            this.pictureViewPerspective.Tag = CameraDefaultView.Perspective;
            this.pictureViewPerspective.MouseClick += new System.Windows.Forms.MouseEventHandler(this.changeCameraView_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Controls.Add(this.splitContainer2);
            this.Name = "MainForm";
            this.Size = new System.Drawing.Size(2005, 758);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.p_view.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel_3D1.ResumeLayout(false);
            this.panel_3D1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_CameraMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_LockCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePerspective)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWorkPlane)).EndInit();
            this.tc_debug.ResumeLayout(false);
            this.tp_crossSection.ResumeLayout(false);
            this.tp_errors.ResumeLayout(false);
            this.tabLORRETOR.ResumeLayout(false);
            this.panelTabLORRETOR.ResumeLayout(false);
            this.panel_3D_LORRETOR.ResumeLayout(false);
            this.panel_3D_LORRETOR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORAxisLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORBottomView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORBackView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORTopView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLORRETORFrontView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabCrossSectionVertical.ResumeLayout(false);
            this.splitContainerCrossSectionVertical.Panel1.ResumeLayout(false);
            this.splitContainerCrossSectionVertical.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCrossSectionVertical)).EndInit();
            this.splitContainerCrossSectionVertical.ResumeLayout(false);
            this.tab_LORRETOR.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pCrossSection.ResumeLayout(false);
            this.pCrossSection.PerformLayout();
            this.pCrossSectionButtons.ResumeLayout(false);
            this.separator5.ResumeLayout(false);
            this.separator5.PerformLayout();
            this.panelDisplay.ResumeLayout(false);
            this.panelDisplay.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.ms_dimension.ResumeLayout(false);
            this.separator3.ResumeLayout(false);
            this.separator3.PerformLayout();
            this.panelExecution.ResumeLayout(false);
            this.panelExecution.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ExecuteMenuStrip.ResumeLayout(false);
            this.separator2.ResumeLayout(false);
            this.separator2.PerformLayout();
            this.p_geometryTools.ResumeLayout(false);
            this.p_geometryTools.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.InfillEqualMenuStrip.ResumeLayout(false);
            this.StaticLoadsMenuStrip.ResumeLayout(false);
            this.SupportRowMenuStrip.ResumeLayout(false);
            this.JointNodeMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDepthLevel)).EndInit();
            this.mullionMenuStrip.ResumeLayout(false);
            this.transomMenuStrip.ResumeLayout(false);
            this.separator1.ResumeLayout(false);
            this.separator1.PerformLayout();
            this.p_SelectionMode.ResumeLayout(false);
            this.p_SelectionMode.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.edgeMenuStrip.ResumeLayout(false);
            this.separator4.ResumeLayout(false);
            this.separator4.PerformLayout();
            this.p_undoRedo.ResumeLayout(false);
            this.p_undoRedo.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.Panel3DContextMenu.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).EndInit();
            this.splitContainerLeft.ResumeLayout(false);
            this.panelLORRETOR.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_strapn)).EndInit();
            this.p_collapsedTypeClipboard.ResumeLayout(false);
            this.p_collapsedTypeClipboard.PerformLayout();
            this.p_expandedTypeClipboard.ResumeLayout(false);
            this.p_collapsedPosition.ResumeLayout(false);
            this.p_expandedPosition.ResumeLayout(false);
            this.p_expandedPosition.PerformLayout();
            this.nodesMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureViewPerspective)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
