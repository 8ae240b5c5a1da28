/*
 * Moves a set of parallel transom or mullion edges sideways by a distance typed into a modal
 * dialog, with a live preview. CanMoveEdges decides whether a selection qualifies. Initialize must
 * then be called with that selection before DisplayDialog, because it fixes the move axis and the
 * reference direction from the first edge. On OK, DisplayDialog moves every edge inside one
 * wireframe operation, reclassifies the touched geometry and refreshes the main form's views. If
 * any edge cannot move, the whole move is undone.
 */
using Framework3D.Graphics;
using Framework3D.VirtualDatabase;
using SolraVio.Common;
using SolraVio.Controler;
using SolraVio.Forms.Tools;
using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LockDimension = Kernel.dotnet.Wireframe.LockDimension;

namespace SolraVio.Tools.Modeler
{
    public class EdgeMovementTool : FeedbackTool
    {
        private vec4 feedbackLineColor = new vec4(1, 0.5f, 0, 1);

        protected MouserPicker picker = new MouserPicker();

        /// <summary>
        /// Initialize sets this to the opposite of the first edge's IsHorizontal, so a vertical
        /// edge slides horizontally.
        /// </summary>
        private bool HorizontalMove;

        /// <summary>
        /// Covering-face direction along the move axis; SetMaxValues uses it only to probe on which
        /// side of an edge a face lies.
        /// </summary>
        private Vect3 ReferenceTransformation;

        public Action RefreshScene;

        private Point formLocation;

        private Framework Framework;

        private MainForm mMainform;

        /// <summary>
        /// Edges to move; the first one supplies the group, the move axis and the reference
        /// direction.
        /// </summary>
        private IEnumerable<WireframeEdge> SelectedEdges;

        public EdgeMovementTool(Framework framework, FrameworkScene scene)
          : base(scene)
        {
            this.Framework = framework;
        }

        /// <summary>
        /// Needs a non-empty list whose first edge has at least one covering face, otherwise the
        /// First calls throw.
        /// </summary>
        public void Initialize(MainForm mainform, IEnumerable<WireframeEdge> listEdgesSelected, Point point)
        {
            this.mMainform = mainform;
            this.formLocation = point;
            this.SelectedEdges = listEdgesSelected;
            WireframeEdge wireframeEdge = listEdgesSelected.First<WireframeEdge>();
            this.HorizontalMove = !wireframeEdge.IsHorizontal;
            this.ReferenceTransformation = this.HorizontalMove ? wireframeEdge.CoveringFaces.First<WireframeCoveringFace>().HorizontalDir : wireframeEdge.CoveringFaces.First<WireframeCoveringFace>().VerticalDir;
        }

        /// <summary>
        /// Returns true only when the list is non-empty, every edge has exactly one covering face
        /// and it is the same face for all, the first edge is parallel with the list, and each edge
        /// is a transom or mullion. For example, two parallel mullions of one face qualify, while
        /// an edge shared by two faces or one from a neighbouring face makes the result false.
        /// </summary>
        public bool CanMoveEdges(List<WireframeEdge> listEdges)
        {
            if (listEdges.Count == 0)
                return false;
            bool shareOneFace = true;
            HashSet<WireframeCoveringFace> coveringFaces = listEdges[0].CoveringFaces;
            if (coveringFaces.Count == 1)
            {
                for (int index = 1; index < listEdges.Count; ++index)
                {
                    HashSet<WireframeCoveringFace> wireframeCoveringFaceSet = listEdges[index].CoveringFaces;
                    if (wireframeCoveringFaceSet.Count != 1 || wireframeCoveringFaceSet.First<WireframeCoveringFace>() != coveringFaces.First<WireframeCoveringFace>())
                    {
                        shareOneFace = false;
                        break;
                    }
                }
            }
            else
                shareOneFace = false;
            bool hasOtherEdge = listEdges.Exists(edg => !edg.IsTransom && !edg.IsMullion);
            return shareOneFace && listEdges[0].IsParallelWith(listEdges) && !hasOtherEdge;
        }

