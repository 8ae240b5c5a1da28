/*
 * Builds the tool pages when the form loads and sets which toolbar controls show for the current
 * building type. It loads the wireframe and binds it to the scene, routes selection events between
 * the 3D view and the edge, node, infill and addon-infill pages, and tears everything down on
 * close. Wireframe elements are mapped to their scene graph elements for selecting and
 * highlighting. Events from the select tool flow back to the page that matches the first element's
 * type. InitView calls InitDialog on the page fields that MainForm_Load assigns. Close saves
 * before OnClose releases scenes and disposes pages, while CloseWithoutSaving goes straight to
 * OnClose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Framework3D;
using Framework3D.VirtualDatabase;
using Presentation.Winforms.Framework.Tools;
using Presentation.Winforms.Framework.Tools.Mouse.Events;
using Presentation.Winforms.GraphicPanel;
using Kernel.dotnet;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.PartList;
using Kernel.dotnet.Wireframe.Resources;
using Framework3D.SyrotecInterface;
using Kernel.dotnet.Treatment;
using Presentation.Winforms.ReportGenerator;
using Kernel.dotnet.Parametric.JSONFile;
using System.Windows.Forms.Integration;
using SolraVio.WPF;
using Button = System.Windows.Forms.Button;
using manageTypeClipboard;
using Font = System.Drawing.Font;
using Framework = Framework3D.VirtualDatabase.Framework;

namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        /// <summary>
        /// Marks only the root of both the horizontal and the vertical lock-dimension trees of
        /// every wireframe face's covering face as locked; no other node of those trees is changed.
        /// </summary>
        private void ClearAndLockAllGlobalDimensions()
        {
            foreach (var face in framework3D.Wireframe.Faces)
            {
                face.CoveringFace.HorizontalLockDimTree.Root.Locked = true;
                face.CoveringFace.VerticalLockDimTree.Root.Locked = true;
            }
        }

        public void InitView()
        {
            // The colour settings object is only needed to read CcsCol.xml and apply its button
            // colour table, so it is disposed right after.
            var pColorSetting = new HColorSetting.HN_ColorSetting();
            pColorSetting.loadXML("CcsCol.xml");
            pColorSetting.SetButtonColorTable();
            pColorSetting.Dispose();

            // Each page must already exist, so this relies on MainForm_Load having assigned these
            // fields.
            TPFormEdge.InitDialog();
            TPFormNode.InitDialog();
            TPFormAddonInfill.InitDialog();
            TPFormInfill.InitDialog();
            verandaBlocksExpandablePanel.InitDialog();
            pergolaBlockPanel.InitDialog();
            galandageBlockPanel.InitDialog();


            UpdateStrap();

            //Hide or show LASSO tools depending of the type of building
            cbtnLassoSelectionGroup.Visible = Framework3D.BuildingType == BuildingTypeEnum.WindowBascule;
            // The pergola lasso shows only for Pergola buildings, and the full-access lasso shows
            // only for FullAccess buildings when the user configuration is not a client.
            cbtnLassoSelectionPergolaBlocks.Visible = Framework3D.BuildingType == BuildingTypeEnum.Pergola;
            cbtnLassoSelectionFullAccessBlocks.Visible = Framework3D.BuildingType == BuildingTypeEnum.FullAccess && !HN_UserConfiguration.GetInstance().IsClient();

            //Hide or show BUTTONS depending of the type of building
            bt_CreateGrid.Visible = Framework3D.BuildingType == BuildingTypeEnum.Picture || Framework3D.BuildingType == BuildingTypeEnum.PictureAndSlidingWindow;
            // For a SlidingWindow building the sash button shows and most geometry and execution
            // tools are hidden; FullAccess additionally hides joint node, fold edge, slope and
            // edge movement, which SlidingWindow also hides.
            bt_CreateSash.Visible = Framework3D.BuildingType == BuildingTypeEnum.SlidingWindow;
            bt_Rafter.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            bt_AddDiagonal.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            bt_JointNode.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow && Framework3D.BuildingType != BuildingTypeEnum.FullAccess;
            bt_FoldEdge.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow && Framework3D.BuildingType != BuildingTypeEnum.FullAccess;
            bt_Slope.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow && Framework3D.BuildingType != BuildingTypeEnum.FullAccess;
            bt_EdgeMovement.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow && Framework3D.BuildingType != BuildingTypeEnum.FullAccess;
            bt_EdgeAlignement.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            bt_InfillEqual.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            buttonTrims.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            buttonNodesAlignement.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            buttonMirror.Visible = framework3D.BuildingType == BuildingTypeEnum.Picture || Framework3D.BuildingType == BuildingTypeEnum.PictureAndSlidingWindow;
            panelExecution.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            separator3.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            separator2.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            panelDisplay.Visible = Framework3D.BuildingType != BuildingTypeEnum.SlidingWindow;
            // The geometry tools label is centred for every building type except Pergola, which
            // aligns it left.
            labelGeomTools.TextAlign = Framework3D.BuildingType != BuildingTypeEnum.Pergola ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Falls back to WindowBascule while no framework is set, so callers get a building type
        /// even before loading.
        /// </summary>
        public BuildingTypeEnum BuildingType { get { return framework3D?.BuildingType ?? BuildingTypeEnum.WindowBascule; } }

        public Framework3D.VirtualDatabase.Framework Framework3D { get { return framework3D; } }

        public void EditInfillFramework(Kernel.dotnet.Wireframe.WireframeFace face)
        {
            // "---" is the lookup name used when the face has no resource.
            string str = "---";
            WireframeFaceResource wireframeFaceResource = face.Resource;
            if (wireframeFaceResource != null)
            {
                str = wireframeFaceResource.Name;
            }
            // Only vertical faces are edited: the normal's z component must be within 1e-5 of
            // zero, so a normal of (0,1,0) passes and (0,0,1) is skipped, and the interface must
            // report an infill framework for the resource name.
            if (Math.Abs(face.Normal.z) < 1e-5 && InterfClass.syrotecInterface.HasInfillFramework(Framework3D, str))
            {
                InterfClass.syrotecInterface.EditInfillFramework(Framework3D, face);
            }
        }

        private void backToEditMode()
        {
            // Leaves the executed view: execution selection and its three maps are cleared, the
            // model root is shown again and the execution root is dropped.
            selectExecutionTool.DeselectAll();
            bt_backToEditMode.Visible = false;
            buttonTrims.Visible = true;
            hideCrossSectionTools();
            btnAdditionalDimensions.Visible = false;
            selectExecutionTool.executionEdgesMap.Clear();
            selectExecutionTool.executionInfillsMap.Clear();
            selectExecutionTool.executionLORRETORMap.Clear();
            Scene.RootModel.Visible = true;

            // Postrender runs on the execution root before the reference is set to null; with no
            // execution root this step is skipped.
            if (Scene.RootExecution != null)
            {
                Scene.RootExecution.Postrender();
                Scene.RootExecution = null;
            }
            edgeIDsToolStripMenuItem.Visible = false;
            nodeIDsToolStripMenuItem.Visible = false;
            infillIDsToolStripMenuItem.Visible = false;

            panelExecution.Visible = true;

            // Dropping the part list means a new execution must rebuild it.
            Framework3D.PartList = null;
            p_expandedPosition.Visible = true;
            p_NodeTranslation.Visible = true;
            checkBoxLORRETORVisible.Visible = false;

            cb_Wireframe.Visible = false;
            showWireframe = false;
            splitContainer6.Panel2Collapsed = true;
            // Tab index 2 cannot stay selected once tabLORRETOR is removed, so the selection falls back
            // to tab 1 first.
            if (tc_debug.SelectedIndex == 2)
            {
                tc_debug.SelectedIndex = 1;
                splitContainerLeft.Panel2Collapsed = true;
            }
            tc_debug.Controls.Remove(tabLORRETOR);
            // uint.MaxValue marks that no LORRETOR edge is displayed.
            displayedLORRETOREdgeID = uint.MaxValue;
            // Emptying the LORRETOR scene together with the uint.MaxValue marker leaves no
            // LORRETOR edge shown.
            sceneLORRETOR.Root.Children.Clear();
            showPMCtab = false;

            crosssectionTool.Root = null;
            // Runs only when the first debug tab is selected; if index 2 was selected it was moved
            // to 1 above, so this block is skipped in that case.
            if (tc_debug.SelectedIndex == 0)
            {
                splitContainer6.Panel2Collapsed = false;
                tabControl1.Controls.Remove(tab_LORRETOR);
            }
        }

        public void DisplayEditObjects()
        {
            // Acts only while the back-to-edit button is visible. It restores the previous phase
            // but maps Tool to Selection, so previousPhase Tool gives Selection and previousPhase
            // Selection stays Selection.
            if (bt_backToEditMode.Visible == true)
            {
                Phase = previousPhase == UIPhase.Tool ? UIPhase.Selection : previousPhase;
            }
        }

        //load
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Creates every tool page, adds it to tc_main in a fixed order and wires its callbacks
            // to this form.
            verandaBlocksExpandablePanel = new SolraVio.Forms.VerandaBlocksExpandablePanel(this);
            tc_main.AddPage(verandaBlocksExpandablePanel);
            pergolaBlockPanel = new SolraVio.Forms.PergolaBlockPanel(this);
            tc_main.AddPage(pergolaBlockPanel);
            // Unlike the other pages, the full-access panel takes its owner through the
            // MainFormWindow property instead of a constructor argument.
            galandageBlockPanel = new SolraVio.Forms.FullAccessWindowBlockPanel();
            galandageBlockPanel.MainFormWindow = this;
            tc_main.AddPage(galandageBlockPanel);

            TPFormEdge = new SolraVio.Forms.EdgesForm(this );
            tc_main.AddPage(TPFormEdge);
            TPFormEdge.Dock = DockStyle.Fill;

            TPFormNode = new SolraVio.Forms.NodesForm(this );
            tc_main.AddPage(TPFormNode);
            TPFormNode.Dock = DockStyle.Fill;

            TPFormInfill = new SolraVio.Forms.InfillsForm(this );
            tc_main.AddPage(TPFormInfill);
            TPFormInfill.Dock = DockStyle.Fill;

            TPFormAddonInfill = new SolraVio.Forms.AddonInfillsForm( this );
            tc_main.AddPage(TPFormAddonInfill);
            TPFormAddonInfill.Dock = DockStyle.Fill;

            // The static 3D page gets no reference to this form; it reaches it only through the
            // GenerateReport event.
            TPFormStatic3D = new SolraVio.Forms.Static3DForm();
            TPFormStatic3D.GenerateReport += GenerateReport;

            tc_main.AddPage(TPFormStatic3D);

            // A blank panel is added as a page of its own.
            EmptyPanel = new Panel();
            tc_main.AddPage(EmptyPanel);

            TPFormPartList = new SolraVio.Forms.PartListForm(this );
            tc_main.AddPage(TPFormPartList);
            TPFormPartList.Dock = DockStyle.Fill;
            // Part list selections are forwarded to the 3D selection through these delegates, and
            // selection changes go to OnPartlistSelectionChanged.
            TPFormPartList.Select3DElement = (node, act) => Select3DElement(node, act);
            TPFormPartList.Deselect3DElement = node => Deselect3DElement(node);
            TPFormPartList.OnSelectionChanged = OnPartlistSelectionChanged;

            // The LORRETOR treatment list is hosted in tab_LORRETOR rather than tc_main, and the
            // tab's previous contents are cleared first.
            TPFormLORRETORTreatmentList = new SolraVio.Forms.LORRETORTreatmentList(this );
            tab_LORRETOR.Controls.Clear();
            tab_LORRETOR.Controls.Add(TPFormLORRETORTreatmentList);
            TPFormLORRETORTreatmentList.Dock = DockStyle.Fill;
            TPFormLORRETORTreatmentList.Select3DElement = Select3DElementLORRETOR;
            TPFormLORRETORTreatmentList.Deselect3DElement = Deselect3DElementLORRETOR;
            TPFormLORRETORTreatmentList.DisplayModeChanged = DisplayModeChangedLORRETOR;

            //Init TypeClipboard Form
            typeClipboardForm.InsertAllTypes = (typeListBox, type) => InsertAllTypes(typeListBox, type);
            // The type clipboard form fills its list boxes through this form's InsertAllTypes and
            // InsertSelectedTypes.
            typeClipboardForm.InsertSelectedTypes = (typeListBox, type) => InsertSelectedTypes(typeListBox, type);

            // All four element pages refresh the clipboard's type list box through the same
            // lambda.
            TPFormEdge.UpdateTypeClipboardUI = type => typeClipboardForm.UpdateTypeListBox(type);
            TPFormNode.UpdateTypeClipboardUI = type => typeClipboardForm.UpdateTypeListBox(type);
            TPFormInfill.UpdateTypeClipboardUI = type => typeClipboardForm.UpdateTypeListBox(type);
            TPFormAddonInfill.UpdateTypeClipboardUI = type => typeClipboardForm.UpdateTypeListBox(type);
        }

        //to be called by the host application when the window is about to be closed
        public void Close()
        {
            // The variable stack is popped back to its root before saving, so the saved state is
            // taken after that pop.
            InterfClass.syrotecInterface.PopVariable1UntilRoot(Framework3D.CFramework);
            framework3D.SaveChanges();
            OnClose();
        }

        public void SaveFramework()
        {
            // Saves the framework without any teardown, so the form stays usable.
            framework3D.SaveChanges();
        }

        public void CloseWithoutSaving()
        {
            // Runs the same teardown as Close but skips both the variable pop and the save.
            OnClose();
        }

        private void OnClose()
        {
            // Settings are saved first, while every control still exists.
            SaveSettingsData();

            //to save the current rafter
            if (rafterForm != null)
                rafterForm.ExitTool();

            framework3D.FreeWireframeModelObjects();

            // The three 3D panels are disposed before their scenes are postrendered and released.
            panel_3D1.Dispose();
            panel_3D_LORRETOR.Dispose();
            panel_3D_LORRETORFront.Dispose();

            // Each scene is postrendered before it is released, in the order main, LORRETOR,
            // LORRETOR front.
            Scene.Postrender();
            Scene.Release();
            sceneLORRETOR.Postrender();
            sceneLORRETOR.Release();
            sceneLORRETORFront.Postrender();
            sceneLORRETORFront.Release();
            ReleaseCrossSectionDrawings();
            // Scenes are released only after the 3D panels that draw them are disposed, and the
            // main scene is disposed last, after the LORRETOR scenes and cross-section drawings have
            // been released.
            Scene.Dispose(); //do not delete root element

            // Pages are removed from tc_main before each is disposed, so none is disposed while
            // still hosted there.
            tc_main.Controls.Clear();

            EmptyPanel.Dispose();
            TPFormEdge.Dispose();
            TPFormNode.Dispose();
            TPFormInfill.Dispose();
            TPFormAddonInfill.Dispose();
            TPFormStatic3D.Dispose();
            TPFormPartList.Dispose();
            TPFormLORRETORTreatmentList.Dispose();
            verandaBlocksExpandablePanel.Dispose();
            pergolaBlockPanel.Dispose();
            galandageBlockPanel.Dispose();

            // This control is disposed last, after every page it owns, so the form cannot be
            // reused after OnClose.
            Dispose();
        }



        internal void ClearSelection()
        {
            // The execution selection is cleared only in the Executed phase, while the block edit
            // selection is always reset.
            selectTool.DeselectAll();
            if (Phase == UIPhase.Executed)
            {
                selectExecutionTool.DeselectAll();
            }
            blockEditTool.SelectedBlock = null;
        }

        internal void SelectElements(IEnumerable<WireframeElement> SelectedelementList)
        {
            // Each wireframe element is replaced by its scene graph element, and elements of other
            // types are skipped. The whole list is then selected with a single call.
            var scenes = new List<GraphElement>();
            foreach (WireframeElement newSelectedElement in SelectedelementList)
            {
                if (newSelectedElement is WireframeEdge)
                    scenes.Add((newSelectedElement as WireframeEdge).SceneEdge);
                else if (newSelectedElement is WireframeFace)
                    scenes.Add((newSelectedElement as WireframeFace).SceneInfill);
                else if (newSelectedElement is WireframeVertex)
                    scenes.Add((newSelectedElement as WireframeVertex).SceneNode);
                else if (newSelectedElement is WireframeAddonInfill)
                    scenes.Add((newSelectedElement as WireframeAddonInfill).SceneElement);
            }

            selectTool.Select(scenes);
        }

        internal void HighlightElements(List<WireframeElement> SelectedelementList)
        {
            // Same mapping as SelectElements except that addon infills are not mapped, so they are
            // never passed to Highlight.
            var scenes = new List<GraphElement>();
            foreach (WireframeElement newSelectedElement in SelectedelementList)
            {
                if (newSelectedElement is WireframeEdge)
                    scenes.Add((newSelectedElement as WireframeEdge).SceneEdge);
                else if (newSelectedElement is WireframeFace)
                    scenes.Add((newSelectedElement as WireframeFace).SceneInfill);
                else if (newSelectedElement is WireframeVertex)
                    scenes.Add((newSelectedElement as WireframeVertex).SceneNode);
            }

            selectTool.Highlight(scenes);
        }

        private void LoadFromSyrotec(H_ErrorPtr E)
        {
            M_Error error = new M_Error();
            // The dialog appears only when loading fails with exactly one error whose OId is
            // FrameworkOldVersion. Other failures show nothing here, and in every case the scene
            // is still bound to the structure below.
            if (!framework3D.LoadWireframeFromSyrotec(error) && error.Count == 1 && error.GetErrors().First().OId == global::Framework3D.VirtualDatabase.Framework.FrameworkOldVersion)
            {
                var tr = new Presentation.Winforms.Translation.H_Translate("FRMW3D");
                string localizedString = tr.Get(511, "__Couldn't load the construction. Maybe it was generated in a version that is no longer supported.");
                string caption = tr.Get(510, "__Execution error");
                MessageBox.Show(localizedString, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The scene is bound to the loaded structure and starts at its root group.
            Scene.Structure = framework3D.Structure;
            Scene.CurrentGroup = framework3D.Structure.Wireframe.RootGroup;

            // Block IDs are repaired only when a building block structure exists, and the camera
            // is updated last, after the scene has its structure.
            framework3D.BuildingBlockStructure?.FixIncorrectBlockIDs();
            UpdateCamera();
        }

        private void OnElementsSelected(List<WireframeElement> pElements)
        {
            // Only pElements[0] is read, so the list must be non-empty. The mode switches to match
            // that element's type: in Node mode a face gives Infill and an edge gives Edge. In
            // Edge mode a vertex leaves the mode at Edge.
            switch (SelectionMode)
            {
                case SelectionMode.Edge:
                case SelectionMode.ColinearEdge:
                    if (pElements[0] is WireframeFace)
                        SelectionMode = SelectionMode.Infill;
                    break;
                case SelectionMode.Node:
                    if (pElements[0] is WireframeEdge)
                        SelectionMode = SelectionMode.Edge;
                    else if (pElements[0] is WireframeFace)
                        SelectionMode = SelectionMode.Infill;
                    break;
                case SelectionMode.Infill:
                    if (pElements[0] is WireframeEdge)
                        SelectionMode = SelectionMode.Edge;
                    break;
                case SelectionMode.AddonInfill:
                    if (pElements[0] is WireframeEdge)
                        SelectionMode = SelectionMode.Edge;
                    else if (pElements[0] is WireframeFace)
                        SelectionMode = SelectionMode.Infill;
                    break;
            }

            // The first element is forwarded to the page of its own type. A face also refreshes
            // the infill-equal button and checks the face lasso button.
            if (pElements[0] is WireframeEdge)
                TPFormEdge.ElementSelected(pElements[0] as WireframeEdge);
            else if (pElements[0] is WireframeFace)
            {
                TPFormInfill.ElementSelected(pElements[0] as WireframeFace);
                UpdateButtonInfillEqualTool();

                cbtnLassoSelectionFace.Checked = true;
            }
            else if (pElements[0] is WireframeVertex)
                TPFormNode.ElementSelected(pElements[0] as WireframeVertex);
            else if (pElements[0] is WireframeAddonInfill)
                TPFormAddonInfill.ElementSelected(pElements[0] as WireframeAddonInfill);
        }

        private void OnElementsDeselected(List<WireframeElement> pElements)
        {
            // Unlike selection, dispatch follows the current mode, not the element's type. The
            // first element is cast with as to that mode's type, so an element of another type
            // reaches the page as null.
            switch (SelectionMode)
            {
                case SelectionMode.Edge:
                case SelectionMode.ColinearEdge:
                    TPFormEdge.ElementDeselected(pElements[0] as WireframeEdge);
                    break;
                case SelectionMode.Node:
                    TPFormNode.ElementDeselected(pElements[0] as WireframeVertex);
                    break;
                case SelectionMode.Infill:
                    TPFormInfill.ElementDeselected(pElements[0] as WireframeFace);
                    break;
                case SelectionMode.AddonInfill:
                    TPFormAddonInfill.ElementDeselected(pElements[0] as WireframeAddonInfill);
                    break;
            }
        }

        private void OnCurrentFaceChanged()
        {
            // Keeps the scene's current group in step with CurrentGroup each time the current face
            // changes.
            Scene.CurrentGroup = CurrentGroup;
        }

        public WireframeFace CurrentFace
        {
            get
            {
                return _currentFace;
            }
            private set
            {
                // Assigning the face also moves the scene's current group through
                // OnCurrentFaceChanged.
                _currentFace = value;
                OnCurrentFaceChanged();
            }
        }

        private WireframeGroup CurrentGroup
        {
            get
            {
                // With a current face the group is that face's infill grid; otherwise it is the
                // wireframe's root group.
                if (CurrentFace != null)
                {
                    return CurrentFace.InfillGrid;
                }
                else
                {
                    return framework3D.Wireframe.RootGroup;
                }
            }
        }

        private void OnSelectionChanged(List<WireframeElement> elements)
        {
            {
                var selectedEdges = selectTool.SelectedEdges;
                if (selectedEdges.Count > 0)
                {
                    // Slope is enabled only at surface depth when every selected edge is colinear
                    // with the first one and the first edge is a contour; an empty selection
                    // disables it.
                    bt_Slope.Enabled = CurrentDepthLevelIsSurface
                            && selectedEdges.areAllColinearToEdge(selectedEdges[0])
                            && selectedEdges[0].IsContour;
                }
                else
                {
                    bt_Slope.Enabled = false;
                }

                UpdateButtonEdgeTools(selectedEdges);
                GridDimensionTool.OnSelectionChanged(elements);
                UpdateButtonNodesAlignementTool();

                // Only the edge and node pages receive the changed selection; infill and
                // addon-infill modes are not forwarded here.
                if (SelectionMode == SelectionMode.Edge || SelectionMode == SelectionMode.ColinearEdge )
                {
                    TPFormEdge.OnSelectionChanged(elements);
                }
                else if (SelectionMode == SelectionMode.Node)
                {
                    TPFormNode.OnSelectionChanged(elements);
                }
                // Node translation controls, buttons and the create-variant state are refreshed
                // for every selection change, whatever the mode.
                UpdateNodeTranslationPanel();
                UpdateNodeTranslationPopUp();
                updateButtons();
                updateCreateVariant();
            }
        }

        private void SelectPartList(HashSet<GraphElement> elements)
        {
            // Detail updates stay disabled while the loop selects rows, so the details control is
            // built once by PartDetailsControlFactory after re-enabling.
            TPFormPartList.DisableDetailsControlUpdate();

            // Keeps the first element for each ID, in order of first occurrence. For edges (7,0),
            // (7,1) and (9,0) given as (ID, subID), only (7,0) and (9,0) are selected, so later
            // sub IDs of the same ID are not passed.
            var sceneEdges = elements.OfType<ExecutionEdge>()
                                 .GroupBy(e => e.getID())
                                 .Select(x => x.First());
            foreach (var elt in sceneEdges)
            {
                TPFormPartList.SelectInPartListFromDrawing(part_type.piece_type, elt.getID(), elt.getSubID());
            }

            var sceneInfills = elements.OfType<ExecutionInfill>()
                                 .GroupBy(e => e.getID())
                                 .Select(x => x.First());
            foreach (var elt in sceneInfills)
            {
                TPFormPartList.SelectInPartListFromDrawing(part_type.infill_type, elt.getID(), elt.getSubID());
            }

            // Articles are grouped by ID like edges and infills but are selected without a sub ID.
            var addonInfills = elements.OfType<ExecutionPieceArticle>()
                                 .GroupBy(e => e.getID())
                                 .Select(x => x.First());
            foreach (var elt in addonInfills)
            {
                TPFormPartList.SelectInPartListFromDrawing(part_type.article_type, elt.getID());
            }

            TPFormPartList.EnableDetailsControlUpdate();

            TPFormPartList.GiveFocusBackToPartsList();
            TPFormPartList.PartDetailsControlFactory();

            // This instruction makes the 3D graphic panel grab keyboard focus
            // by default (otherwise the focus would be attributed to the panel
            // with parameters, because a InfillForm contains a ParametricBlock
            // instance, in turn containing a TypeForm in the same tab as the
            // part list)
            panel_3D1.Focus();
        }
    }
}
