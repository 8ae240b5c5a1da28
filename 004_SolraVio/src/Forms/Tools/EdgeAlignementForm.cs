/*
 * Runs a dialog that moves one or more wireframe edges so that they line up with a reference edge
 * chosen in the 3D scene, previewing the result as stippled and plain lines before anything
 * changes. Initialize collects the edges that can serve as reference, picks the closest one, and
 * hands selection to a SelectElementTool whose SelectionChanged event drives
 * OnEdgeReferenceSelectionChanged. Two EdgeDrawingManagement objects hold the offset data of the
 * reference side and of the side to align; each owns a radio-button array, a Panel_3D and a zoom,
 * all swapped when the reference lies to the right of the edges to align. Radio-button changes and
 * reference changes recompute indexes and redraw the preview under mPreviewRoot. OK moves each
 * edge by the difference between the reference offset and its own, wrapped in wireframe operation
 * groups so the change can be undone, and closing hands the aligned edges to EdgeAlignementClosing
 * and detaches the preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.LockDimension;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using SolraVio.Tools.Modeler;
using SolraVio.Tools;
using MelneRen;
using Kernel.dotnet.Translation;

namespace SolraVio.Forms.Tools
{
    /// <summary>
    /// Class of the form which help user to align edge.
    /// </summary>
    public partial class EdgeAlignementForm : Form
    {
        /// <summary>
        /// Transformation to apply the transform the edges.
        /// Indicate in relative the direction where the edges should be flattened.
        /// </summary>
        private Vect3 ReferenceTransformation;

        /// <summary>
        /// Invoked from EdgeAlignementFormClosing with the edges held by the align side, including
        /// any edge that bt_OK_Click replaced with its moved counterpart.
        /// </summary>
        public Action<List<WireframeEdge>> EdgeAlignementClosing;

        /// <summary>
        /// Offset between center of the selected grid and the modeler.
        /// </summary>
        private double mAdjustmentOffset = 0;

        /// <summary>
        /// Created in Initialize; it limits selection to the reference candidates, colours the
        /// chosen one green, and feeds OnEdgeReferenceSelectionChanged.
        /// </summary>
        private SelectElementTool mSelectEdgeReferenceTool;

        /// <summary>
        /// The reference manager always holds exactly one EdgeOffsetsData, since
        /// OnEdgeReferenceSelectionChanged clears it before adding the new reference.
        /// </summary>
        private EdgeDrawingManagement mEdgeDrawingManagementReference;
        /// <summary>
        /// Holds one EdgeOffsetsData per edge to align, in the order of the list passed to
        /// Initialize; index 0 drives index matching and the transom test.
        /// </summary>
        private EdgeDrawingManagement mEdgeDrawingManagementAlign;

        /// <summary>
        /// Tells which physical side (left or right controls) currently belongs to the reference
        /// manager; the radio and render handlers route through it.
        /// </summary>
        private Boolean ReferenceIsAtTheLeft;
        /// <summary>
        /// Set only while OnEdgeReferenceSelectionChanged checks radio buttons from code, so
        /// UpdateFeedBackAndDrawings ignores the CheckedChanged events that this raises.
        /// </summary>
        private Boolean bBlockPanelDrawingRefresh;

        /// <summary>
        /// Parent of all preview lines; it is added under the scene root in Initialize and removed
        /// in EdgeAlignementFormClosing.
        /// </summary>
        private Kernel.dotnet.SceneGraph.GraphElement mPreviewRoot = new Kernel.dotnet.SceneGraph.GraphElement();

        /// <summary>
        /// Called after the preview is rebuilt and after it is removed on closing, so the host can
        /// repaint.
        /// </summary>
        public Action RefreshDisplay;
        /// <summary>
        /// Set in Initialize; every method that touches the scene, the wireframe or the grid goes
        /// through it.
        /// </summary>
        private MainForm mMainForm;

        /// <summary>
        /// Controls must exist before Translate and before the managers bind to the drawing panels
        /// and radio buttons.
        /// </summary>
        public EdgeAlignementForm()
        {
            // Set the form in french/english.
            this.InitializeComponent();
            Translate();

            mEdgeDrawingManagementAlign = new EdgeDrawingManagement(this.drawing_panel_right);
            mEdgeDrawingManagementReference = new EdgeDrawingManagement(this.drawing_panel_left);
            // Matches the designer layout, where the left panel has the green border and the
            // reference label.
            ReferenceIsAtTheLeft = true;

            // Both arrays run from outside top to outside bottom in the same order, so a position
            // in one array means the same choice in the other after
            // UpdateInterfaceDependingEdgesLocation swaps them.
            mEdgeDrawingManagementReference.TabRadioButtons = new RadioButton[]{this.rb_OutsideTopLeft, this.rb_InsideTopLeft, this.rb_WireframeLeft, this.rb_InsideBottomLeft, this.rb_OutsideBottomLeft};
            mEdgeDrawingManagementAlign.TabRadioButtons = new RadioButton[]{ this.rb_OutsideTopRight, this.rb_InsideTopRight, this.rb_WireframeRight, this.rb_InsideBottomRight, this.rb_OutsideBottomRight};
        }

        /// <summary>
        /// Returns false, leaving the scene untouched, when the list is empty, when any edge has no
        /// FirstFace, or when no other edge can serve as reference; a null list throws on Count.
        /// </summary>
        public Boolean Initialize(MainForm mainForm, List<WireframeEdge> edgesToAlign)
        {
            if ((edgesToAlign.Count == 0) || edgesToAlign.Exists(edg => edg.FirstFace == null))
            {
                return false;
            }

            mMainForm = mainForm;

            // The covering face selected in the grid dimension tool supplies the 2D frame and the
            // horizontal and vertical directions used throughout.
            WireframeCoveringFace gridSelectedGridDir = mMainForm.GridDimensionTool.SelectedCoveringFace;
            mSelectEdgeReferenceTool = new SelectElementTool(mainForm.Scene, ElementType.Edge);
            mSelectEdgeReferenceTool.SelectAction = elem => mainForm.Scene.UpdateMaterialGreen(elem, true);
            mSelectEdgeReferenceTool.DeselectAction = elem => mainForm.Scene.UpdateMaterialGreen(elem, false);
            mSelectEdgeReferenceTool.SelectionChanged += OnEdgeReferenceSelectionChanged;

            // Selectable reference edges are the ones belonging to a wireframe which has a face whose
            // supporting plane contains all selected edges.
            List<(WireframeEdge, int, int)> edgesSelectable = new List<(WireframeEdge, int, int)>();
            // Index matching for every candidate is tested against the first edge to align only.
            EdgeOffsetsData data = new EdgeOffsetsData(edgesToAlign[0], gridSelectedGridDir, false);

            foreach (WireframeEdge edge in this.mMainForm.Framework3D.Wireframe.Edges)
            {
                // Edges being aligned can never be their own reference.
                if (edgesToAlign.Contains(edge))
                {
                    continue;
                }
                (int, int) offsetReference = data.GetIndexAlignement(edge);
                int indexOffsetReference = offsetReference.Item1;
                int indexOffsetAlign = offsetReference.Item2;
                // An index of -1 means GetIndexAlignement found no alignment with this edge, so it
                // is not offered.
                if (indexOffsetReference != -1)
                {
                    edgesSelectable.Add((edge, indexOffsetReference, indexOffsetAlign));
                }
            }
            edgesSelectable.ForEach(elem => mSelectEdgeReferenceTool.AddElementSelectable(elem.Item1));
            if (edgesSelectable.Count > 0)
            {
                // Hides then shows only the edges to align and the selectable candidates, so the
                // user picks among valid references.
                mainForm.ShowGroup(null, visible: false);
                mainForm.ShowElements(edgesToAlign.Union(mSelectEdgeReferenceTool.ElementsSelectables.Cast<WireframeEdge>()), visible:true);
                mainForm.Scene.Update();
                mainForm.panel_3D1.Invalidate();
                mainForm.UserTool = mSelectEdgeReferenceTool;
                // The preview root joins the scene here, and only on this branch, so
                // DrawFeedBackSegments has somewhere visible to draw.
                mainForm.Scene.Root.Children.Add(mPreviewRoot);

                foreach (WireframeEdge edge in edgesToAlign)
                {
                    mEdgeDrawingManagementAlign.EdgesOffsetsData.Add(new EdgeOffsetsData(edge, gridSelectedGridDir, true));
                    mainForm.Scene.UpdateMaterial(edge, true);
                }

                // Sort edgesSelectable so that the first in the list is the closest to the edgesToAlign.
                Vect3 firstSelectedEdgeCenter = edgesToAlign[0].Center;
                // Ascending by distance, with the difference truncated to int: distances 3.7 and
                // 1.2 give 2, so the second edge sorts first, while a gap under 1 truncates to 0
                // and the pair counts as equal.
                edgesSelectable.Sort((edge1, edge2) => (int)(Vect3.Distance(firstSelectedEdgeCenter, edge1.Item1.Center) -
                                                        Vect3.Distance(firstSelectedEdgeCenter, edge2.Item1.Center)));

                // Closest edge is the default reference. Needed to get offset in the right dimension to display reference offsets now.
                WireframeEdge referenceEdge = edgesSelectable[0].Item1;
                mEdgeDrawingManagementReference.EdgesOffsetsData.Add(new EdgeOffsetsData(referenceEdge, gridSelectedGridDir, true));

                // The direction is taken from the first edge in the edgesToAlign array only.
                this.ReferenceTransformation =  edgesToAlign[0].IsHorizontal ? gridSelectedGridDir.VerticalDir : gridSelectedGridDir.HorizontalDir;

                // Enables on the align side only the radio buttons that its offset data allows.
                mEdgeDrawingManagementAlign.UpdateEnabledRadioButtons();
                // Selecting the default reference through the tool reaches
                // OnEdgeReferenceSelectionChanged through the SelectionChanged handler wired
                // above.
                mSelectEdgeReferenceTool.Select(referenceEdge.SceneEdge);
            }
            else
            {
                // If no reference edge, impossible to align.
                H_Translate traductor = new H_Translate("FRMW3D");
                // Texts come from the "FRMW3D" table by id, with the given string as fallback.
                string message = traductor.Get(518, "__Alignement cannot be done : no edge reference can be selected.");
                string caption = traductor.Get(517, "__Edges alignement");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method which initialize the user interface in french or english.
        /// </summary>
        private void Translate()
        {
            // The left and right radio buttons share the same translated text, read from the left
            // control.
            H_Translate traductor = new H_Translate("FRMW3D");
            this.Text = traductor.Get(this, 517);
            this.lb_EdgeLeft.Text = traductor.Get(this.lb_EdgeLeft, 519);
            this.lb_EdgeRight.Text = traductor.Get(this.lb_EdgeRight, 520);
            this.rb_OutsideTopLeft.Text = this.rb_OutsideTopRight.Text = traductor.Get(this.rb_OutsideTopLeft, 521);
            this.rb_InsideTopLeft.Text = this.rb_InsideTopRight.Text = traductor.Get(this.rb_InsideTopLeft, 522);
            this.rb_WireframeLeft.Text = this.rb_WireframeRight.Text = traductor.Get(this.rb_WireframeLeft, 523);
            this.rb_InsideBottomLeft.Text = this.rb_InsideBottomRight.Text = traductor.Get(this.rb_InsideBottomLeft, 524);
            this.rb_OutsideBottomLeft.Text = this.rb_OutsideBottomRight.Text = traductor.Get(this.rb_OutsideBottomLeft, 525);
            this.bt_OK.Text = traductor.Get(this.bt_OK, 253);
            this.bt_Cancel.Text = traductor.Get(this.bt_Cancel, 254);
        }

        /// <summary>
        /// Method called every time the state of the radiobutton change. Update indexes and the drawing.
        /// </summary>
        private void UpdateFeedBackAndDrawings(EdgeDrawingManagement edgeDrawingManagement, RadioButton radioButton)
        {
            // On change event is called for every change.
            if (radioButton.Checked && !bBlockPanelDrawingRefresh)
            {
                // The manager takes its index from the checked button's place in its array, then
                // the scene preview is rebuilt from the new offsets.
                edgeDrawingManagement.UpdateIndexAndUpdateDrawing(radioButton);
                DrawFeedBackSegments();
            }
        }

        /// <summary>
        /// The left-side buttons belong to whichever manager currently sits on the left.
        /// </summary>
        private void rbLeft_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFeedBackAndDrawings(ReferenceIsAtTheLeft ? mEdgeDrawingManagementReference : mEdgeDrawingManagementAlign, (RadioButton)sender);
        }

        /// <summary>
        /// Mirror of rbLeft_CheckedChanged for the right-side buttons.
        /// </summary>
        private void rbRight_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFeedBackAndDrawings(ReferenceIsAtTheLeft ? mEdgeDrawingManagementAlign : mEdgeDrawingManagementReference, (RadioButton)sender);
        }

        /// <summary>
        /// Moves each edge to align by its offset difference, updates the model and views, rolls
        /// everything back if one move fails, then closes the form.
        /// </summary>
        private void bt_OK_Click(object sender, EventArgs e)
        {
            // The transom flag of the first edge to align is later used to find the moved edge
            // among the edges a move touched.
            bool bTransom = this.mEdgeDrawingManagementAlign.EdgesOffsetsData[0].Edge.IsTransom;
            // When every edge shares the first edge's group, one operation group wraps all the
            // moves, so a single undo reverts the whole alignment.
            bool bAllEdgesSelectedAreOnTheSameGroup = mEdgeDrawingManagementAlign.EdgesOffsetsData.TrueForAll(info => info.Edge.Group.Equals(mEdgeDrawingManagementAlign.EdgesOffsetsData[0].Edge.Group));
           WireframeGroup opEdgesGroup = mEdgeDrawingManagementAlign.EdgesOffsetsData[0].Edge.Group;
            if (bAllEdgesSelectedAreOnTheSameGroup)
            {
                // Operation on same wireframe, open transaction group here.
                mMainForm.Framework3D.Wireframe.PushOperationGroup(opEdgesGroup);
                mMainForm.Framework3D.Wireframe.BeginOperation(opEdgesGroup);
                opEdgesGroup.QueryExecutor.Invalidate();
            }

            Boolean success = true;
            // Example: reference offset 150, align offset 100 and mAdjustmentOffset 20 give diff
            // 150 − 100 − 20 = 30 for that edge.
            double offsetRef = mEdgeDrawingManagementReference.Offset;
            for (int i = 0; i < mEdgeDrawingManagementAlign.EdgesOffsetsData.Count; i++)
            {
                // A diff of exactly 0 leaves the edge untouched and opens no operation for it.
                double diff = offsetRef - mEdgeDrawingManagementAlign.OffsetAt(i) - mAdjustmentOffset;
                if (diff != 0)
                {
                    // In order to undo operation, whole modification should be done in a same transaction group if there are on the same wireframe,
                    // so open and close a group here.
                    EdgeOffsetsData info = mEdgeDrawingManagementAlign.EdgesOffsetsData[i];
                    WireframeEdge edge = info.Edge;
                    // A positive diff moves toward inf; a negative one is flipped to its absolute
                    // value and moves toward sup, so -30 becomes 30 with sup.
                    EOrientation orientation = EOrientation.inf;
                    if (diff < 0)
                    {
                        diff = -diff;
                        orientation = EOrientation.sup;
                    }
                    HashSet<WireframeEdge> edgesToMove = new HashSet<WireframeEdge>();
                    HashSet<WireframeVertex> verticesToModify = new HashSet<WireframeVertex>();
                    // Utility builds the displacement from the edge, the positive distance and the
                    // orientation.
                    Vect3 transformation = Utility.GetTransformationVect(edge, diff, orientation);

                    // Edges from different groups each get their own begin and end around their
                    // single move.
                    if (!bAllEdgesSelectedAreOnTheSameGroup)
                    {
                        opEdgesGroup = edge.Group;
                        mMainForm.Framework3D.Wireframe.PushOperationGroup(opEdgesGroup);
                        mMainForm.Framework3D.Wireframe.BeginOperation(opEdgesGroup);
                        opEdgesGroup.QueryExecutor.Invalidate();
                    }
                    // MoveEdge fills edgesToMove and verticesToModify with what it changed.
                    success = mMainForm.Framework3D.Wireframe.MoveEdge(edge, transformation, ref edgesToMove, ref verticesToModify);
                    if (!bAllEdgesSelectedAreOnTheSameGroup)
                    {
                        mMainForm.Framework3D.Wireframe.EndOperation(EndOperationTasks.lUpdateWorkGridAndRedo);
                        mMainForm.Framework3D.Wireframe.PopOperationGroup();
                    }

                    if (!success)
                    {
                        // The remaining edges are skipped, and the undo below reverts the moves
                        // already made.
                        break;
                    }

                    // Only edges and vertices still present in the wireframe after the move get
                    // classes and resources applied.
                    edgesToMove.RemoveWhere(edg => !mMainForm.Framework3D.Wireframe.Edges.Contains(edg));
                    verticesToModify.RemoveWhere(vtx => !mMainForm.Framework3D.Wireframe.Verts.Contains(vtx));

                    mMainForm.Framework3D.ApplyEdgesAndVertexClassAndApplyRessources(verticesToModify, edgesToMove, opEdgesGroup);
                    // The first moved edge with the same transom flag inherits the original's
                    // class and type and replaces it in the align data, so the closing callback
                    // reports the edge as it now exists.
                    WireframeEdge modifiedEdge = edgesToMove.FirstOrDefault(edg => edg.IsTransom == bTransom);
                    if (modifiedEdge != null)
                    {
                        modifiedEdge.EdgeClass = edge.EdgeClass;
                        modifiedEdge.EdgeType = edge.EdgeType;
                        info.Edge = modifiedEdge;
                    }
                }
            }

            // The Undo is generic for the several operation on meme wireframe.
            if (bAllEdgesSelectedAreOnTheSameGroup)
            {
                // Closes the single group opened before the loop, whether or not a move failed.
                mMainForm.Framework3D.Wireframe.EndOperation(EndOperationTasks.lUpdateWorkGridAndRedo);
                mMainForm.Framework3D.Wireframe.PopOperationGroup();
            }

            // The model, dimensions, views and lock-dimension trees are refreshed even after a
            // failure, before the undo below.
            mMainForm.Framework3D.UpdateWireframeModelObject(new M_Error());

            // After Align the geometrie should be updated
            mMainForm.GridDimensionTool.InvalidateDimensions();
            mMainForm.GridDimensionTool.InvalidateViews();

            // After Align the geometrie should be updated
            mMainForm.updateLockDimensionTrees();
            mMainForm.GridDimensionTool.UpdateViews(true);
            mMainForm.OnWireframeChanged();
            if (!success)
            {
                // Reverts the last operation, clears redo and tells the user that the alignment
                // could not be done.
                mMainForm.UndoAndClearRedo();
                H_Translate traductor = new H_Translate("FRMW3D");
                string message = traductor.Get(530, "__Edge alignement is not possible.");
                string caption = "Information";
                MessageBox.Show(message, caption, MessageBoxButtons.OK);
            }
            // Closing raises FormClosing, which runs EdgeAlignementFormClosing.
            this.Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before its child
        /// controls.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if ((e.Modifiers == Keys.None) && (e.KeyCode == Keys.Escape))
            {
                this.Close();
                return;
            }

            if ((e.Modifiers == Keys.None) && (e.KeyCode == Keys.Return))
            {
                // The OK handler ignores its sender and arguments, so nulls are passed.
                bt_OK_Click(null, null);
                return;
            }
        }

        /// <summary>
        /// Method which draw feedback preview with stippled lines.
        /// </summary>
        protected Boolean DrawFeedBackSegments()
        {
            // Each call discards the previous preview before drawing, so lines never accumulate.
            mPreviewRoot.Postrender();
            mPreviewRoot.Children.Clear();

            // Stippled lines color.
            vec4 color = new vec4(0, 0.5f, 0, 1);

            // The same diff formula as bt_OK_Click, so the preview shows where each edge will
            // land.
            double ref_offset = mEdgeDrawingManagementReference.Offset;

            for (int i = 0; i < mEdgeDrawingManagementAlign.EdgesOffsetsData.Count; i++)
            {
                EdgeOffsetsData info = mEdgeDrawingManagementAlign.EdgesOffsetsData[i];
                WireframeEdge edg = info.Edge;
                double diff = ref_offset - mEdgeDrawingManagementAlign.OffsetAt(i) - this.mAdjustmentOffset;
                // ReferenceTransformation gives the direction: a horizontal first edge is shifted
                // along the grid's vertical direction, scaled by diff.
                vec3 vectOffset = Utility.ToVec3(this.ReferenceTransformation * (double)diff);
                LineSegment3D currentEdge = new LineSegment3D(new dvec3(edg.StartVertex.Coords.x, edg.StartVertex.Coords.y, edg.StartVertex.Coords.z),
                    new dvec3(edg.EndVertex.Coords.x, edg.EndVertex.Coords.y, edg.EndVertex.Coords.z));
                // The cross product of the edge normal and its direction is perpendicular to both,
                // giving the side direction used to draw the offset lines.
                vec3 offsetsDir = vec3.Cross(Utility.ToVec3(edg.Normal), Utility.ToVec3(edg.Direction)).Normalized;

                // Draw stippled line for currentEdge translated by offsetValues.
                StippledLine stippled = new StippledLine((vec3)(currentEdge.Start + (dvec3)vectOffset), (vec3)(currentEdge.End + (dvec3)vectOffset), color);
                this.mPreviewRoot.Children.Add(stippled);

                // Draw currentEdge inflated on each side.
                if (info.Offsets[0] != 0)
                {
                    vec3 transform = offsetsDir * (float)info.Offsets[0];
                    Kernel.dotnet.SceneGraph.Line lineOutsideTop = new Kernel.dotnet.SceneGraph.Line((vec3)currentEdge.Start + transform + vectOffset, (vec3)currentEdge.End + transform + vectOffset, color);
                    this.mPreviewRoot.Children.Add(lineOutsideTop);
                }
                if (info.Offsets[1] != 0)
                {
                    vec3 transform = offsetsDir * (float)info.Offsets[1];
                    Kernel.dotnet.SceneGraph.Line lineInsideTop = new Kernel.dotnet.SceneGraph.Line((vec3)currentEdge.Start + transform + vectOffset, (vec3)currentEdge.End + transform + vectOffset, color);
                    this.mPreviewRoot.Children.Add(lineInsideTop);
                }
                if (info.Offsets[3] != 0)
                {
                    vec3 transform = offsetsDir * (float)info.Offsets[3];
                    Kernel.dotnet.SceneGraph.Line lineInsideBottom = new Kernel.dotnet.SceneGraph.Line((vec3)currentEdge.Start + transform + vectOffset, (vec3)currentEdge.End + transform + vectOffset, color);
                    this.mPreviewRoot.Children.Add(lineInsideBottom);
                }
                if (info.Offsets[4] != 0)
                {
                    vec3 transform = offsetsDir * (float)info.Offsets[4];
                    Kernel.dotnet.SceneGraph.Line lineOutsideBottom = new Kernel.dotnet.SceneGraph.Line((vec3)currentEdge.Start + transform + vectOffset, (vec3)currentEdge.End + transform + vectOffset, color);
                    this.mPreviewRoot.Children.Add(lineOutsideBottom);
                }
            }
            // Marks the preview root changed so the scene redraws it.
            mMainForm.Scene.Invalidate(mPreviewRoot);
            RefreshDisplay?.Invoke();

            // The result is always true.
            return true;
        }

        /// <summary>
        /// Method to know if the edge to align is located at the left of the panel.
        /// This method is called for each new selected edge.
        /// </summary>
        /// <param name="edgeReference"> Reference edge selected by the user.</param>
        /// <returns> true if edgeReference is located at the left of the other edges at the panel.</returns>
        private Boolean EdgeIsLocatedAtTheLeftOfTheAlignedEdges(WireframeEdge edgeReference)
        {
            // Starts true and is ANDed over every edge to align, so an empty list yields true.
            Boolean edgeRefIsLeft = true;
             WireframeCoveringFace grid = mMainForm.GridDimensionTool.SelectedCoveringFace;
             // Compares x in the covering face's 2D frame; the reference counts as left only if it
             // is strictly left of every edge to align, so an equal x gives false.
             Vect3 vect = Vect3.Transform(edgeReference.Center, grid.Transform3Dto2D);
            foreach (EdgeOffsetsData info in mEdgeDrawingManagementAlign.EdgesOffsetsData)
            {
                Vect3 vect2 = Vect3.Transform(info.Edge.Center, grid.Transform3Dto2D);
                edgeRefIsLeft &= vect.x < vect2.x;
            }
            return edgeRefIsLeft;
        }

        /// <summary>
        /// Method called when the selected reference edge changed.
        /// It will set the data with the good indexes.
        /// </summary>
        private void OnEdgeReferenceSelectionChanged(List<WireframeElement> elements)
        {
            // An empty or missing selection keeps the current reference and indexes.
            if (elements == null || elements.Count == 0)
            {
                return;
            }
            WireframeEdge edge = elements[0] as WireframeEdge;
            // The sides are swapped first so the reference data below binds to the correct panel
            // and radio buttons.
            UpdateInterfaceDependingEdgesLocation(edge);
            mEdgeDrawingManagementReference.ClearData();
            mEdgeDrawingManagementReference.EdgesOffsetsData.Add(new EdgeOffsetsData(edge, mMainForm.GridDimensionTool.SelectedCoveringFace, true));
            // The reference side's buttons are enabled here; UpdateInterfaceDependingEdgesLocation
            // refreshes only the align side.
            mEdgeDrawingManagementReference.UpdateEnabledRadioButtons();
            (int indexOffsetAlign, int indexOffsetReference) = mEdgeDrawingManagementAlign.EdgesOffsetsData[0].GetIndexAlignement(edge);
            mEdgeDrawingManagementReference.IndexOffset = indexOffsetReference;
            mEdgeDrawingManagementAlign.IndexOffset = indexOffsetAlign;
            // Offset lines will be shown dimension same as first edge to align, therefore, both lines reference and edges to align should be adjusted.
            mAdjustmentOffset = mEdgeDrawingManagementReference.Offset - mEdgeDrawingManagementAlign.Offset;

            bBlockPanelDrawingRefresh = true;
            mEdgeDrawingManagementReference.CheckCurrentRadioButton();
            mEdgeDrawingManagementAlign.CheckCurrentRadioButton();
            bBlockPanelDrawingRefresh = false;

            // One full refresh after the indexes are set, replacing the redraws that the blocked
            // CheckedChanged events would have triggered.
            mEdgeDrawingManagementReference.UpdateAndRefreshDrawing();
            mEdgeDrawingManagementAlign.UpdateAndRefreshDrawing();
            DrawFeedBackSegments();
        }

        /// <summary>
        /// Runs on OK, Cancel, Escape or the window close.
        /// </summary>
        private void EdgeAlignementFormClosing(object sender, FormClosingEventArgs e)
        {
            mSelectEdgeReferenceTool.DeselectAll();
            mSelectEdgeReferenceTool.SelectionChanged -= OnEdgeReferenceSelectionChanged;
            List<WireframeEdge> listEdgesAligned = new List<WireframeEdge>();
            // The edges are collected before ClearData runs on both managers.
            mEdgeDrawingManagementAlign.EdgesOffsetsData.ForEach(info => listEdgesAligned.Add(info.Edge));
            mEdgeDrawingManagementReference.ClearData();
            mEdgeDrawingManagementAlign.ClearData();
            EdgeAlignementClosing?.Invoke(listEdgesAligned);
            mPreviewRoot.Postrender();
            // Detaches the preview added in Initialize; the Postrender call above comes first, as
            // in DrawFeedBackSegments.
            mMainForm.Scene.Root.Children.Remove(mPreviewRoot);
            RefreshDisplay?.Invoke();
        }

        /// <summary>
        /// Set out if the reference is in left and the data alignement at the right.
        /// Or reference at the right and align to edges at the left.
        /// </summary>
        /// <param name="edgeReference"></param>
        private void UpdateInterfaceDependingEdgesLocation(WireframeEdge edgeReference)
        {
            Boolean refEdgeIsAtTheLeft = EdgeIsLocatedAtTheLeftOfTheAlignedEdges(edgeReference);
            if (refEdgeIsAtTheLeft != ReferenceIsAtTheLeft)
            {
                // Modification in alignement need to modify the interface.
                ReferenceIsAtTheLeft = !ReferenceIsAtTheLeft;
                // Swap radiobuttons arrays.
                RadioButton[] tmp = mEdgeDrawingManagementAlign.TabRadioButtons;
                mEdgeDrawingManagementAlign.TabRadioButtons = mEdgeDrawingManagementReference.TabRadioButtons;
                mEdgeDrawingManagementReference.TabRadioButtons = tmp;
                // Update radiobutton enabled state.
                mEdgeDrawingManagementAlign.UpdateEnabledRadioButtons();
                // Swap drawing_panels.
                Panel_3D tmpPanel = mEdgeDrawingManagementAlign.DrawingPanel;
                mEdgeDrawingManagementAlign.DrawingPanel = mEdgeDrawingManagementReference.DrawingPanel;
                mEdgeDrawingManagementReference.DrawingPanel = tmpPanel;
                // Swap zooms
                ZoomTool tmpZoom = mEdgeDrawingManagementAlign.Zoom;
                mEdgeDrawingManagementAlign.Zoom = mEdgeDrawingManagementReference.Zoom;
                mEdgeDrawingManagementReference.Zoom = tmpZoom;
                // Swap dimensions.
                string tmpString = this.lb_EdgeLeft.Text;
                this.lb_EdgeLeft.Text = this.lb_EdgeRight.Text;
                this.lb_EdgeRight.Text = tmpString;
                // Swap red and green colors.
                Color tmpColor = this.panelRight.CcsBorderColor;
                this.panelRight.CcsBorderColor = this.panelLeft.CcsBorderColor;
                this.panelLeft.CcsBorderColor = tmpColor;
                // Invalidate the 2 panels.
                this.panelRight.Invalidate();
                this.panelLeft.Invalidate();
            }
        }

        /// <summary>
        /// Method called when the rendering is call by the panels 
        /// </summary>
        private void Drawing_Panel_Render_Left(object sender, RenderEventArgs e)
        {
            // The left panel renders whichever manager currently owns the left side.
            if (ReferenceIsAtTheLeft)
            {
                mEdgeDrawingManagementReference.Drawing_Panel_Render(false);
            }
            else
            {
                mEdgeDrawingManagementAlign.Drawing_Panel_Render(false);
            }
        }

        /// <summary>
        /// Mirror of Drawing_Panel_Render_Left for the right panel.
        /// </summary>
        private void Drawing_Panel_Render_Right(object sender, RenderEventArgs e)
        {
            if (ReferenceIsAtTheLeft)
            {
                mEdgeDrawingManagementAlign.Drawing_Panel_Render(false);
            }
            else
            {
                mEdgeDrawingManagementReference.Drawing_Panel_Render(false);
            }
        }
    }
}
