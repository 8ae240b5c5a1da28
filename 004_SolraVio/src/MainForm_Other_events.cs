/*
 * Event handlers of the main form that switch which dimensions are drawn, run and render the
 * horizontal and vertical cross sections, fold edges, translate nodes, and open the segment,
 * support and load tools. The dimension menu copies the dimension tool's flags into its items
 * while AdditionalDimensionsPanel is raised, and its visibility results are kept in fields that
 * the dimension button later reads. A manual cross section saves the current UserTool, subscribes
 * to the tool's end event and restores the saved tool when that event fires or Stop is pressed.
 * Each cross-section panel centres its drawing from the drawing's bounds until its centred flag is
 * set, and a resize or a new section clears that flag. Edge folds and node moves change the
 * wireframe, rerun the edge and node analysis or the model update, and then refresh the dimensions
 * and views.
 */
using System;
using SolraVio.Forms;
using SolraVio.Tools;
using SolraVio;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using VirtualDatabase = Framework3D.VirtualDatabase;

namespace SolraVio
{
    public partial class MainForm
    {
        private void ms_globalDim_CheckedChanged(object sender, EventArgs e)
        {
            // The opening handler of the dimension menu raises AdditionalDimensionsPanel while it
            // assigns Checked values, so the updates it triggers return here without writing back
            // to the tool. Each flag combines the item's visibility with its check state, so the
            // dimension of a hidden item is turned off.
            if (!AdditionalDimensionsPanel)
            {
                GridDimensionTool.ShowConstructionDimension = tsmi_calcDimVisible && tsmi_calcDim.Checked;
                GridDimensionTool.ShowCoveringFaceDimension = tsmi_gridDimensionVisible && tsmi_displayDimension.Checked;
                var val = tsmi_gridDimensionVisible && tsmi_MeasureFromOutside.Checked;
                // The property is assigned only when the computed value differs, so its setter
                // runs only on a real change.
                if (val != GridDimensionTool.ShowOverlapDimensions)
                {
                    GridDimensionTool.ShowOverlapDimensions = val;
                }

                // The dimensions are invalidated before the views are invalidated and rebuilt, and
                // then the 3D panel is repainted with the new flags.
                GridDimensionTool.InvalidateDimensions();
                GridDimensionTool.InvalidateViews();
                GridDimensionTool.UpdateViews(true);
                panel_3D1.Invalidate();
            }
        }

        private void ms_dimension_Opening(object sender, CancelEventArgs e)
        {
            // While this flag is true, ms_globalDim_CheckedChanged does nothing, so setting
            // Visible and Checked below only mirrors the tool's state.
            AdditionalDimensionsPanel = true;

            // The construction-dimension item shows only for Hull or Building types outside a
            // WireframeInfillGroup. The result is also kept in tsmi_calcDimVisible for the
            // CheckedChanged handler.
            tsmi_calcDim.Visible = tsmi_calcDimVisible = (framework3D.BuildingType == BuildingTypeEnum.Hull || framework3D.BuildingType == BuildingTypeEnum.Building) && !(GridDimensionTool.OperationGroup is WireframeInfillGroup);
            tsmi_calcDim.Checked = GridDimensionTool.ShowConstructionDimension;
            // This condition and the one above can never both be true. The first needs Hull or
            // Building and no infill group, and here either type fails while the infill group is
            // ruled out. For example, a Building inside a WireframeInfillGroup shows only the
            // grid-dimension items.
            tsmi_displayDimension.Visible = tsmi_gridDimensionVisible = framework3D.BuildingType == BuildingTypeEnum.Curtainwall || framework3D.BuildingType == BuildingTypeEnum.Infill || framework3D.BuildingType == BuildingTypeEnum.Louver || GridDimensionTool.OperationGroup is WireframeInfillGroup;
            tsmi_displayDimension.Checked = GridDimensionTool.ShowCoveringFaceDimension;
            // The measure-from-outside item follows the grid-dimension item's visibility, and its
            // Checked value comes from ShowOverlapDimensions.
            tsmi_MeasureFromOutside.Visible = tsmi_gridDimensionVisible;
            tsmi_MeasureFromOutside.Checked = GridDimensionTool.ShowOverlapDimensions;

            AdditionalDimensionsPanel = false;
            CheckContextMenuStrip(this, ms_dimension, bt_dimensions);
        }

