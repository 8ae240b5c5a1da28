/*
 * Drives the editor's UI phase state machine and the view state that depends on it. Setting Phase
 * runs the leave actions for the old phase, records previousPhase, runs the enter actions for the
 * new phase, then repaints and refreshes buttons and the strap. The leave and enter steps share
 * several fields. beforeSelectExecutionTool holds the tool to restore, and
 * backupStateDisplayCovFaceDimensions holds the covering-face dimension flag hidden in Executed
 * mode, which SaveSettingsData also reads. The constructor sets culture, graphics API and
 * antialiasing, and must call InitializeComponent before it touches any designer control. Other
 * helpers cover group visibility, button enabling, normal inversion, and saving settings to
 * application settings and the registry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Timers;

using Kernel.dotnet;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using SolraVio.Tools;
using GlmSharp;
using SolraVio.Tools.Bonds;
using Presentation.Winforms.GraphicPanel;
using SolraVio.Commands;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.ParametricBlocks;
using Framework3D.ScreenPrintsGeneration;
using Framework3D.VirtualDatabase.Dimensions;
using static Framework3D.Utility;
using Framework3D.VirtualDatabase.Colors;
using Framework3D;
using Kernel.dotnet.Framework;
using Framework3D.CornerCalc;
using DevComponents.DotNetBar;
using Framework3D.Static3D;
using System.Linq.Expressions;
using Framework3D.VirtualDatabase;
using Framework3D.VirtualDatabase.Enums;
using Kernel.dotnet.Error;
using Framework3D.LorretorGeneration;
using SolraVio.Forms;
using Framework3D.ExecutionsGeneration;
using Kernel.dotnet.Treatment;
using static SolraVio.Forms.TypeClipboardForm;
using Kernel.dotnet.LicenseManager;
using Framework3D.SyrotecInterface;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Colors;
using Framework3D.Wireframe.Commands;
using System.Threading;
using Framework3D.Wireframe;

using Color = System.Drawing.Color;
using ContextMenuStrip = System.Windows.Forms.ContextMenuStrip;
using ToolTip = System.Windows.Forms.ToolTip;

namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        #region Enums
        /// <summary>
        /// A set to the current value does nothing. The leave switch runs while the phase field
        /// still holds the old value, so helpers called there that read Phase, such as
        /// UpdateMirrorButton, see the old phase. updateButtons at the end recomputes the buttons
        /// with the new phase.
        /// </summary>
        public UIPhase Phase
        {
            get { return phase; }
            set
            {
                if (value != phase)
                {
                    UIPhase oldphase = phase;
                    switch (oldphase)
                    {
                        // Leaving either block phase unchecks its own lasso button and passes the
                        // target phase to leavePanelBlock.
                        case UIPhase.VerandaBlock:
                            cbtnLassoSelectionGroup.Checked = false;
                            leavePanelBlock(value);
                            break;
                        case UIPhase.PergolaBlock:
                            cbtnLassoSelectionPergolaBlocks.Checked = false;
                            leavePanelBlock(value);
                            break;
                        case UIPhase.FullAccessWindow:
                            cbtnLassoSelectionFullAccessBlocks.Checked = false;
                            // The constructor sets both of these controls to null, so these guards
                            // keep the leave step from throwing when they were never recreated.
                            if (cb_BlockDimensionCotationType != null)
                            {
                                cb_BlockDimensionCotationType.Visible = false;
                            }
                            if (lb_BlockDimensionType != null)
                            {
                                lb_BlockDimensionType.Visible = false;
                            }
                            UserTool = selectTool;
                            break;
                        // Leaving Tool always turns off static display. Static3DExecute leaves it
                        // on when the target is Tool, so a Static3DExecute to Tool to other path
                        // only hides it here.
                        case UIPhase.Tool:
                            leaveTool();
                            Scene.ShowStatic = false;
                            break;
                        case UIPhase.Selection:
                            leaveSelection();
                            break;
                        // The order matters here. A manual cross-section is stopped before the
                        // cross-section mode is exited. The tool saved when entering Executed is
                        // restored before backToEditMode runs.
                        case UIPhase.Executed:
                            if (UserTool == this.crosssectionManualTool)
                            {
                                evCrossSectionStop(null, null);
                            }
                            TryExitCrossSection();
                            TPFormPartList.ExitExecutedMode();
                            UserTool = this.beforeSelectExecutionTool;
                            backToEditMode();

                            // ReManage cov face dimension
                            if (tsmi_gridDimensionVisible && this.backupStateDisplayCovFaceDimensions)
                            {
                                this.GridDimensionTool.ShowCoveringFaceDimension = true;
                                this.GridDimensionTool.InvalidateDimensions();
                                this.GridDimensionTool.InvalidateViews();
                                this.GridDimensionTool.UpdateViews(true);
                            }

                            // The flag marks cross-sections for rebuild. They are rebuilt and
                            // their indicators shown at once only when the first debug tab is
                            // selected.
                            this.crosssectionTool.ConstructionChanged = true;
                            if (this.tc_debug.SelectedIndex == 0)
                            {
                                this.crosssectionTool.CreateCrossSections();
                                ShowCrossSectionIndicators(true);
                            }
                            break;
                        // Leaving Static3DExecute undoes its enter step. The static buttons are
                        // hidden, the rafter menu item comes back, and the edge materials colored
                        // on entry by ColorEdges are reset. The covering-face dimension goes back
                        // to DimensionCreator display.
                        case UIPhase.Static3DExecute:
                            TPFormStatic3D.OnLeave();
                            cbtnStatic.Checked = false;
                            buttonSupportRow.Visible = false;
                            buttonStaticLoads.Visible = false;
                            cbtnLassoSelectionNode.Checked = false;
                            rafterToolToolStripMenuItem.Visible = true;
                            if (value != UIPhase.Tool) { Scene.ShowStatic = false; }

                            foreach (var edge in Framework3D.Wireframe.Edges)
                            {
                                Scene.UpdateMaterial(edge, false);
                            }

                            GridDimensionTool.CoveringFaceDimension.DisplayType = DimensionDisplayType.DimensionCreator;
                            GridDimensionTool.InvalidateDimensions();
                            GridDimensionTool.InvalidateViews();
                            GridDimensionTool.UpdateViews(true);
                            // When moving on to the result view, the collapsed position panel
                            // shown on entry is kept. Otherwise the expanded panel comes back.
                            if (value != UIPhase.Static3DResultView)
                            {
                                p_collapsedPosition.Visible = false;
                                p_expandedPosition.Visible = true;
                            }
                            break;
                        // Leaving the result view restores the tool saved on entry and returns to
                        // edit mode. The position panels are kept when going back to
                        // Static3DExecute.
                        case UIPhase.Static3DResultView:
                            TPFormStatic3D.SetResultViewPhase(false);
                            UserTool = beforeSelectExecutionTool;
                            backToEditMode();
                            UpdateMirrorButton();
                            if (value != UIPhase.Static3DExecute)
                            {
                                p_collapsedPosition.Visible = false;
                                p_expandedPosition.Visible = true;
                            }
                            cb_Reactions.Visible = false;
                            break;
                    }
                    // previousPhase must be written before phase is overwritten. The enter switch
                    // below then reads the new value.
                    previousPhase = phase;
                    phase = value;
                    switch (phase)
                    {
                        // Both block phases share one entry path. They differ only in which lasso
                        // button is checked, and both use blockEditTool.
                        case UIPhase.VerandaBlock:
                            enterPanelBlock();
                            cbtnLassoSelectionGroup.Checked = true;
                            UserTool = blockEditTool;
                            break;
                        case UIPhase.PergolaBlock:
                            enterPanelBlock();
                            cbtnLassoSelectionPergolaBlocks.Checked = true;
                            UserTool = blockEditTool;
                            break;
                        // Full access uses selectTool in its infill phase. For a client
                        // configuration, the face lasso replaces the block lasso and the infill
                        // tab is selected.
                        case UIPhase.FullAccessWindow:
                            enterPanelBlock();
                            cbtnLassoSelectionFullAccessBlocks.Checked = true;
                            UserTool = selectTool;
                            selectTool.Phase = SolraVio.Tools.Phase.Infill;
                            if (HN_UserConfiguration.GetInstance().IsClient())
                            {
                                cbtnLassoSelectionFullAccessBlocks.Checked = false;
                                cbtnLassoSelectionFace.Checked = true;
                                selectTool.Phase = SolraVio.Tools.Phase.Infill;
                                UserTool = selectTool;
                                tc_main.SelectedTab = TPFormInfill;
                            }
                            break;
                        case UIPhase.Tool:
                            enterTool();
                            break;
                        case UIPhase.Selection:
                            enterSelection();
                            break;
                        case UIPhase.Executed:
                            showCrossSectionTools();
                            // The part list tab is selected unless the license is thermal
                            // standalone, in which case the current tab stays.
                            if (!Kernel.dotnet.LicenseManager.HN_Manager.Instance.IsThermalStandalone)
                            {
                                tc_main.SelectedTab = TPFormPartList;
                            }
                            p_collapsedPosition.Visible = false;
                            p_expandedPosition.Visible = false;
                            p_NodeTranslation.Visible = false;
                            // Backup right before useless of cov face dimension
                            this.backupStateDisplayCovFaceDimensions = this.GridDimensionTool.ShowCoveringFaceDimension;

                            if (tsmi_gridDimensionVisible && this.GridDimensionTool.ShowCoveringFaceDimension)
                            {
                                this.GridDimensionTool.ShowCoveringFaceDimension = false;
                                this.GridDimensionTool.InvalidateViews();
                                this.GridDimensionTool.UpdateViews(true);
                            }

                            // The current tool is saved before it is replaced, so leaving Executed
                            // can restore it.
                            this.beforeSelectExecutionTool = UserTool;
                            UserTool = selectExecutionTool;
                            break;
                        // Entering static calculation switches selectTool to its Static phase and
                        // makes it the active tool. It refreshes results, colors the edges from
                        // the calculation, and sets covering-face dimensions to Automatic.
                        case UIPhase.Static3DExecute:
                            cbtnStatic.Checked = true;
                            buttonSupportRow.Visible = true;
                            buttonStaticLoads.Visible = true;
                            rafterToolToolStripMenuItem.Visible = false;
                            Scene.ShowStatic = true;
                            this.selectTool.Phase = SolraVio.Tools.Phase.Static;
                            UserTool = this.selectTool;
                            tc_main.SelectedTab = TPFormStatic3D;
                            TPFormStatic3D.UpdateResults(true);
                            Static3DCalculationHelper.ColorEdges(Framework3D.Wireframe);
                            GridDimensionTool.CoveringFaceDimension.DisplayType = DimensionDisplayType.Automatic;
                            GridDimensionTool.InvalidateDimensions();
                            GridDimensionTool.InvalidateViews();
                            GridDimensionTool.UpdateViews(true);

                            p_collapsedPosition.Visible = true;
                            p_expandedPosition.Visible = false;
                            break;
                        case UIPhase.Static3DResultView:
                            TPFormStatic3D.SetResultViewPhase(true);
                            UpdateMirrorButton();
                            // When coming from Static3DExecute the saved tool is selectTool, so
                            // leaving the result view returns to it.
                            this.beforeSelectExecutionTool = UserTool;
                            UserTool = selectExecutionTool;
                            cb_Reactions.Visible = true;
                            break;
                    }

                    // Runs after both switches, so the repaint, button states and strap reflect
                    // the new phase.
                    panel_3D1.Invalidate();
                    updateButtons();
                    UpdateStrap();
                }
            }
        }
        /// <summary>
        /// The tabs are checked in a fixed order: edge, node, infill, add-on infill. Only the first
        /// visible one has its icons refreshed, and if none is visible nothing happens.
        /// </summary>
        private void UpdateUsedTypesIcons()
        {
            if (TPFormEdge.Visible)
            {
                TPFormEdge.UpdateAllLinkedIcons();
                return;
            }
            if (TPFormNode.Visible)
            {
                TPFormNode.UpdateAllLinkedIcons();
                return;
            }
            if (TPFormInfill.Visible)
            {
                TPFormInfill.UpdateAllLinkedIcons();
                return;
            }
            if (TPFormAddonInfill.Visible)
            {
                TPFormAddonInfill.UpdateAllLinkedIcons();
                return;
            }
        }
        /// <summary>
        /// Each stack holds type reference lists for one element kind, and each starts empty.
        /// </summary>
        public Stack<NodeTypeReferenceList> NodeTypes { get; set; } = new Stack<NodeTypeReferenceList>();
        public Stack<EdgeTypeReferenceList> EdgeTypes { get; set; } = new Stack<EdgeTypeReferenceList>();
        public Stack<InfillTypeReferenceList> InfillTypes { get; set; } = new Stack<InfillTypeReferenceList>();

        /// <summary>
        /// Defaults to true, is replaced in the constructor by the saved FloorDimension setting,
        /// and is written back by SaveSettingsData.
        /// </summary>
        public bool floorDimensions = true;
        public IntPtr ParentHWND = IntPtr.Zero;
        private Stack<Kernel.dotnet.SceneGraph.CameraPosition> cameraPositions { get; set; } = new Stack<Kernel.dotnet.SceneGraph.CameraPosition>();
        private bool IsTypeClipboardCollapsed = true;
        /// <summary>
        /// Kept as a fraction and saved as a percentage, so the default 1f is stored as 100.
        /// </summary>
        public float EndEdgeNumbersScale = 1f;
        /// <summary>
        /// Holds ShowCoveringFaceDimension as it was when Executed was entered. Leaving Executed
        /// and saving settings read it, because the live flag is off during that phase.
        /// </summary>
        private bool backupStateDisplayCovFaceDimensions = true;

        #endregion

        #region UI / Buttons. Pic / Input
        #region Button Update
        #region ButtonState
        /// <summary>
        /// The curtain wall button shows only in the Selection phase, and only for Header or
        /// CurtainWall buildings. Folding needs every selected element to be an edge and
        /// FoldCanBeDone to return non-null. For example, 3 selected elements with 2 edges leave it
        /// disabled.
        /// </summary>
        private void updateButtons()
        {
            List<WireframeFace> listWireFrameFace = selectTool.SelectedFaces;
            buttonXCurtainWall.Visible = ((framework3D.BuildingType == Kernel.dotnet.Wireframe.BuildingTypeEnum.Header) || (framework3D.BuildingType == Kernel.dotnet.Wireframe.BuildingTypeEnum.CurtainWall)) && Phase == UIPhase.Selection;
            List<GraphElement> graphElements = selectTool.Selected;
            if (graphElements.Count > 0)
            {
                var selectedEdges = selectTool.SelectedEdges;
                var numberEdges = graphElements.Count == selectedEdges.Count;
                bt_FoldEdge.Enabled = numberEdges && global::Framework3D.Utility.FoldCanBeDone(selectedEdges) != null;
            }
            else
            {
                bt_FoldEdge.Enabled = false;
            }

            UpdateButtonInfillEqualTool();
            UpdateMirrorButton();
            // Creating an add-on infill needs at least one selected face and the surface depth
            // level.
            bt_createAddonInfill.Enabled = listWireFrameFace.Count > 0 && CurrentDepthLevelIsSurface;
        }

        /// <summary>
        /// Mirroring needs the surface depth level, an empty selection, and a phase other than
        /// Executed or Static3DResultView. The faces of the current group's direct sub-groups must
        /// also share fewer than two distinct covering faces. Faces on covering faces A, A and B
        /// give 2 and disable the button, and a group without sub-groups gives 0.
        /// </summary>
        private  void UpdateMirrorButton() => buttonMirror.Enabled = CurrentDepthLevelIsSurface && Phase != UIPhase.Executed && selectTool.Selected.Count <= 0 && Phase != UIPhase.Static3DResultView &&
                CurrentGroup.SubGroups.SelectMany((group) => group.Faces).Select((face) => face.CoveringFace).Distinct().Count() < 2;
        #endregion
        #endregion
        /// <summary>
        /// Veranda mode turns on calculated dimensions and turns off grid dimensions, and the other
        /// mode does the reverse. Both grid dimension kinds are hidden first, then the dimensions
        /// are validated and the views redrawn.
        /// </summary>
        private void SwitchModeDimensions(bool toVerandaMode)
        {
            GridDimensionTool.ShowConstructionDimension = false;
            GridDimensionTool.ShowCoveringFaceDimension = false;
            tsmi_calcDimVisible = toVerandaMode;
            tsmi_gridDimensionVisible = !toVerandaMode;
            GridDimensionTool.ValidateDimensions();
            GridDimensionTool.InvalidateViews();
            GridDimensionTool.UpdateViews(true);
        }
        /// <summary>
        /// The selected faces are read before the selection is cleared and are selected again at
        /// the end. For each face, its edges and both end vertices of each edge are invalidated
        /// too, so a vertex shared by several edges is invalidated more than once. The model
        /// objects are then rebuilt from the wireframe.
        /// </summary>
        internal void InvertSelectedFacesNormals()
        {
            List<WireframeFace> selectedFaces = selectTool.SelectedFaces;
            ClearSelection();
            foreach (var face in selectedFaces)
            {
                face.InvertNormal();
                face.InvalidateModelObject(false);
                face.InvalidateGeometry(false);
                face.InvalidateGraphElement();
                foreach (var edge in face.Edges)
                {
                    edge.InvalidateModelObject();
                    edge.InvalidateGeometry();
                    edge.InvalidateGraphElement();
                    edge.StartVertex.InvalidateModelObject();
                    edge.StartVertex.InvalidateGeometry();
                    edge.StartVertex.InvalidateGraphElement();
                    edge.EndVertex.InvalidateModelObject();
                    edge.EndVertex.InvalidateGeometry();
                    edge.EndVertex.InvalidateGraphElement();
                }
            }
            // Errors from the model rebuild are gathered here and shown only after the views are
            // refreshed and the panel repainted.
            M_Error error = new M_Error();
            Framework3D.UpdateWireframeModelObject(error);
            GridDimensionTool.InvalidateViews();
            GridDimensionTool.UpdateViews(true);
            OnWireframeChanged();
            SelectElements(new List<WireframeElement>(selectedFaces));
            panel_3D1.Invalidate();
            ShowErrors(error);
        }
        #endregion UI

        #region scene
        private Kernel.dotnet.SceneGraph.Scene sceneLORRETOR = new Kernel.dotnet.SceneGraph.Scene();
        private Kernel.dotnet.SceneGraph.Scene sceneLORRETORFront = new Kernel.dotnet.SceneGraph.Scene();
        private TypeClipboardForm typeClipboardForm = new TypeClipboardForm();
        /// <summary>
        /// Colors are RGB components from 0 to 1. Selected LORRETOR elements use a different
        /// material from the normal one.
        /// </summary>
        private Kernel.dotnet.SceneGraph.Material LORRETORMaterial = new Kernel.dotnet.SceneGraph.Material(new vec3(1f, 0.84313726f, 0f));
        private Kernel.dotnet.SceneGraph.Material SelectedLORRETORMaterial = new Kernel.dotnet.SceneGraph.Material(new vec3(0.9f, 0.1f, 0.1f));
        private bool navigationEnabled = true;
        /// <summary>
        /// SwitchModeDimensions sets these two flags to opposite values. The grid flag also decides
        /// whether covering-face dimensions are handled in Executed mode and saved.
        /// </summary>
        public bool tsmi_calcDimVisible = true;
        public bool tsmi_gridDimensionVisible = true;
        private CrossSectionDirectionEnum CrossSectionDirection = CrossSectionDirectionEnum.None;
        private bool firstTimeRenderHorizontal = true;
        private bool firstTimeRenderVertical = true;
        /// <summary>
        /// uint.MaxValue is used as the value for no LORRETOR edge currently displayed.
        /// </summary>
        private uint displayedLORRETOREdgeID = uint.MaxValue;

        public void updateInfillSymbolDisplay()
        {
            // Always passes true. This method only turns the infill symbol on.
            selectTool.ShowInfillSymbol(true);
        }

        /// <summary>
        /// Will make visible the 'wireframeGroup'  or hide it
        /// </summary>
        /// <param name="group"></param>
        /// <param name="visible">Visible or not</param>
        public void ShowGroup(WireframeGroup group, bool visible = false)
        {
            // Walks the whole tree from the root with one target. With the default visible of
            // false, only this group's subtree is shown and every other group is hidden.
            List<WireframeGroup> list = new List<WireframeGroup>();
            list.Add(group);
            ShowGroup(Framework3D.Wireframe.RootGroup, list, visible);
        }

        /// <summary>
        /// Will make visible/hide the 'wireframeGroup', depending on 
        /// the visible parameter
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="visible">Visible are not</param>
        private void ShowGroups(IEnumerable<WireframeGroup> groups, bool visible = false)
        {
            // The same walk as the single-group overload, with several target groups.
            ShowGroup(Framework3D.Wireframe.RootGroup, groups, visible);
        }

        public Tools.DimensionEditTool GridDimensionTool { get; private set; }
        /// <summary>
        /// Show or hide all the elements of the given groups.
        /// The wireframe is visible when a group is visible.
        /// </summary>
        /// <param name="groups"></param>
        private void ShowGroup(WireframeGroup root, IEnumerable<WireframeGroup> groups, bool visible = false)
        {
            // Visibility passes down the tree. Once a target group is reached, it and all its
            // descendants are shown. For root, then A, then B with targets {A}: root is hidden and
            // A and B are shown. Passing visible as true shows everything.
            if (!visible && groups.Contains(root))
            {
                visible = true;
            }
            ShowElements(root.Elements, visible);
            foreach (WireframeGroup child in root.SubGroups)
            {
                ShowGroup(child, groups, visible);
            }
        }
        /// <summary>
        /// Show or Hides a group of element depending on parameters group and visible
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="visible"></param>
        public void ShowElements(IEnumerable<WireframeElement> elements, bool visible)
        {
            // Visibility is applied as the inverse of IsBackground on the scene object. Elements
            // with no scene object are skipped. Edges and faces also update their info visibility,
            // while vertices change only the background flag.
            foreach (WireframeElement element in elements)
            {
                WireframeEdge wEdge = element as WireframeEdge;
                if (wEdge != null && wEdge.SceneEdge != null)
                {
                    wEdge.SceneEdge.IsBackground = !visible;
                    Scene.setEdgeInfoVisibility(wEdge, visible);
                }
                else
                {
                    WireframeFace wFace = element as WireframeFace;
                    if (wFace != null && wFace.SceneInfill != null)
                    {
                        wFace.SceneInfill.IsBackground = !visible;
                        Scene.setInfillInfoVisibility(wFace, visible);
                    }
                    else
                    {
                        WireframeVertex wVertex = element as WireframeVertex;
                        if (wVertex != null && wVertex.SceneNode != null)
                        {
                            wVertex.SceneNode.IsBackground = !visible;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Tool with which you can equal the infill areas by moving the mouse.
        /// </summary>
        /// /// <returns>ToolFonction</returns>
        public Tools.InfillEqualTool InfillEqTool { get; private set; }
        public Tools.Modeler.EdgeMovementTool edgeMovementTool { get; private set; }
        /// <summary>
        /// Wrapper to have a scene with materials and other good stuff
        /// </summary>
        /// <returns>Scene</returns>
        public FrameworkScene Scene { get; private set; }
        /// <summary>
        /// Gets the camera
        /// </summary>
        /// <returns>Camera</returns>
        public Kernel.dotnet.SceneGraph.Camera Camera { get { return mCamera; } }

        #region ClipBoard

        /// <summary>
        /// Copy a selected face on the clipboard
        /// </summary>
        public WireframeFace FaceClipBoard
        {
            get { return faceClipBoard; }
            set { faceClipBoard = value; }
        }
        #endregion

        #region error_handeling
        ErrorEventHandler updateModelObjectErrorHandler = new ErrorEventHandler((sender, arg) =>
        {
            string[] split = arg.Message.Split(' ');
            // Only the last space-separated word of the message is compared, so a message without
            // spaces is compared whole. Any other message is ignored. A match shows a translated
            // warning that suggests undo.
            if (split[split.Length - 1] == "infill_poly_count_not_4")
            {
                H_Translate errTrans = new H_Translate("FRMW3D");
                string message = errTrans.Get(636, "_Infill sash should only be used in a 4 sided polygon. Use undo to revert to the previous state.");
                string name = errTrans.Get(635, "_Infill sash reshape");
                MessageBox.Show(message, name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        });

        #region forLORRETOR

        /// <summary>
        /// Bool that set if the genaration is for a lorretor. Disable few inputs of the 3D editor (such as overlap) in doing  so.
        /// </summary>
        private bool isForLorretor
        {
            get
            {
                return _isForLorretor;
            }
            set
            {
                // The part list's concise mode and the execution tool's LORRETOR-only picking follow
                // this flag. The setter expects selectExecutionTool to exist already.
                _isForLorretor = value;
                TPFormPartList.ConciseMode = _isForLorretor;
                this.selectExecutionTool.OnlyPickLORRETOR = _isForLorretor;
            }
        }

        #endregion forLORRETOR
        #endregion error_handeling

        #region General
        /// <summary>
        /// WCF mapping, constructor of the user control (alignment methode)
        /// </summary>
        public MainForm()
        {
            // Load floorDimensions from application configuration

            floorDimensions = SolraVio.Properties.Settings.Default.FloorDimension;

            Application.EnableVisualStyles();

            // Builds a new culture from the current name so its number format can be changed. The
            // decimal separator is then "." even under cultures such as fr-FR, so 1.5 is parsed
            // and shown as "1.5".
            CultureInfo cul = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            cul.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = cul;

            // The UI culture follows the inherited language setting. Any language not listed falls
            // back to en-GB.
            switch ((UILanguage)InheritedInterface.UILanguage())
            {
                case UILanguage.L_GERMAN:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
                    break;
                case UILanguage.L_FRENCH:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
                    break;
                case UILanguage.L_ITALIAN:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it-IT");
                    break;
                case UILanguage.L_PORTUGUESE_PORTUGAL:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt-PT");
                    break;
                case UILanguage.L_SPANISH:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
                    break;
                default:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
                    break;
            }

            // Designer controls exist only after this call, so every control access below must
            // stay after it.
            InitializeComponent();

            // add typeClipboardForm
            p_expandedTypeClipboard.Controls.Add(this.typeClipboardForm);
            this.typeClipboardForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeClipboardForm.Location = new System.Drawing.Point(0, 0);
            this.typeClipboardForm.Name = "typeClipboardForm";
            this.typeClipboardForm.Size = new System.Drawing.Size(333, 138);
            this.typeClipboardForm.TabIndex = 3;
            this.typeClipboardForm.Enabled = false;
            this.p_collapsedTypeClipboard.Visible = false;
            this.p_expandedTypeClipboard.Visible = false;

            // Any other render API string leaves all three panels on their designer default API.
            if (InheritedInterface.GetRENDERAPI() == "OPENGL")
            {
                panel_3D1.GraphicsAPI = GraphicsAPI.OPENGL;
                this.panel_3D_LORRETOR.GraphicsAPI = GraphicsAPI.OPENGL;
                this.panel_3D_LORRETORFront.GraphicsAPI = GraphicsAPI.OPENGL;
            }
            else if (InheritedInterface.GetRENDERAPI() == "DIRECTX" || InheritedInterface.GetRENDERAPI() == "XNA")
            {
                panel_3D1.GraphicsAPI = GraphicsAPI.DIRECTX;
                this.panel_3D_LORRETOR.GraphicsAPI = GraphicsAPI.DIRECTX;
                this.panel_3D_LORRETORFront.GraphicsAPI = GraphicsAPI.DIRECTX;
            }

            // A failed graphics load only shows an error message. Construction continues
            // afterwards.
            if (!panel_3D1.isAPILoaded)
            {
                H_Translate err_trans = new H_Translate("FRMW3D");
                DialogResult dialogResult = MessageBox.Show(err_trans.Get(375, "__Couldn't load graphics. Try changing the value of RENDER_API in Ccs.ini to DIRECTX instead of OPENGL."),
                    err_trans.Get(374, "__Graphics Loading Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            int AA = InheritedInterface.GetANTIALIASING();

            // An antialiasing value that is not a defined AALevel falls back to AA_8.
            if (Enum.IsDefined(typeof(AALevel), AA))
            {
                panel_3D1.AntiAliasing = (AALevel)AA;
            }
            else
            {
                panel_3D1.AntiAliasing = AALevel.AA_8;
            }
            panel_3D1.UseTimedResize(false);
            panel_3D_LORRETOR.UseTimedResize(false);
            panel_3D_LORRETORFront.UseTimedResize(false);

            Translation = new H_Translate("FRMW3D");
            Translate(Translation);
            TranslationControlEvents.AddMouseTranslationEvent(this);
            // Layout is suspended while controls are hidden and tabs are removed, then resumed
            // without forcing a layout pass.
            this.SuspendLayout();

            // These fields are set to null here. The Phase setter checks them for null before use.
            cb_display_EndEdgeNumbers = null;
            cb_BlockDimensionCotationType = null;
            lb_BlockDimensionType = null;

            checkBoxLORRETORVisible.Visible = false;
            cb_Wireframe.Visible = false;
            this.tc_debug.Controls.Remove(tcp_variables);
            this.tc_debug.Controls.Remove(this.tabLORRETOR);

            this.splitContainerLeft.Panel2Collapsed = true;

            this.ResumeLayout(false);
            // Both the small and the large work plane step are set to the same value of 1000.
            WorkPlane.SmallStep = 1000;
            WorkPlane.LargeStep = 1000;
            this.splitContainer6.Panel2Collapsed = false;
        }

        /// <summary>
        /// The one-shot timer defers applying saved settings until after the window has loaded.
        /// AutoReset false makes it fire once. Elapsed runs off the UI thread, so Invoke marshals
        /// the call back to it, which needs the control's handle to exist by then.
        /// </summary>
        private void ApplySavedSettingsAfterWindowLoading()
        {
            // Show form with attending to apply values loaded from application configuration
            System.Timers.Timer t = new System.Timers.Timer(1);
            t.Elapsed += (source, e) =>
            {
                this.Invoke((Action)delegate
                {
                    ApplySavedSettingsData();
                });
            };
            t.AutoReset = false;
            t.Enabled = true;
        }

        /// <summary>
        /// Save the settings and, in the registry, the view options.
        /// </summary>
        private void SaveSettingsData()
        {
            SolraVio.Properties.Settings.Default.SplitContainer2Position = this.splitContainer2.SplitterDistance;
            SolraVio.Properties.Settings.Default.SplitContainer3Position = this.splitContainer3.SplitterDistance;
            SolraVio.Properties.Settings.Default.SplitContainer6Position = this.splitContainer6.SplitterDistance;
            SolraVio.Properties.Settings.Default.CameraPerspective = mCamera.Perspective;
            SolraVio.Properties.Settings.Default.EdgeOrientationDisplay = Scene.DisplayEdgeDir;
            SolraVio.Properties.Settings.Default.EdgeOriginDisplay = selectExecutionTool.ShowEdgeStart;
            SolraVio.Properties.Settings.Default.EdgeIDDisplay = this.cb_display_EdgeID.Checked;
            SolraVio.Properties.Settings.Default.InfillIDDisplay = this.cb_displayInfillID.Checked;
            SolraVio.Properties.Settings.Default.InfillThicknessDisplay = this.Scene.DisplayInfillThickness;
            SolraVio.Properties.Settings.Default.InfillCompositionDisplay = this.Scene.DisplayInfillComposition;
            SolraVio.Properties.Settings.Default.NodeIsCoordinates = p_NodeTranslation.IsCoordinates;
            SolraVio.Properties.Settings.Default.NodeIs2D = p_NodeTranslation.Is2D;
            SolraVio.Properties.Settings.Default.NodeShowNumbers = DrawEndEdgeNumbers;
            SolraVio.Properties.Settings.Default.NodeNumberSize = EndEdgeNumbersScale * 100;
            SolraVio.Properties.Settings.Default.FloorDimension = floorDimensions;
            SolraVio.Properties.Settings.Default.ShowConstructionDimension = GridDimensionTool.ShowConstructionDimension;

            // The covering-face flag is saved only when grid dimensions are active. In Executed
            // the live flag is forced off, so the value backed up on entry is saved instead.
            if (tsmi_gridDimensionVisible)
            {
                if (this.Phase != UIPhase.Executed)
                {
                    SolraVio.Properties.Settings.Default.ShowCoveringFaceDimension = GridDimensionTool.ShowCoveringFaceDimension;
                }
                else
                {
                    SolraVio.Properties.Settings.Default.ShowCoveringFaceDimension = this.backupStateDisplayCovFaceDimensions;
                }
            }
            SolraVio.Properties.Settings.Default.ShowOverlapDimensions = GridDimensionTool.ShowOverlapDimensions;
            SolraVio.Properties.Settings.Default.EdgeIDsInExecDisplay = this.edgeIDsToolStripMenuItem.Checked;
            SolraVio.Properties.Settings.Default.NodeIDsInExecDisplay = this.nodeIDsToolStripMenuItem.Checked;
            SolraVio.Properties.Settings.Default.InfillIDsInExecDisplay = this.infillIDsToolStripMenuItem.Checked;
            SolraVio.Properties.Settings.Default.IsInfillIndicatorsShown = this.cb_display_InfillIndicators.Checked;

            SolraVio.Properties.Settings.Default.IsShowingLORRETOR = this.showingLORRETOR;

            // The clipboard state is saved only for users with special rights. In Selection the
            // collapsed panel's visibility is saved, otherwise the stored field.
            if (InterfClass.syrotecInterface.UserHasSpecialRights())
            {
                SolraVio.Properties.Settings.Default.IsTypeClipboardCollapsed = (Phase == UIPhase.Selection) ? this.p_collapsedTypeClipboard.Visible : this.IsTypeClipboardCollapsed;
            }
            this.SaveSettingsDataForCrossSection();

            SolraVio.Properties.Settings.Default.Save();

            // CreateSubKey opens the key, or creates it if missing, under the current user. The
            // checkbox values are stored as DWord 0 or 1.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\ElevationDisplay");
            rk.SetValue("EdgeID", this.cb_display_EdgeID.Checked ? 1 : 0, RegistryValueKind.DWord);
            rk.SetValue("InfillID", this.cb_displayInfillID.Checked ? 1 : 0, RegistryValueKind.DWord);
            rk.SetValue("InfillComposition", this.Scene.GetDisplayInfillThickness(), RegistryValueKind.DWord);
            rk.SetValue("InfillIndicators", this.cb_display_InfillIndicators.Checked ? 1 : 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Save the cross sections datas
        /// </summary>
        private void SaveSettingsDataForCrossSection()
        {
            // Shrink and dimension type go into the application settings. The positions and the
            // covering-face plane are stored on CFramework, only when both Framework3D and
            // CFramework are non-null.
            SolraVio.Properties.Settings.Default.IsCrossSectionShrink = this.crosssectionTool.Shrink;
            SolraVio.Properties.Settings.Default.CrossSectionDimensionsType = (int)crosssectionTool.DimensionType;
            if (this.Framework3D != null && this.Framework3D.CFramework != null)
            {
                this.Framework3D.CFramework.CrossSectionDecimalVerticalPosition = this.crosssectionTool.decimalVerticalPosition;
                this.Framework3D.CFramework.CrossSectionDecimalHorizontalPosition = this.crosssectionTool.decimalHorizontalPosition;
                this.Framework3D.CFramework.CrossSectionVerticalPosition = this.crosssectionTool.verticalPosition;
                this.Framework3D.CFramework.CrossSectionCovFacePlaneNormVect = this.crosssectionTool.coveringFacePlaneNormalVector;
                this.Framework3D.CFramework.CrossSectionCovFacePlaneDist = this.crosssectionTool.coveringFacePlaneDistance;

            }
        }

        /// <summary>
        /// Reset settings Data
        /// </summary>
        public static void ResetSavedSettingsData()
        {
            // Restores every application setting to its default. The registry values written by
            // SaveSettingsData are left unchanged.
            SolraVio.Properties.Settings.Default.Reset();
        }
        #endregion General
    }
}
