/*
 * Hosts the main 3D editing view and its side panels, and keeps the active interaction tool and
 * the selection mode in step with the on-screen controls. The UserTool property detaches the old
 * tool from panel_3D1 and attaches the new one. The SelectionMode setter does its work in two
 * passes over a mode change. First it undoes the UI state of the old mode: the checked button, the
 * scene display flags and any open sub-tool. Then it applies the new mode: it checks its button,
 * sets selectTool.Phase, selects the matching tab in tc_main, reloads the type clipboard list, and
 * finally repaints panel_3D1 once. selectTool, typeClipboardForm and the TPForm tab fields are
 * used without null checks, so they must be assigned before any of the five handled modes is
 * entered.
 */
using MelneRen;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GlmSharp;
using Framework3D.AccountManagement;
using Framework3D.Controls;
using Framework3D.Elevation;
using Framework3D.Instances;
using Framework3D.Orders;
using Framework3D.Update;
using Framework3D.VirtualDatabase;
using SolraVio.Forms;
using SolraVio.Forms.Tools;
using SolraVio.Tools;
using SolraVio.Tools.Modeler;
using Hproject;
using HSoftware;
using HWindLoad;
using Kernel.dotnet.Design;
using Kernel.dotnet.ImportExport.XML;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;
using Kernel.dotnet.ParametricBlocks.Profiles.Base.Sections.Base;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Drawing;
using Kernel.dotnet.SceneGraph.Drawings.HOpenGLCrossSection;
using Kernel.dotnet.Treatment;
using Kernel.dotnet.Treatment.TreatmentAssembly;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Nodes;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using Ressources;
using StructureXplorer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Media.TextFormatting;
using Timer = System.Windows.Forms.Timer;
using ToolStripItem = System.Windows.Forms.ToolStripItem;
using System.Windows.Forms.Integration;
using System.Drawing.Drawing2D;
using Presentation.Winforms;
using SolraVio.Implementation;
using Framework3D.Static3D;
using SolraVio.Tools.Modeler;
using Presentation.Winforms.Framework.Tools.Hint.HintPreconditions;
using Framework3D.Shape;

namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        #region ToolProperties
        /// <summary>
        /// The single user tool attached to panel_3D1 alongside the panel's other tools. Assigning
        /// a different tool detaches and removes the old one and adds the new one. Assigning the
        /// current tool again does nothing. Assigning null only removes the old tool. For example,
        /// going from navTool to selectTool calls navTool.Detach(), removes navTool from the panel,
        /// invalidates it, adds selectTool and stores it.
        /// </summary>
        public Tool UserTool
        {
            get => userTool;

            set
            {
                // Guards against re-adding the same tool, which would otherwise detach it and add
                // it straight back.
                if (userTool != value)
                {
                    // There is nothing to tear down when no tool was set, which is the case the
                    // first time a tool is assigned.
                    if (userTool != null)
                    {
                        // The old tool is detached before it is removed from the panel, and the
                        // panel is invalidated afterwards so the next paint happens without it.
                        userTool.Detach();
                        panel_3D1.RemoveTool(userTool);
                        panel_3D1.Invalidate();
                    }

                    // The new tool is added to the panel before userTool is updated. The panel is
                    // only invalidated when an old tool was removed, not when a tool is added to
                    // an empty slot.
                    if (value != null)
                        panel_3D1.AddTool(value);

                    userTool = value;
                }
            }
        }

        private ZoomTool _zoomToolHorizontal;
        private ZoomTool _zoomToolVertical;
        #endregion
        #region Der Cunnfusion
        private Framework3D.VirtualDatabase.Framework framework3D;
        #region subdrawings
        public Kernel.dotnet.H_CrossSection3DInfoPtr csDrawingHorizontal;
        public Kernel.dotnet.H_CrossSection3DInfoPtr csDrawingVertical;
        #endregion
        #region  Forms

        #region Selection Menu
        /// <summary>
        /// TPFormEdge, TPFormNode, TPFormInfill and TPFormAddonInfill are the tabs the
        /// SelectionMode setter puts into tc_main.SelectedTab for the edge, node, infill and addon
        /// infill modes.
        /// </summary>
        public EdgesForm TPFormEdge;
        public NodesForm TPFormNode;
        public InfillsForm TPFormInfill;
        public AddonInfillsForm TPFormAddonInfill;
        public Static3DForm TPFormStatic3D;
        public PartListForm TPFormPartList;
        public LORRETORTreatmentList TPFormLORRETORTreatmentList;

        private Panel EmptyPanel;
        private VerandaBlocksExpandablePanel verandaBlocksExpandablePanel;
        private PergolaBlockPanel pergolaBlockPanel;
        private FullAccessWindowBlockPanel galandageBlockPanel;
        private DebugVariablesTypeReference debugVariablesTypeReference;


        /// <summary>
        /// Starts as an empty list rather than null, so points can be appended without first
        /// creating the list.
        /// </summary>
        public List<Vect3> polyInsert = new List<Vect3>();
        public Vect3 polyInsertNormal;


        /// <summary>
        /// Backing field for UserTool. Assign through the property, because writing the field
        /// directly would skip Detach, RemoveTool and AddTool and leave panel_3D1's tool set out of
        /// step with this field.
        /// </summary>
        private Tool userTool;
        private NavigateTool navTool;
        public BlockEditTool blockEditTool;
        /// <summary>
        /// Its Phase is driven by the SelectionMode setter, and its selectionGroupStack is read by
        /// CurrentDepthLevelIsSurface.
        /// </summary>
        public SelectTool selectTool;

        private CrossSectionTool crosssectionTool;
        private CrossSectionManualTool crosssectionManualTool;
        LORRETORCameraTool LORRETORCamTool;

        private SingleSegmentTool singleSegmentTool;


        private NodeTranslationPopUp NodeTranslationPopUp;
        public SelectExecutionTool selectExecutionTool;
        #endregion

        public bool DrawEndEdgeNumbers = false;
        #endregion

        /// <summary>
        /// Holds the mode that was active before the last accepted SelectionMode change. It is
        /// written only inside the setter, so a rejected or same-value assignment leaves it
        /// unchanged. Both fields start at None.
        /// </summary>
        SelectionMode previousSelectionMode = SelectionMode.None;
        private SelectionMode selectionMode = SelectionMode.None;

        private Kernel.dotnet.SceneGraph.Camera mCamera;
        Kernel.dotnet.SceneGraph.Camera cameraLORRETOR;
        public Kernel.dotnet.SceneGraph.Camera cameraLORRETORFront;
        private WireframeFace faceClipBoard;
        private H_Translate Translation;

        private bool _isForLorretor;
        private bool showingLORRETOR = false;
        private Tool beforeSelectExecutionTool;
        private bool _staticCalcEnabled = false;
        #endregion
        private UIPhase previousPhase = UIPhase.None;
        /// <summary>
        /// phase starts at None. The SelectionMode setter acts only while Phase is
        /// UIPhase.Selection.
        /// </summary>
        private UIPhase phase = UIPhase.None;
        private WireframeFace _currentFace;
        private bool DetailedDrawing = true;
        private bool showPMCtab = true;
        private bool displayEdgeDir = false;
        private bool AdditionalDimensionsPanel = false;

        private bool DrawingIsCenteredHorizontal = true;
        private bool DrawingIsCenteredVertical = true;
        private Tool beforeCrossSection;

        public event TakeSnapEventHandler SaveView;

        public event Action<StaticsStatus> StaticsStatusChanged;

        /// <summary>
        /// Read-only access to the onScreenViewInfo field; there is no setter.
        /// </summary>
        public OnScreenViewInfo GetOnScreenViewInfo { get { return onScreenViewInfo; } }
        /// <summary>
        /// True only while selectTool.selectionGroupStack is empty. As soon as one entry is pushed
        /// (Count 1), it returns false. selectTool must be assigned before this is read.
        /// </summary>
        private bool CurrentDepthLevelIsSurface
        {
            get { return this.selectTool.selectionGroupStack.Count == 0; }
        }

        #region AngleTool
        private EdgeAlignementForm edgeAlignementForm;
        /// <summary>
        /// The SelectionMode setter calls ExitTool on this form, if one exists, when leaving Infill
        /// mode.
        /// </summary>
        private RafterDistributionForm rafterForm;
        #endregion

        private IEnumerable<WireframeElement> previouslySelectedElements;
        
        private bool click = false;
        
        private bool jointNodeToolActive = false;
        private bool _supportRowToolActive = false;
        private bool _staticLoadToolActive = false;

        private bool Panel3DContextMenuJustClosed = false;

        private bool showWireframe = false;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem3;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem4;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem6;
        private System.Windows.Forms.ImageList il_groups;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem5;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.ButtonItem buttonTest5DefineCuttingEdges;
        private DevComponents.DotNetBar.ButtonItem buttonTest5DefineTeeButtedEdges;
        private DevComponents.DotNetBar.ButtonItem buttonTest5Run;
        private System.Windows.Forms.ImageList il_scripts;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem3;
        private System.Windows.Forms.ImageList il_nodeNumber;
        private System.Windows.Forms.PictureBox pictureViewPerspective;
        private System.Windows.Forms.PictureBox pictureViewSide;
        private System.Windows.Forms.PictureBox pictureViewFront;
        private System.Windows.Forms.PictureBox pictureViewTop;
        private System.Windows.Forms.PictureBox picturePerspective;
        private System.Windows.Forms.PictureBox pictureWorkPlane;
        private System.Windows.Forms.Label lb_BlockDimensionType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem newEdgeTypeToolStripMenuItem;
        private System.Windows.Forms.Panel p_view;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TabControl tc_debug;
        private System.Windows.Forms.TabPage tcp_variables;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabPage tp_errors;
        private System.Windows.Forms.TabPage tp_crossSection;
        private Presentation.Winforms.ErrorPanel p_errors;
        private System.Windows.Forms.NumericUpDown nud_strapn;
        private System.Windows.Forms.Label l_strapn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// cbtnLassoSelectionFace is the Infill mode button and cbtnLassoSelectionNode the Node
        /// mode button, and the SelectionMode setter checks and unchecks them in code.
        /// cbtnLassoSelectionGroup is not touched by that setter.
        /// </summary>
        private System.Windows.Forms.RadioButton cbtnLassoSelectionFace;
        private System.Windows.Forms.RadioButton cbtnLassoSelectionNode;
        private System.Windows.Forms.RadioButton cbtnLassoSelectionGroup;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStripMenuItem buttonXF40;
        private Presentation.Winforms.UserControls.TabControler tc_main;
        private System.Windows.Forms.RadioButton cbtnLassoSelectionPergolaBlocks;
        private System.Windows.Forms.Timer horibleTimerByFred;
        private System.Windows.Forms.Timer horibleTimerBySolrenia;
        private System.Windows.Forms.Panel panelExecution;
        private System.Windows.Forms.Panel p_SelectionMode;
        private System.Windows.Forms.Panel p_undoRedo;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lb_selectionMode;
        private System.Windows.Forms.ToolTip tt_main;
        /// <summary>
        /// The one button shared by the Edge and ColinearEdge modes. The SelectionMode setter swaps
        /// its Image and CurrentMenuItem to show which of the two edge sub-modes is active.
        /// </summary>
        private MelneRen.CcsMenuStripButton edgeMenuButton;
        private System.Windows.Forms.ContextMenuStrip edgeMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem edgeNormalModeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem edgeColinearModeMenuItem;
        private System.Windows.Forms.Button buttonXCurtainWall;
        private System.Windows.Forms.CheckBox cb_Normal;
        private System.Windows.Forms.Panel p_geometryTools;
        private System.Windows.Forms.Label labelGeomTools;
        private System.Windows.Forms.Panel panel8;
        public System.Windows.Forms.Button bt_CreateGrid;
        private System.Windows.Forms.Button bt_classAnalysis;
        private System.Windows.Forms.Button bt_reset_numbering;
        private System.Windows.Forms.CheckBox cb_displayInfillID;
        private System.Windows.Forms.CheckBox cb_display_EdgeID;
        private System.Windows.Forms.CheckBox cb_display_InfillThickness;
        private System.Windows.Forms.CheckBox cb_display_EdgeOrientation;
        public System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Button bt_CreateSash;
        private System.Windows.Forms.Panel panelDisplay;
        private System.Windows.Forms.Label labelDisplay;
        private System.Windows.Forms.Panel panel6;
        private MelneRen.CcsMenuStripButton bt_dimensions;
        private System.Windows.Forms.ContextMenuStrip ms_dimension;
        private System.Windows.Forms.ToolStripMenuItem tsmi_displayDimension;
        private System.Windows.Forms.ToolStripMenuItem tsmi_calcDim;
        private OnScreenViewInfo onScreenViewInfo;
        private OnScreenEdgeInfo onScreenEdgeInfo;
        private OnScreenNodeInfo onScreenNodeInfo;
        private OnScreenInfillInfo onScreenInfillInfo;
        private System.Windows.Forms.CheckBox cb_display_EndEdgeNumbers;
        private System.Windows.Forms.CheckBox cb_BlockDimensionCotationType;
        private System.Windows.Forms.PictureBox cb_LockCamera;
        private System.Windows.Forms.RadioButton cbtnStatic;
        private System.Windows.Forms.Button bt_backToEditMode;
        private System.Windows.Forms.Button bt_undo;
        private System.Windows.Forms.Button bt_redo;
        private System.Windows.Forms.ToolStripMenuItem buttonXF40HD;
        private System.Windows.Forms.Panel pCrossSection;
        private System.Windows.Forms.Label lCrossSection;
        private System.Windows.Forms.Panel pCrossSectionButtons;
        private System.Windows.Forms.Button btnCrossSectionStop;
        private System.Windows.Forms.Button btnCrossSectionComplete;
        private System.Windows.Forms.Button btnCrossSectionPartial;
        private System.Windows.Forms.Button bt_FoldEdge;
        private System.Windows.Forms.CheckBox cb_Node_Coord;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel p_expandedPosition;
        private System.Windows.Forms.Button bt_expand;
        private System.Windows.Forms.Button bt_collapse;
        private System.Windows.Forms.Panel p_collapsedPosition;
        private SolraVio.Forms.NodeTranslationForm p_NodeTranslation;
        private System.Windows.Forms.ContextMenuStrip InfillEqualMenuStrip;
        private MelneRen.CcsMenuStripButton bt_InfillEqual;
        private System.Windows.Forms.ToolStripMenuItem eqDimHeightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eqDimWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem glDimHeightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem glDimWidthToolStripMenuItem;
        private System.Windows.Forms.Button btn_saveView;
        /// <summary>
        /// Main 3D view: UserTool adds and removes tools here, and every accepted SelectionMode
        /// change repaints it.
        /// </summary>
        public Presentation.Winforms.GraphicPanel.Panel_3D panel_3D1;
        public Presentation.Winforms.GraphicPanel.Panel_3D panel_CrossSection;
        public Presentation.Winforms.GraphicPanel.Panel_3D panel_VerticalCrossSection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem sashDimensionToolStripMenuItem;
        private System.Windows.Forms.Button bt_Slope;
        private System.Windows.Forms.Button bt_Rafter;
        private System.Windows.Forms.PictureBox cb_CameraMode;
        private System.Windows.Forms.ToolStripMenuItem tsmi_MeasureFromOutside;
        private System.Windows.Forms.ToolStripMenuItem edgeIDsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nodeIDsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infillIDsToolStripMenuItem;
        private System.Windows.Forms.Button buttonTrims;
        private System.Windows.Forms.Button buttonNodesAlignement;
        private MelneRen.CcsMenuStripButton buttonStaticLoads;
        private MelneRen.CcsMenuStripButton buttonSupportRow;
        private MelneRen.CcsMenuStripButton buttonExecute;
        private System.Windows.Forms.ContextMenuStrip SupportRowMenuStrip;
        private System.Windows.Forms.ContextMenuStrip StaticLoadsMenuStrip;
        private System.Windows.Forms.ContextMenuStrip ExecuteMenuStrip;
        private System.Windows.Forms.ContextMenuStrip nodesMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem nodesAlignementMenuItem;
        private System.Windows.Forms.Button btStructureXplorer;
        private System.Windows.Forms.Button btWarning;
        private MelneRen.CcsMenuStripButton bt_JointNode;
        private System.Windows.Forms.ContextMenuStrip JointNodeMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem oneJointNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiJointNodesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oneSupportToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiSupportToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pointLoadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineLoadToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip Panel3DContextMenu;
        private System.Windows.Forms.ToolStripMenuItem horizontalRunningEdgeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalRunningEdgeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator nodeAlignmentSeparator;
        private System.Windows.Forms.ToolStripMenuItem nodeAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nodeEditSupportStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editLoadStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator copyPasteInfillSeparator;
        private System.Windows.Forms.ToolStripMenuItem InfillCopyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InfillPasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem equalDimHeightStripItem;
        private System.Windows.Forms.ToolStripMenuItem equalDimWidthStripItem;
        private System.Windows.Forms.ToolStripMenuItem glEqualDimHeightStripItem;
        private System.Windows.Forms.ToolStripMenuItem glEqualDimWidthStripItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem sashDimensionToolStripItem;
        private System.Windows.Forms.Button bt_AddDiagonal;
        private System.Windows.Forms.Panel separator1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel separator2;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel separator3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel separator4;
        private System.Windows.Forms.Panel panel13;
        private MelneRen.CcsMenuStripButton bt_AddTransom;
        private System.Windows.Forms.ContextMenuStrip transomMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem transomStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalSegmentStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mullionMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mullionStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalSegmentStripMenuItem;
        private MelneRen.CcsMenuStripButton bt_AddMullion;
        private System.Windows.Forms.PictureBox pictureBoxDepthLevel;
        private System.Windows.Forms.ToolStripMenuItem rafterToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem NodeTranslationMenuItem;
        public System.Windows.Forms.Button buttonMirror;
        private System.Windows.Forms.ToolStripMenuItem supportRemoveToolStripItem;
        private System.Windows.Forms.Button bt_EdgeMovement;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem edgeMovementMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_LORRETOR;
        private System.Windows.Forms.TabPage tabCrossSectionVertical;
        private System.Windows.Forms.ToolStripMenuItem createVariant;
        private System.Windows.Forms.ToolStripMenuItem editItem;
        private System.Windows.Forms.CheckBox cb_display_InfillIndicators;
        private System.Windows.Forms.ToolStripMenuItem edgeAlignementMenuItem;
        private System.Windows.Forms.Button bt_EdgeAlignement;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem zoomWithLassoInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomWithLassoOutToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TreeView treatmentTreeView;
        private System.Windows.Forms.Button IntegratorButton;
        private System.Windows.Forms.Button clientButton;
        private System.Windows.Forms.TabPage tabLORRETOR;
        private System.Windows.Forms.Panel panelTabLORRETOR;
        private Presentation.Winforms.GraphicPanel.Panel_3D panel_3D_LORRETOR;
        private System.Windows.Forms.Button btnAdditionalDimensions;
        private System.Windows.Forms.Panel separator5;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ToolStripMenuItem buttonExecLORRETOR;
        private System.Windows.Forms.ToolStripMenuItem buttonExecPMCHD;
        private System.Windows.Forms.ToolStripMenuItem buttonExecCalcStatic;
        private System.Windows.Forms.ToolStripMenuItem buttonExecResultStatic;
        private System.Windows.Forms.Panel p_collapsedTypeClipboard;
        private System.Windows.Forms.Button bt_expandTypeClipboard;
        private System.Windows.Forms.Panel p_expandedTypeClipboard;
        private System.Windows.Forms.Button bt_collapseTypeClipboard;
        private System.Windows.Forms.RadioButton cbtnLassoSelectionFullAccessBlocks;
        private System.Windows.Forms.PictureBox pictureBoxLORRETORFrontView;
        private System.Windows.Forms.PictureBox pictureBoxLORRETORTopView;
        private System.Windows.Forms.SplitContainer splitContainerLeft;
        private System.Windows.Forms.Panel panelLORRETOR;
        public Presentation.Winforms.GraphicPanel.Panel_3D panel_3D_LORRETORFront;
        private System.Windows.Forms.CheckBox checkBoxLORRETORVisible;
        private System.Windows.Forms.Button btnCrossSectionShrink;
        private System.Windows.Forms.SplitContainer splitContainerCrossSectionVertical;
        private System.Windows.Forms.CheckBox checkboxNone;
        private System.Windows.Forms.CheckBox checkboxSimple;
        private System.Windows.Forms.CheckBox checkboxDetailed;
        private System.Windows.Forms.PictureBox pictureBoxLORRETORBottomView;
        private System.Windows.Forms.PictureBox pictureBoxLORRETORBackView;
        private System.Windows.Forms.PictureBox pictureBoxLORRETORAxisLock;
        private System.Windows.Forms.Label lb_typeClipboard;
        /// <summary>
        /// AddonInfill mode button, checked and unchecked by the SelectionMode setter together with
        /// Scene.DisplayAddonInfill.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonSelectAddonInfill;
        private System.Windows.Forms.Button bt_createAddonInfill;
        private System.Windows.Forms.CheckBox cb_Reactions;
        private System.Windows.Forms.CheckBox cb_Wireframe;
        private System.Windows.Forms.ToolStripMenuItem zoomAllToolStripMenuItem;
        private System.Windows.Forms.Label labelCoordLORRETOR;

        /// <summary>
        /// Win32 SendMessage from user32.dll. It delivers a message to the window behind hWnd and
        /// returns what that window's procedure returned, blocking until the message has been
        /// handled.
        /// </summary>
        [DllImport("USER32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// The getter returns the stored mode. The setter accepts a new value only when it differs
        /// from the current one and Phase is UIPhase.Selection; otherwise the assignment is dropped
        /// silently and the getter keeps returning the old mode. For example, going from Node to
        /// Infill unchecks the node button, hides nodes and leaves the node translation tool. It
        /// then records Node as the previous mode, stores Infill, checks the face button, sets
        /// selectTool.Phase to Infill, selects TPFormInfill, loads the InfillType list and
        /// repaints.
        /// </summary>
        public SelectionMode SelectionMode
        {
            get { return selectionMode; }
            set
            {
                // Outside the selection phase, no buttons, tabs or scene flags change and
                // previousSelectionMode stays as it was.
                if (value != selectionMode && Phase == UIPhase.Selection)
                {
                    // This switch reads the old mode, so it must run before selectionMode is
                    // overwritten below, or the teardown would act on the new mode instead.
                    switch (selectionMode)
                    {
                        // Edge and ColinearEdge share edgeMenuButton. Going from Edge to
                        // ColinearEdge unchecks the button and the normal item here, then the
                        // second switch checks the button again along with the colinear item.
                        case SelectionMode.Edge:
                            edgeMenuButton.Checked = false;
                            this.edgeNormalModeMenuItem.Checked = false;
                            break;
                        case SelectionMode.ColinearEdge:
                            edgeMenuButton.Checked = false;
                            this.edgeColinearModeMenuItem.Checked = false;
                            break;

                        // Leaving Node mode hides node markers in the scene and exits the node
                        // translation tool, undoing what entering Node mode turned on.
                        case SelectionMode.Node:
                            this.cbtnLassoSelectionNode.Checked = false;
                            Scene.DisplayNodes = false;
                            LeaveNodeTranslationTool();
                            break;

                        // rafterForm may not exist yet, so ExitTool is called only when it is
                        // non-null.
                        case SelectionMode.Infill:
                            this.cbtnLassoSelectionFace.Checked = false;
                            this.rafterForm?.ExitTool();
                            break;

                        // Mirrors the AddonInfill entry below, which turns
                        // Scene.DisplayAddonInfill on.
                        case SelectionMode.AddonInfill:
                            this.radioButtonSelectAddonInfill.Checked = false;
                            Scene.DisplayAddonInfill = false;
                            break;

                        // Modes with no button or scene flag of their own need no teardown.
                        default:
                            break;
                    }

                    // The old mode is captured before it is overwritten, so previousSelectionMode
                    // always holds the value that was active just before this accepted change.
                    this.previousSelectionMode = this.selectionMode;
                    this.selectionMode = value;

                    // Only Edge, ColinearEdge, Node, Infill and AddonInfill have a case; None,
                    // CreateEdge, CreateColinearEdge, LORRETORCameraTool and SurfaceElements are stored
                    // but leave every button unchecked and keep selectTool.Phase, the selected tab
                    // and the clipboard list as they were.
                    switch (this.selectionMode)
                    {
                        // Both edge modes also copy the chosen menu item's image and reference
                        // into edgeMenuButton, so the split button shows the sub-mode now in use.
                        // Both select TPFormEdge and load the EdgeType list.
                        case SelectionMode.Edge:
                            edgeMenuButton.Checked = true;
                            this.edgeNormalModeMenuItem.Checked = true;
                            this.edgeMenuButton.Image = this.edgeNormalModeMenuItem.Image;
                            this.edgeMenuButton.CurrentMenuItem = this.edgeNormalModeMenuItem;
                            // selectTool is dereferenced without a null check here and in each
                            // later case, so it must already be assigned when one of these modes
                            // is entered.
                            this.selectTool.Phase = Tools.Phase.Edge;
                            this.tc_main.SelectedTab = this.TPFormEdge;
                            this.typeClipboardForm.UpdateTypeListBox(ClipboardType.EdgeType);
                            break;
                        case SelectionMode.ColinearEdge:
                            edgeMenuButton.Checked = true;
                            this.edgeColinearModeMenuItem.Checked = true;
                            this.edgeMenuButton.Image = this.edgeColinearModeMenuItem.Image;
                            this.edgeMenuButton.CurrentMenuItem = this.edgeColinearModeMenuItem;
                            this.selectTool.Phase = Tools.Phase.ColinearEdge;
                            this.tc_main.SelectedTab = this.TPFormEdge;
                            this.typeClipboardForm.UpdateTypeListBox(ClipboardType.EdgeType);
                            break;

                        // Turns on the node markers that leaving Node mode turns off.
                        case SelectionMode.Node:
                            this.cbtnLassoSelectionNode.Checked = true;
                            Scene.DisplayNodes = true;
                            this.selectTool.Phase = Tools.Phase.Node;
                            this.tc_main.SelectedTab = this.TPFormNode;
                            this.typeClipboardForm.UpdateTypeListBox(ClipboardType.NodeType);
                            break;
                        // Unlike Node and AddonInfill, Infill mode changes no Scene display flag.
                        case SelectionMode.Infill:
                            this.cbtnLassoSelectionFace.Checked = true;
                            this.selectTool.Phase = Tools.Phase.Infill;
                            this.tc_main.SelectedTab = this.TPFormInfill;
                            this.typeClipboardForm.UpdateTypeListBox(ClipboardType.InfillType);
                            break;
                        // AddonInfill has its own tab but shares the InfillType clipboard list
                        // with Infill mode.
                        case SelectionMode.AddonInfill:

                            this.radioButtonSelectAddonInfill.Checked = true;
                            this.selectTool.Phase = Tools.Phase.AddonInfill;
                            this.tc_main.SelectedTab = this.TPFormAddonInfill;
                            this.typeClipboardForm.UpdateTypeListBox(ClipboardType.InfillType);
                            // Scene.DisplayAddonInfill is switched on last, after the tab and
                            // clipboard list have been updated.
                            Scene.DisplayAddonInfill = true;
                            break;

                    }

                    // A single repaint after both switches, so panel_3D1 redraws once with the new
                    // display flags and phase. This also runs for modes that have no case in
                    // either switch.
                    this.panel_3D1.Invalidate();
                }
            }
        }

    }




}