        private void bt_dimensions_Click(object sender, EventArgs e)
        {
            // show always starts false, so the branch that runs sets value to the negation of the
            // current flag. The button therefore toggles exactly one kind of dimension.
            bool show = false;
            bool value = false;

            // tsmi_gridDimensionVisible holds the result from the last opening of the dimension
            // menu, and this branch and the next are exclusive. For example, when it is false and
            // ShowConstructionDimension is true, the construction dimensions are switched off.
            if (!tsmi_gridDimensionVisible)
            {
                if (!show)
                {
                    value = !GridDimensionTool.ShowConstructionDimension;
                    show = true;
                }

                GridDimensionTool.ShowConstructionDimension = value;
            }

            if (tsmi_gridDimensionVisible)
            {
                if (!show)
                {
                    value = !GridDimensionTool.ShowCoveringFaceDimension;
                    show = true;
                }

                GridDimensionTool.ShowCoveringFaceDimension = value;
                // Only this covering-face branch invalidates the dimensions before the views are
                // refreshed.
                GridDimensionTool.InvalidateDimensions();
            }

            GridDimensionTool.InvalidateViews();
            GridDimensionTool.UpdateViews(true);
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Takes the drawings just built by crosssectionTool into the form's fields and repaints
        /// both panels. It clears both centred flags so the next render centres the new drawings,
        /// and it returns true.
        /// </summary>
        private bool onCrossSectionEnd()
        {
            csDrawingHorizontal = crosssectionTool.csDrawingHorizontal;
            csDrawingVertical = crosssectionTool.csDrawingVertical;
            panel_CrossSection.Invalidate();
            panel_VerticalCrossSection.Invalidate();
            DrawingIsCenteredHorizontal = false;
            DrawingIsCenteredVertical = false;

            return true;
        }

        private bool onCrossSectionManualEnd()
        {
            // Unsubscribes first, because launchCrossSection adds this handler on each launch.
            // Each launch and end therefore leave exactly one subscription in between.
            crosssectionManualTool.CrossSectionEnd -= this.onCrossSectionManualEnd;
            crosssectionManualTool.EndCrossSection();

            btnCrossSectionComplete.Enabled = true;
            btnCrossSectionPartial.Enabled = true;
            btnCrossSectionStop.Visible = false;

            // Restores the tool saved in launchCrossSection. This method is also the path taken by
            // the Stop button.
            UserTool = beforeCrossSection;

            return true;
        }

        private void panel_crossSection_Resize(object sender, EventArgs e)
        {
            // Clearing the flag makes the next render re-centre the drawing for the new panel
            // size.
            DrawingIsCenteredHorizontal = false;
        }

        private void panel_VerticalCrossSection_Resize(object sender, EventArgs e)
        {
            DrawingIsCenteredVertical = false;
            Size size = splitContainerCrossSectionVertical.Panel1.Size;

            // Splits the space to the right of checkboxNone, minus the three paddings, evenly
            // among the three check boxes using integer division. For example, a width of 330 with
            // checkboxNone at x = 0 and no padding gives 110 each, so Simple sits at 110 and
            // Detailed at 220.
            int width = (size.Width - checkboxNone.Location.X - checkboxNone.Padding.Size.Width - checkboxSimple.Padding.Size.Width - checkboxDetailed.Padding.Size.Width) / 3;

            checkboxSimple.Location = new Point(checkboxNone.Location.X + width, checkboxSimple.Location.Y);
            checkboxDetailed.Location = new Point(checkboxSimple.Location.X + width, checkboxDetailed.Location.Y);
            checkboxNone.Size = new Size(width, checkboxNone.Height);
            checkboxSimple.Size = new Size(width, checkboxSimple.Height);
            checkboxDetailed.Size = new Size(width, checkboxDetailed.Height);
        }

        private void Panel_HorizontalCrossSection_Render(object sender, RenderEventArgs e)
        {
            // Stores the direction in the form field before sharing the render path with the
            // vertical panel.
            CrossSectionDirection = VirtualDatabase.CrossSectionDirectionEnum.Horizontal;
            CrossSection_Render(sender, e, this.CrossSectionDirection);
        }

        private void Panel_VerticalCrossSection_Render(object sender, RenderEventArgs e)
        {
            CrossSectionDirection = VirtualDatabase.CrossSectionDirectionEnum.Vertical;
            CrossSection_Render(sender, e, this.CrossSectionDirection);
        }

        private void CrossSection_Render(object sender, RenderEventArgs e, VirtualDatabase.CrossSectionDirectionEnum direction)
        {
            // Nothing is drawn until the render context is loaded and the drawing for this
            // direction exists.
            if (direction == VirtualDatabase.CrossSectionDirectionEnum.Horizontal)
            {
                if (!e.Context.IsLoaded || csDrawingHorizontal.is_nullptr())
                    return;
            }

            if (direction == VirtualDatabase.CrossSectionDirectionEnum.Vertical)
            {
                if (!e.Context.IsLoaded || csDrawingVertical.is_nullptr())
                    return;
            }

            if (direction == VirtualDatabase.CrossSectionDirectionEnum.None)
                return;

            // The rest of the method assumes a GDIContext, because its memory HDC and its size
            // feed the render data below.
            GDIContext gdiContext = e.Context as GDIContext;
            H_DrawingPtr drawingPtr = direction == VirtualDatabase.CrossSectionDirectionEnum.Horizontal
                ? csDrawingHorizontal.Drawing
                : csDrawingVertical.Drawing;

            const double MAX_DOUBLE_LIMIT = 1e+10;
            float xmin = 0, ymin = 0, xmax = 0, ymax = 0;
            // GetMinMax fills the four bounds by reference, and they start at 0 before the call.
            drawingPtr.GetMinMax(ref xmin, ref ymin, ref xmax, ref ymax);

            // When all four bounds equal ±MAX_DOUBLE_LIMIT, the drawing is treated as having no
            // extent and is not centred.
            bool allGarbage = xmin == MAX_DOUBLE_LIMIT &&
                              ymin == MAX_DOUBLE_LIMIT &&
                              xmax == -MAX_DOUBLE_LIMIT &&
                              ymax == -MAX_DOUBLE_LIMIT;

            if ((direction == VirtualDatabase.CrossSectionDirectionEnum.Horizontal && !DrawingIsCenteredHorizontal) ||
                (direction == VirtualDatabase.CrossSectionDirectionEnum.Vertical && !DrawingIsCenteredVertical))
            {
                if (!allGarbage)
                {
                    if (direction == VirtualDatabase.CrossSectionDirectionEnum.Horizontal)
                    {
                        // On the first render after the first-time flag is set, the drawing is
                        // centred but the flag stays false, so the next render centres again.
                        // After that, centring stops until a resize or a new section clears the
                        // flag.
                        _zoomToolHorizontal.CenterDrawing(xmin, ymin, xmax, ymax, gdiContext.GetWidth(), gdiContext.GetHeight(), 10);
                        if (!firstTimeRenderHorizontal)
                            this.DrawingIsCenteredHorizontal = true;
                        else
                            this.DrawingIsCenteredHorizontal = false;
                    }
                    else
                    {
                        _zoomToolVertical.CenterDrawing(xmin, ymin, xmax, ymax, gdiContext.GetWidth(), gdiContext.GetHeight(), 10);
                        if (!firstTimeRenderVertical)
                            this.DrawingIsCenteredVertical = true;
                        else
                            this.DrawingIsCenteredVertical = false;
                    }
                }
                else if (direction == VirtualDatabase.CrossSectionDirectionEnum.Horizontal)
                {
                    // A drawing with no extent leaves the flag false, so centring is tried again
                    // on the next render.
                    this.DrawingIsCenteredHorizontal = false;
                }
                else
                {
                    this.DrawingIsCenteredVertical = false;
                }

            }

            // The render data draws into the context's memory HDC with the view matrix of the zoom
            // tool for this direction, which holds the centring applied above.
            var dataGDI = new H_RenderDataGDI
            {
                hdc = gdiContext.MemoryHDC,
                width = gdiContext.GetWidth(),
                height = gdiContext.GetHeight(),
                viewMatrix = (direction == VirtualDatabase.CrossSectionDirectionEnum.Horizontal)
                                ? _zoomToolHorizontal.ViewMatrix
                                : _zoomToolVertical.ViewMatrix
            };

            drawingPtr.RenderGDI(dataGDI);

            // Clearing the first-time flag after drawing means only the next centring can set
            // DrawingIsCentered.
            if (direction == VirtualDatabase.CrossSectionDirectionEnum.Horizontal)
                this.firstTimeRenderHorizontal = false;
            else
                this.firstTimeRenderVertical = false;
        }

        /// <summary>
        /// Disables both launch buttons and shows Stop until onCrossSectionManualEnd runs. A
        /// partial section is the opposite of complete.
        /// </summary>
        private void launchCrossSection(bool complete)
        {
            btnCrossSectionComplete.Enabled = false;
            btnCrossSectionPartial.Enabled = false;
            btnCrossSectionStop.Visible = true;
            crosssectionManualTool.Partial = !complete;
            crosssectionManualTool.CrossSectionEnd += this.onCrossSectionManualEnd;
            // The current tool is saved before UserTool is replaced, so the end handler can return
            // to it.
            beforeCrossSection = UserTool;
            UserTool = crosssectionManualTool;
        }

        private void evCrossSectionPartial(object sender, EventArgs e)
        {
            launchCrossSection(false);
        }

        private void evCrossSectionComplete(object sender, EventArgs e)
        {
            launchCrossSection(true);
        }

        private void evCrossSectionStop(object sender, EventArgs e)
        {
            onCrossSectionManualEnd();
        }

        private void evCrossSectionShrink(object sender, EventArgs e)
        {
            // The icon is chosen from the value before the toggle. For example, when Shrink was
            // true the compress icon is shown and Shrink becomes false, which matches the mapping
            // in CrossSectionShrinkIcon. The sections are then rebuilt with the new setting.
            if (crosssectionTool.Shrink)
            {
                btnCrossSectionShrink.Image = Properties.Resources.icons8_compress_32;
            }
            else
            {
                btnCrossSectionShrink.Image = Properties.Resources.icons8_expand_32;
            }

            crosssectionTool.Shrink = !crosssectionTool.Shrink;
            crosssectionTool.CreateCrossSections();
        }

        /// <summary>
        /// Sets the icon from the current Shrink value: false shows compress and true shows expand.
        /// </summary>
        private void CrossSectionShrinkIcon()
        {
            if (!crosssectionTool.Shrink)
            {
                btnCrossSectionShrink.Image = Properties.Resources.icons8_compress_32;
            }
            else
            {
                btnCrossSectionShrink.Image = Properties.Resources.icons8_expand_32;
            }
        }

        private void ReleaseCrossSectionDrawings()
        {
            crosssectionTool.csDrawingHorizontal.Release();
            crosssectionTool.csDrawingVertical.Release();
        }
      
        private void bt_FoldEdge_Click(object sender, EventArgs e)
        {
            // Only the edges returned by FoldCanBeDone are handed to the folding dialog, which
            // repaints the 3D panel through the callback.
            List<WireframeEdge> selectedEdges = global::Framework3D.Utility.FoldCanBeDone(selectTool.SelectedEdges);
            EdgeFolder fold = new EdgeFolder(Scene, selectedEdges, () => this.panel_3D1.Invalidate());
            if (fold.ShowDialog() == DialogResult.OK)
            {
                // The edges selected before the fold are re-selected after DeselectAll through
                // their scene edges.
                var prevEdgesSelected = selectTool.SelectedEdges;
                for (int i = 0; i < fold.ListFoldingInformation.Count; i++)
                {
                    var foldingInfos = fold.ListFoldingInformation[i];
                    // This requires a selected covering face with at least one face. The face is
                    // captured so its covering face can be re-selected after the rotation.
                    WireframeFace selectedFace = GridDimensionTool.SelectedCoveringFace.Faces.First();
                    // Each rotation runs inside the root group, pushed here and popped at the end
                    // of the same iteration, so the push and pop calls stay paired.
                    this.Framework3D.Wireframe.PushOperationGroup(this.Framework3D.Wireframe.RootGroup);
                    this.Framework3D.Wireframe.MoveVerticesAsRotation(foldingInfos.Vertex, foldingInfos.Rotations,
                        foldingInfos.SelectedEdge, foldingInfos.AngleToApply);
                    // After each rotation, the next fold's rotations are recomputed from the moved
                    // vertices, so the folds have to be applied in list order.
                    if ((i + 1) < fold.ListFoldingInformation.Count)
                    {
                        fold.ListFoldingInformation[i + 1].UpdateRotations();
                    }

                    this.Framework3D.Wireframe.PopOperationGroup();
                    GridDimensionTool.SelectedCoveringFace = selectedFace.CoveringFace;
                }

                selectTool.DeselectAll();
                OnToolApplyedEdgeFolder(selectedEdges);

                List<GraphElement> sceneEdge = new List<GraphElement>();
                foreach (WireframeEdge edge in prevEdgesSelected)
                {
                    sceneEdge.Add(edge.SceneEdge);
                }

                selectTool.Select(sceneEdge);
            }
        }

        private void OnToolApplyedEdgeFolder(List<WireframeEdge> listEdgesRef)
        {
            // Clears the dimension selection and invalidates the dimensions and views before the
            // model is reanalysed.
            GridDimensionTool.SelectedElement.Clear();
            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();

            List<WireframeVertex> listVertexRef = new List<WireframeVertex>();
            List<WireframeEdge> listEdges = new List<WireframeEdge>();
            // Collects every edge colinear with each folded edge and the vertices on those edges.
            // The lists are not deduplicated, so an edge colinear with two folded edges is added
            // twice.
            foreach (WireframeEdge edge in listEdgesRef)
            {
                var edges = Kernel.dotnet.Wireframe.Utility.GetColinearEdges(edge);
                var vertexContained = Kernel.dotnet.Wireframe.Utility.GetVertexContainedIntoEdgesList(edges);
                listEdges.AddRange(edges);
                listVertexRef.AddRange(vertexContained);
            }

            // Clearing NodeType lets the node analysis assign a type to each affected vertex from
            // scratch.
            listVertexRef.ForEach(vertex => vertex.NodeType = null);

            global::Framework3D.Geometry.EdgeClass.ModelAnalysis(listEdges, BuildingType);
            global::Framework3D.Geometry.NodeClass.ModelAnalysis(listVertexRef, BuildingType);

            this.Framework3D.ApplyEdgeTypeFromEdgeClass(listEdges, this.Framework3D.EdgeTypes, false);
            this.Framework3D.ApplyNodeTypeFromNodeClass(listVertexRef, framework3D.NodeTypes, true);
            // The faces on both sides of each reclassified edge have their model objects
            // invalidated, and UpdateWireframeModelObject then rebuilds them.
            foreach (var item in listEdges)
            {
                item.FirstFace?.InvalidateModelObject(false);
                item.SecondFace?.InvalidateModelObject(false);
            }

            M_Error err = new M_Error();
            this.Framework3D.UpdateWireframeModelObject(err);

            // The edge contour is reset to the first covering face only when at least one exists.
            if (framework3D.Wireframe.CoveringFaces.Count >= 1)
                GridDimensionTool.SetEdgeContour(framework3D.Wireframe.CoveringFaces.First());
            GridDimensionTool.UpdateViews(true);

            TPFormEdge.InvalidateItems();
            TPFormNode.InvalidateItems();

            UpdateMirrorButton();

            OnWireframeChanged();
        }

        private void cb_Node_Coord_CheckedChanged(Object sender, EventArgs e)
        {
            Scene.DisplayNodeCoord = this.cb_Node_Coord.Checked;
            this.panel_3D1.Invalidate();
        }

        private void bt_expand_Click(object sender, EventArgs e)
        {
            p_collapsedPosition.Visible = false;
            p_expandedPosition.Visible = true;
        }

        private void bt_collapse_Click(object sender, EventArgs e)
        {
            p_collapsedPosition.Visible = true;
            p_expandedPosition.Visible = false;
        }

        private void LeaveNodeTranslationTool()
        {
            // Resets the translation panel and closes the pop-up only when it is open.
            p_NodeTranslation.Reset();
            if (NodeTranslationPopUp != null && NodeTranslationPopUp.Visible)
                NodeTranslationPopUp.Closure();
        }

        private void UpdateNodeTranslationPanel()
        {
            if (SelectionMode == SelectionMode.Node)
            {
                // The HashSet drops duplicate selections before the count and the "Corner" test.
                var verts = new HashSet<WireframeVertex>(selectTool.SelectedNodes);

                bool allowDisplayed = (NodeTranslationPopUp == null) || (NodeTranslationPopUp != null && !NodeTranslationPopUp.Visible);
                // The panel is disabled while the pop-up is visible. It is also disabled when the
                // current face's infill type locks the frame and a selected vertex has the node
                // type "Corner". Every other case enables it.
                p_NodeTranslation.Enabled = allowDisplayed &&
                                            (CurrentFace == null || !CurrentFace.InfillType.FrameLocked ||
                                             verts.Count() <= 0 ||
                                             !verts.Any(vert => vert.NodeTypeName == "Corner"));

                p_NodeTranslation.UpdateSelectedVertices(verts, Scene, GridDimensionTool.SelectedCoveringFace);
            }

        }

        /// <summary>
        /// Returns false when any moved node would land closer than 1.0 to a vertex of the first
        /// node's group that is not being moved. Vertices of other groups are not checked. The set
        /// must not be empty, because First throws on an empty set. For example, moving (0,0,0) by
        /// (100,0,0) next to a vertex at (100.5,0,0) gives a distance of 0.5, so the move is
        /// refused.
        /// </summary>
        private static bool canMoveNodes(HashSet<WireframeVertex> nodes, Vect3 translation)
        {
            WireframeGroup group = nodes.First().Group;
            foreach (WireframeVertex v in group.Verts)
            {
                if (!nodes.Contains(v))
                {
                    foreach (WireframeVertex n in nodes)
                    {
                        Vect3 v2 = n.Coords + translation;
                        if ((v2 - v.Coords).Length < 1.0)
                            return false;
                    }
                }
            }

            return true;
        }

        private void ApplyNodeTranslation()
        {
            var verts = new HashSet<WireframeVertex>(selectTool.SelectedNodes);
            if (verts.Count() == 0)
                return;

            // Every selected node is shifted by the same vector: the panel's coordinates for the
            // first node minus that node's current position.
            Vect3 trans = p_NodeTranslation.FirstNodeCurrentCoordinates() - verts.First().Coords;

            // Moves shorter than 0.5 are ignored. For example, a node at (1000,0,0) with the panel
            // at (1000.3,0,0) gives a length of 0.3 and returns with no change.
            if (trans.Length < 0.5 || verts.Count() == 0)
                return;

            if (!canMoveNodes(verts, trans))
            {
                // The warning text and title are fetched from the translation table by number, and
                // the underscored strings are passed as the fallback text.
                H_Translate translate = new H_Translate("FRMW3D");
                string message = translate.Get(426, "__Cannot move node, another node already exists at this position.");
                string title = translate.Get(425, "__Node position");
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The move is recorded in the dimension tool's current operation group, and the model
            // objects are then rebuilt with error reporting.
            this.Framework3D.Wireframe.MoveNodes(verts, trans, GridDimensionTool.OperationGroup);
            M_Error err = new M_Error();
            UpdateWireframeModelObjectWithErrorHandler(err);

            // Each moved vertex has its static support rotation recomputed for its new position.
            foreach (var vertex in verts)
                TelterelStaticSupportProperties.UpdateRotation(vertex);

            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();
            GridDimensionTool.UpdateViews(true);
            // The selection is cleared for the refresh and then set back to the moved vertices.
            ClearSelection();

            OnWireframeChanged();
            SelectElements(verts);
        }

        public void UpdateWireframeModelObjectWithErrorHandler(M_Error error)
        {
            // The handler is attached only for the duration of this update, so only errors raised
            // by this update reach it.
            error.Changed += updateModelObjectErrorHandler;
            this.Framework3D.UpdateWireframeModelObject(error);
            error.Changed -= updateModelObjectErrorHandler;
        }

        private void InfillEqualMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The selected faces are passed to the infill tool before InfillEqToolCheckMenu sets
            // up the menu items.
            InfillEqTool.FacesSelected = selectTool.SelectedFaces;
            InfillEqToolCheckMenu();
            CheckContextMenuStrip(this, InfillEqualMenuStrip, bt_InfillEqual);
        }

        private void InfillEqualMenuStrip_Closing(object sender, CancelEventArgs e)
        {
            // Items 4 and 5 are made visible again on closing, so each opening starts with them
            // shown. The indexes depend on the order of the menu's items.
            InfillEqualMenuStrip.Items[4].Visible = true;
            InfillEqualMenuStrip.Items[5].Visible = true;
        }

        private void nodesMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The first item, alignment, is enabled only when CanDisplayNodesAlignementMenu allows
            // it.
            var menuStrip = nodesMenuStrip.Items[0];
            menuStrip.Enabled = CanDisplayNodesAlignementMenu();
            CheckContextMenuStrip(this, nodesMenuStrip, null);
        }