        /// <summary>
        /// Cancel, or OK with a value of zero or less, changes nothing, but the last two calls
        /// still end the tool and clear the preview.
        /// </summary>
        public void DisplayDialog()
        {
            EdgeMovementForm edgeMovementForm = new EdgeMovementForm(this.HorizontalMove ? Direction.Horizontal : Direction.Vertical);
            edgeMovementForm.PreviewRequested = (value, orient) => this.PreviewTransformation(value, orient);
            edgeMovementForm.Location = this.formLocation;
            this.SetMaxValues(edgeMovementForm);
            if (DialogResult.OK == edgeMovementForm.ShowDialog())
            {
                HashSet<WireframeEdge> allCutSegments = new HashSet<WireframeEdge>();
                if ((double)edgeMovementForm.Value > 0.0 && this.SelectedEdges.Count<WireframeEdge>() > 0)
                {
                    Vect3 transformationVect = Kernel.dotnet.Wireframe.Utility.GetTransformationVect(this.SelectedEdges.First<WireframeEdge>(), (double)edgeMovementForm.Value, edgeMovementForm.Orientation);
                    HashSet<WireframeVertex> verticesToValidate = new HashSet<WireframeVertex>();
                    WireframeGroup group = this.SelectedEdges.First<WireframeEdge>().Group;
                    // Every edge move below runs inside this one operation on the first edge's
                    // group.
                    this.Framework.Wireframe.PushOperationGroup(group);
                    this.Framework.Wireframe.BeginOperation(group);
                    bool moveSucceeded = true;
                    foreach (WireframeEdge selectedEdge in this.SelectedEdges)
                    {
                        selectedEdge.Group.QueryExecutor.Invalidate();
                        // All moves share the cut-segment and vertex sets; the loop stops at the
                        // first edge that cannot move, with earlier edges already moved.
                        moveSucceeded = this.Framework.Wireframe.MoveEdge(selectedEdge, transformationVect, ref allCutSegments, ref verticesToValidate);
                        if (!moveSucceeded)
                            break;
                    }
                    // Moving edges can remove geometry, so entries no longer in the wireframe are
                    // dropped before reclassification uses them.
                    allCutSegments.RemoveWhere(e => !this.Framework.Wireframe.Edges.Contains<WireframeEdge>(e));
                    verticesToValidate.RemoveWhere(v => !this.Framework.Wireframe.Verts.Contains<WireframeVertex>(v));
                    this.Framework.Wireframe.EndOperation(EndOperationTasks.OperationGroup);
                    this.Framework.Wireframe.PopOperationGroup();
                    this.Framework.ApplyEdgesAndVertexClassAndApplyRessources(verticesToValidate, allCutSegments, group);
                    this.mMainform.Framework3D.UpdateWireframeModelObject(new M_Error());
                    this.mMainform.GridDimensionTool.InvalidateDimensions();
                    this.mMainform.GridDimensionTool.InvalidateViews();
                    this.mMainform.updateLockDimensionTrees();
                    this.mMainform.GridDimensionTool.UpdateViews(true);
                    this.mMainform.OnWireframeChanged();
                    // A failed move is reverted through UndoAndClearRedo only after the views were
                    // refreshed, and the user is told.
                    if (!moveSucceeded)
                    {
                        this.mMainform.UndoAndClearRedo();
                        MessageBox.Show(new H_Translate("FRMW3D").Get(719, "__Edge movement is not possible."), "Information", MessageBoxButtons.OK);
                    }
                }
            }
            this.OnApplyed();
            this.ClearFeedback();
        }

        /// <summary>
        /// Computes how far the edges may travel to each side. For each face next to an edge, the
        /// point one reference step from the start vertex tells which side the face is on. The
        /// face's bounding-box width (horizontal move) or height (vertical move) then limits that
        /// side. Each matching face adds 0.001 to the running minimum: widths 2.0 then 1.5 on the
        /// plus side give 2.0, 2.001, 1.5, 1.501. A side with no matching face keeps
        /// double.MaxValue.
        /// </summary>
        private void SetMaxValues(EdgeMovementForm dialogForm)
        {
            double val1_1 = double.MaxValue;
            double val1_2 = double.MaxValue;
            foreach (WireframeEdge selectedEdge in this.SelectedEdges)
            {
                foreach (WireframeFace face in selectedEdge.Faces)
                {
                    if (face.ContainsPoint(selectedEdge.StartVertex.Coords + this.ReferenceTransformation, ref ApproximateComparer.LargerTolerance))
                    {
                        double val2 = this.HorizontalMove ? face.BoundingBox2.Width : face.BoundingBox2.Height;
                        if (val2 < val1_2)
                            val1_2 = val2;
                        val1_2 += 0.001;
                    }
                    else
                    {
                        if (!face.ContainsPoint(selectedEdge.StartVertex.Coords - this.ReferenceTransformation, ref ApproximateComparer.LargerTolerance))
                            continue;
                        double val2 = this.HorizontalMove ? face.BoundingBox2.Width : face.BoundingBox2.Height;
                        if (val2 < val1_1)
                            val1_1 = val2;
                        val1_1 += 0.001;
                    }
                }
            }
            // Faces on the minus side bound MaxValueLeft, those on the plus side MaxValueRight.
            dialogForm.MaxValueLeft = val1_1;
            dialogForm.MaxValueRight = val1_2;
        }

        /// <summary>
        /// Draws each edge's moved position as a U shape: a leg from the start vertex to its moved
        /// copy, the moved edge itself, and a leg back to the end vertex. RefreshScene must be
        /// assigned by the owner before any preview is requested.
        /// </summary>
        private void PreviewTransformation(double value, LockDimension.EOrientation orient)
        {
            this.ClearFeedback();
            Vect3 transformationVect = Framework3D.Utility.GetTransformationVect(this.SelectedEdges.First<WireframeEdge>(), value, orient);
            foreach (WireframeEdge selectedEdge in this.SelectedEdges)
            {
                Vect3 vect3_2 = selectedEdge.StartVertex.Coords + transformationVect;
                Vect3 vect3_3 = selectedEdge.EndVertex.Coords + transformationVect;
                this.AddFeedback(new Line(Kernel.dotnet.Wireframe.Utility.ToVec3(selectedEdge.StartVertex.Coords), Kernel.dotnet.Wireframe.Utility.ToVec3(vect3_2), this.feedbackLineColor));
                this.AddFeedback(new Line(Kernel.dotnet.Wireframe.Utility.ToVec3(vect3_2), Kernel.dotnet.Wireframe.Utility.ToVec3(vect3_3), this.feedbackLineColor));
                this.AddFeedback(new Line(Kernel.dotnet.Wireframe.Utility.ToVec3(vect3_3), Kernel.dotnet.Wireframe.Utility.ToVec3(selectedEdge.EndVertex.Coords), this.feedbackLineColor));
            }
            this.RefreshScene();
        }
    }
}
