/*
 * Wires the rafter distribution form into the wireframe model and builds the right-click context
 * menu of the 3D panel, along with several toolbar and menu handlers. OpenRafterForm creates or
 * reshows the form with applyRafterDistribution as its callback. That callback cuts each face's
 * segments into the wireframe inside the face's operation group, groups the new edges and vertices
 * by infill type, and passes each group to FindClassAndApplyRessource. A mouse down sets the click
 * flag that a later right click needs; CheckPanel3DContextMenu then sets each item from the
 * current selection and tidies separators before a menu is shown. The other handlers switch camera
 * mode or graphics API, toggle ID tags, refresh trims, align nodes and drive the node translation
 * popup.
 */
#pragma warning disable 414
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Timers;
using System.Windows.Forms;

using devz = DevComponents.DotNetBar;

using Debug_Translation;
using SolraVio.Forms;
using SolraVio.Trackers;
using SolraVio.Handlers;
using SolraVio.Forms.Utilities;
using SolraVio.Forms.Tools;
using SolraVio.Tools;
using SolraVio.Tools.Modeler;
using SolraVio.Properties;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.Framework;
using Kernel.dotnet.HSPLListDesc;
using Kernel.dotnet.HSectionToolCatalog;
using Kernel.dotnet.SceneGraph;
using GlmSharp;
using Kernel.dotnet.Utils;
using Kernel.dotnet.MathUtils;
using Visibility = System.Windows.Visibility;

using Framework3D.SyrotecInterface;
using Presentation.WPF.Converters;
using Kernel.dotnet.LandingXplorer;
using LockDimension = Kernel.dotnet.Wireframe.LockDimension;

namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        /// <summary>
        /// Runs through the rafter form's ApplyRafterDistribution delegate. Each face is split by
        /// its segments in turn, and the resulting edges and vertices are collected per infill type
        /// so that resources are applied once per type instead of once per face.
        /// </summary>
        private void applyRafterDistribution()
        {
            // Each tuple pairs a face with the segments to cut into it.
            List<Tuple<WireframeFace, List<LineSegment3>>> facesAndSegments = rafterForm.ResultingFaceSegments;

            // With nothing to cut, the method returns before the selection is cleared and before
            // OnToolApplyed is called.
            if (facesAndSegments.Count == 0)
                return;

            ClearSelection();

            //Searching the RootFace of each InfillUpdate and storing them in a dictionnary.
            InfillTypeReferencePtr newInfillType = null;
            // Faces outside an infill group need a key of their own, and a dictionary cannot hold
            // a null key. This instance serves as that key and is mapped back to null when
            // resources are applied.
            InfillTypeReferencePtr classicInfills = new InfillTypeReferencePtr();
            
            // Per infill type, this holds the building type seen when the entry was first made,
            // plus the union of the vertices and edges created for all faces of that type.
            Dictionary<InfillTypeReferencePtr, Tuple<BuildingTypeEnum, HashSet<WireframeVertex>, HashSet<WireframeEdge>>> infillsWithVerticesAndEdges
                = new Dictionary<InfillTypeReferencePtr, Tuple<BuildingTypeEnum, HashSet<WireframeVertex>, HashSet<WireframeEdge>>>();
            
            // Each face's group is read before any face is split. ToDictionary throws on a
            // duplicate key, so every face may appear only once in the form's result.
            Dictionary<WireframeFace, WireframeGroup> faceDictionary = facesAndSegments.ToDictionary(x => x.Item1, x => x.Item1.Group);
            
            foreach (Tuple<WireframeFace, List<LineSegment3>> faceSegments in facesAndSegments)
            {
                // These sets are new for each face, so only the edges and vertices created for
                // this face are merged below.
                HashSet<WireframeEdge> edgesToConvert = new HashSet<WireframeEdge>();
                HashSet<WireframeVertex> verticesToConvert = new HashSet<WireframeVertex>();

                // Starts from the framework's building type and switches to Infill only when the
                // face sits inside an infill group that has a parent face.
                var buildingType = Framework3D.BuildingType;
                // Edits for this face run inside its own group. The matching PopOperationGroup
                // comes at the end of the loop body.
                this.Framework3D.Wireframe.PushOperationGroup(faceDictionary[faceSegments.Item1]);

                //Updating infilType by searching the new rootFace of the infillGroup.
                if (faceDictionary[faceSegments.Item1].ParentGroup is WireframeInfillGroup infGroup && infGroup.ParentFace != null)
                {
                    buildingType = BuildingTypeEnum.Infill;
                    newInfillType = infGroup.ParentFace.InfillType;
                }
                else
                    newInfillType = classicInfills;
                    
                // When the covering face holds exactly this one face, its lock dimension trees are
                // saved before splitting and put back afterwards. A null covering face makes the
                // comparison false, so nothing is restored.
                bool overwriteCoveringProperties = faceSegments.Item1.CoveringFace?.Faces.Count == 1;
                LockDimension.LockDimensionTree verticalTree = faceSegments.Item1.CoveringFace?.VerticalLockDimTree;
                LockDimension.LockDimensionTree horizontalTree = faceSegments.Item1.CoveringFace?.HorizontalLockDimTree;

                // Holds the two faces of the edge created last, so that the next segment is cut
                // into one of the pieces.
                Tuple<WireframeFace, WireframeFace> facesOnEitherEnd = null;
                
                foreach (var segment in faceSegments.Item2)
                {
                    // The first segment cuts the original face. Each later segment is tried on the
                    // second face of the previous edge and then on the first. Example: segment s1
                    // splits face F into A and B; s2 is tried on B, and on A if that yields no
                    // edge.
                    WireframeFace workingFace = faceSegments.Item1;
                    if (facesOnEitherEnd != null) workingFace = facesOnEitherEnd.Item2;
                    WireframeEdge newEdge = framework3D.Wireframe.CreateEdgeAndSplitFace(segment.Start, segment.End, workingFace);
                    if (newEdge == null && facesOnEitherEnd != null)
                        newEdge = framework3D.Wireframe.CreateEdgeAndSplitFace(segment.Start, segment.End, facesOnEitherEnd.Item1);
                    // If a segment splits neither piece, the remaining segments are skipped. Edges
                    // already created are still converted.
                    if (newEdge is null)
                        break;

                    verticesToConvert.Add(newEdge.StartVertex);
                    verticesToConvert.Add(newEdge.EndVertex);
                    edgesToConvert.Add(newEdge);

                    facesOnEitherEnd = new Tuple<WireframeFace, WireframeFace>(newEdge.FirstFace, newEdge.SecondFace);
                }

                // The saved trees go onto the first face of the last split, which only exists when
                // at least one edge was made.
                if (overwriteCoveringProperties && facesOnEitherEnd != null && facesOnEitherEnd.Item1 != null)
                {
                    facesOnEitherEnd.Item1.CoveringFace.VerticalLockDimTree = verticalTree;
                    facesOnEitherEnd.Item1.CoveringFace.HorizontalLockDimTree = horizontalTree;
                }

                // Faces of the same infill type add their elements to one shared entry. The
                // building type stays the one recorded when the entry was created.
                if (infillsWithVerticesAndEdges.ContainsKey(newInfillType))
                {
                    var tuple = infillsWithVerticesAndEdges[newInfillType];
                    tuple.Item2.UnionWith(verticesToConvert);
                    tuple.Item3.UnionWith(edgesToConvert);
                }
                else
                    infillsWithVerticesAndEdges.Add(newInfillType, new Tuple<BuildingTypeEnum, HashSet<WireframeVertex>, HashSet<WireframeEdge>>(buildingType, verticesToConvert, edgesToConvert));

                this.Framework3D.Wireframe.PopOperationGroup();
            }

            foreach (var kvp in infillsWithVerticesAndEdges)
            {
                InfillTypeReferencePtr distributionType = kvp.Key == classicInfills ? null : kvp.Key;
                this.Framework3D.FindClassAndApplyRessource(distributionType, kvp.Value.Item1, kvp.Value.Item2, kvp.Value.Item3);
            }

            this.OnToolApplyed(this.rafterForm);
        }

        /// <summary>
        /// Handler for the form's closing event. Dropping the reference makes the next
        /// OpenRafterForm build a new form.
        /// </summary>
        private void rafterDistributionClosing()
        {
            this.rafterForm = null;
        }

        /// <summary>
        /// Puts the UI into infill selection first. An existing form is moved to the mouse and
        /// shown again; otherwise a new one is built with this control's apply and redraw
        /// callbacks.
        /// </summary>
        private void OpenRafterForm()
        {
            this.Phase = UIPhase.Selection;
            this.SelectionMode = SelectionMode.Infill;

            if (this.rafterForm != null)
            {
                this.rafterForm.Location = MousePosition;
                this.rafterForm.Show();
            }
            else
            {
                this.rafterForm = new RafterDistributionForm(this.selectTool, this.Scene, this.singleSegmentTool.DepthLevel)
                {
                    ApplyRafterDistribution = this.applyRafterDistribution,
                    RefreshDisplay = this.panel_3D1.Invalidate
                };

                this.rafterForm.RafterDistributionClosing += this.rafterDistributionClosing;

                // A Manual start position makes the form honour the Location set on the next line.
                this.rafterForm.StartPosition = FormStartPosition.Manual;
                this.rafterForm.Location = MousePosition;
                this.rafterForm.Show();
            }
        }

        private void bt_Rafter_Click(object sender, EventArgs e)
        {
            this.OpenRafterForm();
        }

        /// <summary>
        /// Flips the camera's grid-slide flag and swaps the button icon to match.
        /// </summary>
        private void cb_CameraMode_Click(object sender, EventArgs e)
        {
            this.mCamera.GridSlide = !this.mCamera.GridSlide;
            this.cb_CameraMode.Image = this.mCamera.GridSlide ? Resources.slideCamera : Resources.standardCamera;
        }

        /// <summary>
        /// Postrender is called on the scene before the panel's API changes. DirectX11 switches to
        /// OpenGL, and any other value switches to DirectX11.
        /// </summary>
        private void ChangeAPI()
        {
            Scene.Postrender();

            panel_3D1.GraphicsAPI = panel_3D1.GraphicsAPI == Presentation.Winforms.GraphicPanel.GraphicsAPI.DirectX11
                ? Presentation.Winforms.GraphicPanel.GraphicsAPI.OpenGL
                : Presentation.Winforms.GraphicPanel.GraphicsAPI.DirectX11;

            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Shows the running-edge items only when every selected node has 2 to 4 edges, at most two
        /// mostly-horizontal edges, at most two other edges, and collinear edges within each pair.
        /// A cross with two collinear pairs passes, and so does an L corner with one edge of each
        /// kind. A node with two horizontal edges meeting at an angle fails, and an empty selection
        /// leaves the items hidden.
        /// </summary>
        void CheckSimpleNodeNumberingToolStrip()
        {
            List<WireframeVertex> selectedNodes = selectTool.SelectedNodes;
            bool hasSelectedNodes = selectedNodes.Count > 0;

            bool validStructure = false;

            if (hasSelectedNodes)
            {
                validStructure = true;
                foreach (WireframeVertex node in selectedNodes)
                {
                    if (node.EdgesCount < 2 || node.EdgesCount > 4)
                    {
                        validStructure = false;
                        break;
                    }

                    List<WireframeEdge> horizontalEdges = new List<WireframeEdge>();
                    List<WireframeEdge> verticalEdges = new List<WireframeEdge>();

                    foreach (WireframeEdge edge in node.Edges)
                    {
                        if (edge.IsMostlyHorizontal)
                        {
                            // A third horizontal edge, or a second one not collinear with the
                            // first, makes the structure invalid.
                            if (horizontalEdges.Count == 2 || (horizontalEdges.Count == 1 && !edge.IsCollinear(horizontalEdges[0])))
                            {
                                validStructure = false;
                                break;
                            }
                            else
                                horizontalEdges.Add(edge);
                        }
                        else
                        {
                            if (verticalEdges.Count == 2 || (verticalEdges.Count == 1 && !edge.IsCollinear(verticalEdges[0])))
                            {
                                validStructure = false;
                                break;
                            }
                            else
                                verticalEdges.Add(edge);
                        }
                    }

                    // The break above only leaves the edge loop; this one stops checking further
                    // nodes.
                    if (!validStructure)
                        break;
                }
            }

            this.horizontalRunningEdgeToolStripMenuItem.Available = validStructure;
            this.verticalRunningEdgeToolStripMenuItem.Available = validStructure;

            // The support items appear when any selected element is a TelterelStaticSupport.
            bool hasSupport = selectTool.Selected.FindAll(x => x is TelterelStaticSupport).Count > 0;
            this.nodeEditSupportStripMenuItem.Available = hasSupport;
            this.supportRemoveToolStripItem.Available = hasSupport;

            this.editLoadStripMenuItem.Available = selectTool.SelectedLoads.Count > 0;
        }

        void CheckNodeAlignmentToolStrip()
        {
            // Shown only in node selection mode, and enabled exactly when the toolbar alignment
            // button is.
            nodeAlignmentToolStripMenuItem.Available = SelectionMode == SelectionMode.Node;
            nodeAlignmentToolStripMenuItem.Enabled = buttonNodesAlignement.Enabled;
        }

        void CheckCopyPastInfillToolStrip()
        {
            // Copy is shown in infill mode and enabled only for a single selected face that has an
            // infill grid. Paste is enabled whenever the face clipboard holds something.
            this.InfillCopyMenuItem.Available = SelectionMode == SelectionMode.Infill;

            this.InfillCopyMenuItem.Enabled = this.selectTool.SelectedFaces.Count() == 1 &&
                this.selectTool.SelectedFaces.First().InfillGrid != null;

            this.InfillPasteMenuItem.Available = SelectionMode == SelectionMode.Infill;
            this.InfillPasteMenuItem.Enabled = FaceClipBoard != null;
        }

        /// <summary>
        /// Enables the equal and gl dimension sub-items by orientation: height items follow the
        /// Height check and width items follow the Width check.
        /// </summary>
        public void InfillEqToolCheckMenu()
        {
            bool canDisplayWidth = InfillEqTool.CanDisplayInfillSubMenu(this.selectTool.SelectedFaces, InfillEqualOrientation.Width);
            bool canDisplayHeight = InfillEqTool.CanDisplayInfillSubMenu(this.selectTool.SelectedFaces, InfillEqualOrientation.Height);
            this.eqDimHeightToolStripMenuItem.Enabled = canDisplayHeight;
            this.glDimHeightToolStripMenuItem.Enabled = canDisplayHeight;

            this.eqDimWidthToolStripMenuItem.Enabled = canDisplayWidth;
            this.glDimWidthToolStripMenuItem.Enabled = canDisplayWidth;

            this.sashDimensionToolStripMenuItem.Enabled = InfillEqTool.CanDisplaySashDimensionTool();
        }

        void CheckInfillEqualToolStrip()
        {
            // Gives the current selection to the tool before its menu checks are queried.
            InfillEqTool.FacesSelected = this.selectTool.SelectedFaces;
            bool canDisplayEqual = SelectionMode == SelectionMode.Infill && InfillEqTool.CanDisplayInfillEqualMenu(this.selectTool.SelectedFaces);
            bool canDisplayWidth = InfillEqTool.CanDisplayInfillSubMenu(this.selectTool.SelectedFaces, InfillEqualOrientation.Width);
            bool canDisplayHeight = InfillEqTool.CanDisplayInfillSubMenu(this.selectTool.SelectedFaces, InfillEqualOrientation.Height);

            // Visibility depends on whether an equal menu is possible at all in infill mode, while
            // Enabled depends on each orientation separately.
            this.equalDimHeightStripItem.Available = canDisplayEqual;
            this.equalDimWidthStripItem.Available = canDisplayEqual;
            this.glEqualDimHeightStripItem.Available = canDisplayEqual;
            this.glEqualDimWidthStripItem.Available = canDisplayEqual;

            this.equalDimHeightStripItem.Enabled = canDisplayHeight;
            this.equalDimWidthStripItem.Enabled = canDisplayWidth;
            this.glEqualDimHeightStripItem.Enabled = canDisplayHeight;
            this.glEqualDimWidthStripItem.Enabled = canDisplayWidth;

            // The sash item is shown in infill mode only when the equal items are not, so the two
            // never appear together.
            this.sashDimensionToolStripItem.Available = SelectionMode == SelectionMode.Infill && !InfillEqTool.CanDisplayInfillEqualMenu(this.selectTool.SelectedFaces);
            this.sashDimensionToolStripItem.Enabled = InfillEqTool.CanDisplaySashDimensionTool();
        }

        /// <summary>
        /// Hides every separator, then shows one again only when an available menu item follows it
        /// and another came earlier. For Sep, A, Sep, Sep, B, Sep with A and B available, only the
        /// separator just before B is shown. This removes leading, trailing and doubled separators.
        /// Items that are neither menu items nor separators are ignored.
        /// </summary>
        void CheckPanel3DContextMenuSeparators()
        {
            bool menuItemAvailable = false;
            ToolStripSeparator currentSeparator = null;

            foreach (var item in Panel3DContextMenu.Items)
            {
                if (item is ToolStripMenuItem menuItem && menuItem.Available)
                {
                    if (currentSeparator != null && menuItemAvailable)
                        currentSeparator.Available = true;

                    menuItemAvailable = true;
                    currentSeparator = null;
                }
                else if (item is ToolStripSeparator separator)
                {
                    currentSeparator = separator;
                    currentSeparator.Available = false;
                }
            }
        }

        void CheckNodeTranslationMenuItem()
        {
            bool PositionableNodesAvailable = this.selectTool.SelectedNodes.Count() > 0;
            // Enabled when nodes are selected and no popup exists yet, or when the popup exists
            // but is hidden.
            this.NodeTranslationMenuItem.Enabled = PositionableNodesAvailable && this.NodeTranslationPopUp == null || (this.NodeTranslationPopUp != null && !this.NodeTranslationPopUp.Visible);

            this.NodeTranslationMenuItem.Visible = PositionableNodesAvailable;
        }

        /// <summary>
        /// The separator pass must run last, because it reads the availability that the other
        /// checks set.
        /// </summary>
        private void CheckPanel3DContextMenu()
        {
            CheckSimpleNodeNumberingToolStrip();
            CheckNodeAlignmentToolStrip();
            CheckCopyPastInfillToolStrip();
            CheckInfillEqualToolStrip();
            CheckNodeTranslationMenuItem();
            CheckEdgeToolStrips();

            CheckPanel3DContextMenuSeparators();
        }

        /// <summary>
        /// Both edge items are shown whenever edges are selected. Moving also requires the surface
        /// depth level and the movement tool's approval.
        /// </summary>
        private void CheckEdgeToolStrips()
        {
            if (this.selectTool.SelectedEdges.Count() > 0)
            {
                this.edgeMovementMenuItem.Visible = true;
                this.edgeMovementMenuItem.Enabled = this.CurrentDepthLevelIsSurface && this.edgeMovementTool.CanMoveEdges(this.selectTool.SelectedEdges);

                this.edgeAlignementMenuItem.Visible = true;
                this.edgeAlignementMenuItem.Enabled = this.CanAlignEdges();
            }
            else
            {
                this.edgeMovementMenuItem.Visible = false;
                this.edgeMovementMenuItem.Enabled = false;

                this.edgeAlignementMenuItem.Visible = false;
                this.edgeAlignementMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Only menu items count, so a menu holding nothing but separators counts as empty.
        /// </summary>
        private bool HasAvailableElements(ContextMenuStrip menu)
        {
            foreach (var item in menu.Items)
            {
                if (item is ToolStripMenuItem mi && mi.Available)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Reacts to a right click only after a mouse down on the panel has set the click flag. If
        /// the pick under the cursor contains an EndEdge, no menu opens.
        /// </summary>
        private void panel_3D1_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.click && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Casts a ray from the camera through the click point and collects the scene
                // elements it hits.
                List<GraphElement> pickedList = this.Scene.Pick(this.Scene.Camera.Cast(e.Location));
                object objToMove = pickedList.Find(element => element is EndEdge);

                if (objToMove is null)
                {
                    this.CheckPanel3DContextMenu();

                    if (this.HasAvailableElements(this.Panel3DContextMenu))
                    {
                        this.Panel3DContextMenu.Show(this.panel_3D1.PointToScreen(e.Location));
                    }
                    else if (InfillEqTool.CanDisplayInfillEqualMenu(this.selectTool.SelectedFaces))
                    {
                        this.InfillEqualMenuStrip.Items[4].Visible = false;
                        this.InfillEqualMenuStrip.Items[5].Visible = false;
                        this.InfillEqualMenuStrip.Show(this.panel_3D1.PointToScreen(e.Location));
                    }
                }
            }
        }

        private void panel_3D1_MouseDown(object sender, MouseEventArgs e)
        {
            this.click = true;
        }

        /// <summary>
        /// A double click on empty space steps back: from a tool to selection, or from an executed
        /// state to the edit objects. In selection or any other phase it backs out of the infill.
        /// </summary>
        private void OnDoubleClickOnNothing()
        {
            switch (this.Phase)
            {
                case UIPhase.Tool:
                    this.Phase = UIPhase.Selection;
                    break;
                case UIPhase.Executed:
                    this.DisplayEditObjects();
                    break;
                case UIPhase.Selection:
                default:
                    this.backOutInfill();
                    break;
            }
        }

        /// <summary>
        /// Callback that tools use to hand control back. A drag-edge tool returns straight to the
        /// select tool. Otherwise the clicked element decides: null goes back to selection, a
        /// dimension or a dimension lock is forwarded, and anything except an edge then activates
        /// the single segment tool.
        /// </summary>
        public void OnChangeToSelectTool(object sender, MouseEventArgs e, object element)
        {
            if (sender is DragEdgeTool)
            {
                this.selectTool.EdgeDrag = null;
                this.UserTool = this.selectTool;
                return;
            }

            this.setSegmentButtonColor(false);
            
            if (element == null)
            {
                this.Phase = UIPhase.Selection;
                return;
            }

            if (element is Dimension)
            {
                this.selectTool.OnMouseDown(sender, e);
            }
            else if (element is WireframeEdge)
            {
                this.selectTool.OnMouseUp(sender, e);
            }
            else if (element is DimensionLock)
            {
                DimensionLock dimlock = element as DimensionLock;
                this.GridDimensionTool.setDimensionLock(dimlock.TargetDim);
            }
            if (!(element is WireframeEdge)) //NoEdge Click to avoid the opening of single Segment tool when supposition edge is found in mouse up event 
            {
                this.UserTool = this.singleSegmentTool;
                this.Phase = UIPhase.Tool;
                this.setSegmentButtonColor(true);
            }
        }

        /// <summary>
        /// Only edges start a drag. Transom edges move along the depth level and all others
        /// horizontally. The tool replaces the current one only when Initialize succeeds, and it
        /// gets this control's callback to hand control back later.
        /// </summary>
        public void OnChangeToDragEdgeTool(object sender, MouseEventArgs e, object element)
        {
            if (element is WireframeEdge selectedEdge)
            {
                var orientation = selectedEdge.IsTransom ? ModelerSegmentOrientation.DepthLevel : ModelerSegmentOrientation.Horizontal;
                DragEdgeTool dragEdgeTool = new DragEdgeTool(this, this.CurrentGroup, this.Scene, this.mCamera, orientation);

                if (dragEdgeTool.Initialize(element as WireframeEdge, this.selectTool.SelectedEdges))
                {
                    this.panel_3D1.Cursor = Cursors.SizeAll;

                    dragEdgeTool.Applyed += Sender => OnDragEdgeToolApplyed(Sender);
                    dragEdgeTool.ChangeToSelectTool = OnChangeToSelectTool;

                    this.UserTool = dragEdgeTool;
                }
            }
        }

        /// <summary>
        /// The argument's count decides whether the buttons can be enabled at all. The movement
        /// check itself reads the select tool's current edges.
        /// </summary>
        public void UpdateButtonEdgeTools(List<WireframeEdge> selectedEdges)
        {
            if (selectedEdges.Count > 0)
            {
                this.bt_EdgeMovement.Enabled = this.CurrentDepthLevelIsSurface && this.edgeMovementTool.CanMoveEdges(this.selectTool.SelectedEdges);
                this.bt_EdgeAlignement.Enabled = this.CanAlignEdges();
            }
            else
            {
                this.bt_EdgeMovement.Enabled = false;
                this.bt_EdgeAlignement.Enabled = false;
            }
        }

        /// <summary>
        /// Inside an infill group, the button is enabled by either the equal menu or the sash tool.
        /// Elsewhere it needs the equal menu and a building type other than Jambs, Mullion or
        /// HangingLine.
        /// </summary>
        public void UpdateButtonInfillEqualTool()
        {
            if (GridDimensionTool.OperationGroup is WireframeInfillGroup)
                this.bt_InfillEqual.Enabled = InfillEqTool.CanDisplayInfillEqualMenu(this.selectTool.SelectedFaces) || InfillEqTool.CanDisplaySashDimensionTool();
            else
                this.bt_InfillEqual.Enabled = InfillEqTool.CanDisplayInfillEqualMenu(this.selectTool.SelectedFaces)
                    && this.framework3D.BuildingType != BuildingTypeEnum.Jambs
                    && this.framework3D.BuildingType != BuildingTypeEnum.Mullion
                    && this.framework3D.BuildingType != BuildingTypeEnum.HangingLine;
        }

        private void OnNodeTranslationMenuItemClicked(object sender, EventArgs e)
        {
            this.OpenNodeTranslationPopUp();
        }

        private void OnNodeTranslationPopUpClosed()
        {
            UpdateNodeTranslationPanel();
        }

        /// <summary>
        /// The popup is created once and reused, so its Apply and closure handlers are attached
        /// only once. Each time it is shown, it is reinitialised with a copy of the selected nodes
        /// and placed at the context menu's location.
        /// </summary>
        private void OpenNodeTranslationPopUp()
        {
            if (this.NodeTranslationPopUp == null)
            {
                this.NodeTranslationPopUp = new NodeTranslationPopUp(this.p_NodeTranslation);
                this.NodeTranslationPopUp.Translate(this.Translation);
                this.NodeTranslationPopUp.StartPosition = FormStartPosition.Manual;

                this.NodeTranslationPopUp.Apply += this.ApplyNodeTranslation;
                this.NodeTranslationPopUp.ClosureSimulation += this.OnNodeTranslationPopUpClosed;
            }

            if (!this.NodeTranslationPopUp.Visible)
            {
                this.NodeTranslationPopUp.InitializePopUp(new HashSet<WireframeVertex>(this.selectTool.SelectedNodes));
                this.NodeTranslationPopUp.Location = this.NodeTranslationMenuItem.GetCurrentParent().Location;
                this.NodeTranslationPopUp.Show(this.ActiveControl);
            }
        }

        /// <summary>
        /// Gives an existing popup the current node selection and refreshes its controls. Before
        /// the first opening there is nothing to update.
        /// </summary>
        private void UpdateNodeTranslationPopUp()
        {
            if (this.NodeTranslationPopUp != null)
            {
                this.NodeTranslationPopUp.UpdateSelectedVertices(new HashSet<WireframeVertex>(this.selectTool.SelectedNodes));
                this.NodeTranslationPopUp.UpdateChildrenEnabled();
            }
        }

        /// <summary>
        /// Sends a fixed message, with both parameters zero, to the parent window handle.
        /// </summary>
        private void UpdateFrameworkStatus()
        {
            SendMessage(ParentHWND, 0x481, IntPtr.Zero, IntPtr.Zero);
        }

        #region utils
        /// <summary>
        /// Toggles the menu check and makes edge ID tags follow it, then redraws.
        /// </summary>
        private void edgeIDsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            edgeIDsToolStripMenuItem.Checked = !edgeIDsToolStripMenuItem.Checked;
            Scene.RootExecution.SetTagVisibility(SelectionTag.Edge, edgeIDsToolStripMenuItem.Checked);
            panel_3D1.Invalidate();
        }

        private void nodeIDsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nodeIDsToolStripMenuItem.Checked = !nodeIDsToolStripMenuItem.Checked;
            Scene.RootExecution.SetTagVisibility(SelectionTag.Node, nodeIDsToolStripMenuItem.Checked);
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Infill IDs and measure point tags are toggled together from the one check state.
        /// </summary>
        private void infillIDsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            infillIDsToolStripMenuItem.Checked = !infillIDsToolStripMenuItem.Checked;
            Scene.RootExecution.SetTagVisibility(SelectionTag.Infill, infillIDsToolStripMenuItem.Checked);
            Scene.RootExecution.SetTagVisibility(SelectionTag.MeasurePoint, infillIDsToolStripMenuItem.Checked);
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Opens the trims viewer and then rebuilds the model. Every root edge, both of its
        /// vertices and all of its faces are invalidated, so vertices shared by several edges are
        /// invalidated more than once. MakeValuesAll then recomputes, and the scene is updated and
        /// redrawn under a wait cursor.
        /// </summary>
        private void buttonTrims_Click(object sender, EventArgs e)
        {
            InterfClass.syrotecInterface.OpenTrimsViewer(this.Framework3D);
            Cursor.Current = Cursors.WaitCursor;

            foreach (WireframeEdge edge in this.Framework3D.Wireframe.RootEdges)
            {
                edge.InvalidateModelObject();
                edge.StartVertex.InvalidateModelObject();
                edge.EndVertex.InvalidateModelObject();
                foreach (WireframeFace face in edge.Faces)
                    face.InvalidateModelObject(false);
            }

            M_Error errWrite = new M_Error();
            this.Framework3D.MakeValuesAll(errWrite);

            Scene.Update();
            panel_3D1.Invalidate();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region - Nodes Alignement -

        public void UpdateButtonNodesAlignementTool()
        {
            buttonNodesAlignement.Enabled = CanDisplayNodesAlignementMenu();
        }

        /// <summary>
        /// Needs a selected covering face with at least one face. The normal of its first face is
        /// the direction used to test the alignment.
        /// </summary>
        public bool CanDisplayNodesAlignementMenu()
        {
            if (GridDimensionTool.SelectedCoveringFace != null && GridDimensionTool.SelectedCoveringFace.Faces.Count > 0)
            {
                List<WireframeVertex> nodesToAlign = new List<WireframeVertex>();
                return WireframeModel.isNodesAlignementPossible(this.selectTool.SelectedNodes, ref nodesToAlign, GridDimensionTool.SelectedCoveringFace.Faces.First().Normal);
            }
            return false;
        }

        /// <summary>
        /// Uses the same covering-face check and normal as the menu test. Only a successful
        /// alignment updates the model object, dimensions and views, and then notifies listeners
        /// and the translation panel.
        /// </summary>
        private void doNodesAlignement(List<WireframeVertex> nodesToAlign)
        {
            if (GridDimensionTool.SelectedCoveringFace == null || GridDimensionTool.SelectedCoveringFace.Faces.Count == 0)
                return;

            if (this.Framework3D.Wireframe.alignNodes(nodesToAlign, GridDimensionTool.SelectedCoveringFace.Faces.First().Normal))
            {
                M_Error err = new M_Error();
                this.Framework3D.UpdateWireframeModelObject(err);

                GridDimensionTool.InvalidateDimensions();
                GridDimensionTool.InvalidateViews();
                GridDimensionTool.UpdateViews(true);
                this.OnWireframeChanged();
                UpdateNodeTranslationPanel();
            }
        }
        #endregion

        /// <summary>
        /// Flips one extended window style bit on the base creation parameters of this control.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle ^= 0x10000;
                return cp;
            }
        }

        /// <summary>
        /// Opens a new, modeless structure explorer on each click, built on the framework's
        /// structure.
        /// </summary>
        private void btStructureXplorer_Click(object sender, EventArgs e)
        {
            var structureExplorer = new StructureExplorer(this.framework3D.structure, this);
            structureExplorer.Show();
        }
    }
}