        private void nodesMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            nodesMenuStrip.Hide();
        }

        private void nodesMenuStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedNodes = selectTool.SelectedNodes;
            doNodesAlignement(selectedNodes);
        }

        private void addTransomMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            CheckContextMenuStrip(this, transomMenuStrip, bt_AddTransom);
        }

        private void addMullionMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            CheckContextMenuStrip(this, mullionMenuStrip, bt_AddMullion);
        }

        private void transomStripMenuItem_Click(object sender, EventArgs e)
        {
            // block switching to segment because the tool is already activated and the GridDimensionTool doesnt have a selectedCoveringFace
            if (GridDimensionTool.SelectedCoveringFace == null)
            {
                // With no covering face, the method continues only when the segment tool is
                // already active, horizontal, not limited to a face, and the horizontal item is
                // unchecked. In that case LimitedToFace becomes true.
                if (!(UserTool == singleSegmentTool && horizontalSegmentStripMenuItem.Checked == false && singleSegmentTool.LimitedToFace == false && singleSegmentTool.Orientation == Tools.Modeler.ModelerSegmentOrientation.Horizontal))
                    return;
            }

            Phase = UIPhase.Tool;
            // LimitedToFace is true only when the same four conditions as in the guard all hold.
            // Any other state, such as coming from a different tool, gives an unlimited horizontal
            // segment.
            singleSegmentTool.LimitedToFace = !singleSegmentTool.LimitedToFace && singleSegmentTool.Orientation == Tools.Modeler.ModelerSegmentOrientation.Horizontal && horizontalSegmentStripMenuItem.Checked == false && UserTool == singleSegmentTool;
            singleSegmentTool.Orientation = Tools.Modeler.ModelerSegmentOrientation.Horizontal;
            singleSegmentTool.WorkingGroup = CurrentGroup;
            UserTool = singleSegmentTool;
            updateTransomButton();
            setSegmentButtonColor(true);
        }

        private void nodesMenuStripEditSupport_Click(object sender, EventArgs e)
        {
            EditSupportsForm editSupports = null;
            var nodes = selectTool.SelectedNodes;

            // The phase is switched before the check, so it changes even when nothing is selected
            // and no form opens.
            Phase = UIPhase.Static3DExecute;
            // Selected nodes take priority. Supports are edited only when no node is selected, and
            // the selection is cleared before the form opens.
            if (nodes.Count > 0)
            {
                selectTool.DeselectAll();
                editSupports = new EditSupportsForm(Scene, () => { this.Invalidate(true); }, nodes);
            }
            else
            {
                var hydrostaticProperties = selectTool.SelectedSupports.Select(x => x.Properties).ToList();
                if (hydrostaticProperties.Count > 0)
                {
                    selectTool.DeselectAll();
                    editSupports = new EditSupportsForm(Scene, () => { this.Invalidate(true); }, hydrostaticProperties);
                }
            }

            if (editSupports != null)
            {
                // Static results are reset only when the edit is applied, but the dimensions and
                // views are refreshed on every exit.
                editSupports.Exit = (bool apply) =>
                {
                    if (apply)
                    {
                        ResetStaticResults(false);
                    }

                    GridDimensionTool.InvalidateDimensions();
                    GridDimensionTool.InvalidateViews();
                    GridDimensionTool.UpdateViews(true);
                };

                editSupports.Show();
            }
        }

        private void editLoadStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first selected load is edited, and nothing happens when no load is
            // selected.
            var wireframeLoad = selectTool.SelectedLoads.FirstOrDefault();

            if (wireframeLoad == null)
                return;

            // The Type field picks the form, so the cast relies on Type matching the runtime
            // class. Other load types open no form.
            if (wireframeLoad.Type == WireframeLoad.LoadType.PointLoad)
            {
                WireframePointLoad wireframePointLoad = wireframeLoad as WireframePointLoad;
                var form = new EditPointLoadsForm();
                form.Init(wireframePointLoad, this.Framework3D.Wireframe);
                // Each value change updates the scene and repaints, so edits show while the form
                // is still open.
                form.OnValueChanged = () =>
                {
                    Scene.Update();
                    this.Invalidate(true);
                };

                // Applying the edit resets the static results with true. Cancelling only refreshes
                // the scene.
                form.Exit = (bool apply) =>
                {
                    if (apply)
                    {
                        ResetStaticResults(true);
                    }

                    Scene.Update();
                    this.Invalidate(true);
                };

                form.Show();
            }
            else if (wireframeLoad.Type == WireframeLoad.LoadType.LineLoad)
            {
                WireframeLineLoad lineLoad = wireframeLoad as WireframeLineLoad;
                var form = new EditLineLoadsForm();
                form.Init(lineLoad, this.Framework3D.Wireframe);
                form.OnValueChanged = () =>
                {
                    Scene.Update();
                    this.Invalidate(true);
                };

                form.Exit = (bool apply) =>
                {
                    if (apply)
                    {
                        ResetStaticResults(true);
                    }

                    Scene.Update();
                    this.Invalidate(true);

                };

                form.Show();
            }
        }

        private void horizontalSegmentStripMenuItem_Click(object sender, EventArgs e)
        {
            // block switching to segment because the tool is already activated and the GridDimensionTool doesnt have a selectedCoveringFace
            if (GridDimensionTool.SelectedCoveringFace == null)
            {
                // With no covering face, the method returns only when the tool is already active,
                // horizontal, limited to a face, and the item is checked. That is the one state
                // the assignment below would turn off.
                if (UserTool == singleSegmentTool && horizontalSegmentStripMenuItem.Checked && singleSegmentTool.LimitedToFace == true && singleSegmentTool.Orientation == Tools.Modeler.ModelerSegmentOrientation.Horizontal)
                    return;
            }

            Phase = UIPhase.Tool;
            // LimitedToFace becomes false only when the tool is active, horizontal, limited and
            // the item is checked. Every other state gives true, so repeated clicks alternate
            // between the two.
            singleSegmentTool.LimitedToFace = !singleSegmentTool.LimitedToFace || singleSegmentTool.Orientation != Tools.Modeler.ModelerSegmentOrientation.Horizontal || horizontalSegmentStripMenuItem.Checked == false || UserTool != singleSegmentTool;
            singleSegmentTool.Orientation = Tools.Modeler.ModelerSegmentOrientation.Horizontal;
            singleSegmentTool.WorkingGroup = CurrentGroup;
            UserTool = singleSegmentTool;
            updateTransomButton();
            setSegmentButtonColor(true);
        }

        private void mullionStripMenuItem_Click(object sender, EventArgs e)
        {
            // block switching to segment because the tool is already activated and the GridDimensionTool doesnt have a selectedCoveringFace
            if (GridDimensionTool.SelectedCoveringFace == null)
            {                
                // This mirrors the transom guard for vertical segments. With no covering face, the
                // method continues only from an active, unlimited vertical tool whose vertical
                // item is unchecked.
                if (!(UserTool == singleSegmentTool && verticalSegmentStripMenuItem.Checked == false && singleSegmentTool.LimitedToFace == false && singleSegmentTool.Orientation == Tools.Modeler.ModelerSegmentOrientation.Vertical))
                    return;
            }

            Phase = UIPhase.Tool;
            // LimitedToFace is true only when that same vertical state holds. Otherwise the
            // vertical segment is not limited to a face.
            singleSegmentTool.LimitedToFace = !singleSegmentTool.LimitedToFace && singleSegmentTool.Orientation == Tools.Modeler.ModelerSegmentOrientation.Vertical && verticalSegmentStripMenuItem.Checked == false && UserTool == singleSegmentTool;
            singleSegmentTool.Orientation = Tools.Modeler.ModelerSegmentOrientation.Vertical;
            singleSegmentTool.WorkingGroup = CurrentGroup;
            UserTool = singleSegmentTool;
            updateMullionButton();
            setSegmentButtonColor(true);
        }
    }
}
