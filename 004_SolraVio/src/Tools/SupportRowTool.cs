/*
 * Previews and places static supports on wireframe vertices, starting from edges picked under the
 * mouse. OnMouseMove projects the hover onto the picked edge and snaps it to an end vertex when it
 * falls within SupportMargin. It fills newSupportsCoords with that point or, unless SingleSupport
 * is set, with points on parallel edges reached across connected faces, and keeps one red triangle
 * marker per point. OnMouseUp, on a left click after a successful hover, attaches each point to a
 * nearby vertex as a positive support, skipping duplicates, and flags the wireframe for static
 * recalculation. Detach passes every support created during the tool's life to OnSupportsCreated.
 */
using Framework3D.VirtualDatabase;
using GlmSharp;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Line = Kernel.dotnet.SceneGraph.Line;

namespace SolraVio.Tools
{
    /// <summary>
    /// Shares the hover, marker-syncing and face-walk steps of the joint node tool, but snaps
    /// points to vertices and creates supports instead of nodes.
    /// </summary>
    class SupportRowTool : FeedbackTool
    {
        public Framework3D.VirtualDatabase.Framework Framework { get; private set; }
        public Camera Camera { get; private set; }
        /// <summary>
        /// Grows with every apply and is not cleared here, so Detach reports all supports made
        /// while the tool was active.
        /// </summary>
        private List<TelterelStaticSupportProperties> _createdSupports = new List<TelterelStaticSupportProperties>();
        /// <summary>
        /// Invoked from Detach with the accumulated list, even when that list is empty.
        /// </summary>
        public Action<List<TelterelStaticSupportProperties>> OnSupportsCreated;

        /// <summary>
        /// Pending support points, each paired with the edge it came from; written by OnMouseMove
        /// and read by OnMouseUp.
        /// </summary>
        private readonly List<Tuple<vec3, WireframeEdge>> newSupportsCoords = new List<Tuple<vec3, WireframeEdge>>();
        private readonly List<VerticalBillboard> feedbackBillboards = new List<VerticalBillboard>();
        private bool readyToExecute = false;
        private readonly SolraVio.Controler.MouserPicker picker = new SolraVio.Controler.MouserPicker();
        /// <summary>
        /// False by default, which means multi mode: the face walk runs unless this is set.
        /// </summary>
        public bool SingleSupport { get; set; }
        /// <summary>
        /// Used at full value to snap hover points to edge ends, and halved to attach supports to
        /// vertices and to detect neighbours; defaults to 100.
        /// </summary>
        public float SupportMargin;
        public HashSet<WireframeEdge> SelectionRestriction = new HashSet<WireframeEdge>();

        public SupportRowTool(
            Framework3D.VirtualDatabase.Framework framework,
            FrameworkScene scene,
            Camera camera) : base(scene)
        {
            this.Framework = framework;
            this.Camera = camera;
            this.SupportMargin = 100;
        }

        /// <summary>
        /// The callback runs before base.Detach.
        /// </summary>
        public override void Detach()
        {
            OnSupportsCreated?.Invoke(_createdSupports);
            base.Detach();
        }

        protected override bool ClearFeedback()
        {
            feedbackBillboards.Clear();
            readyToExecute = false;
            newSupportsCoords.Clear();
            return base.ClearFeedback();
        }

        /// <summary>
        /// Red triangle marker with its apex at the point and a base 200 wide lying 200 below it
        /// along the billboard's z.
        /// </summary>
        private static VerticalBillboard FeedbackBB(vec3 coordinates)
        {
            var feedbackColor = new vec4(1, 0.1f, 0.1f, 1);
            var l0 = new Line(vec3.Zero, new vec3(-100, 0, -200), feedbackColor);
            var l1 = new Line(vec3.Zero, new vec3(100, 0, -200), feedbackColor);
            var l2 = new Line(new vec3(-100, 0, -200), new vec3(100, 0, -200), feedbackColor);
            var vbb = new VerticalBillboard(coordinates, 200);
            vbb.Children.Add(l0);
            vbb.Children.Add(l1);
            vbb.Children.Add(l2);
            return vbb;
        }

        /// <summary>
        /// Same breadth-first walk as for joint nodes, except that an edge end lying within 1e-5 of
        /// the plane is taken as the crossing directly. This lands supports exactly on vertices
        /// that sit in the plane.
        /// </summary>
        private void FillMultiNewSupportsList(vec3 newNodeCoords, WireframeEdge initialEdge)
        {
            HashSet<WireframeFace> visitedFaces = new HashSet<WireframeFace>();
            HashSet<WireframeEdge> visitedEdges = new HashSet<WireframeEdge>();
            Queue<WireframeFace> facesToVisit = new Queue<WireframeFace>();
            newSupportsCoords.Add(new Tuple<vec3, WireframeEdge>(newNodeCoords, initialEdge));
            visitedEdges.Add(initialEdge);
            foreach (var elementFace in initialEdge.Faces)
            {
                facesToVisit.Enqueue(elementFace);
                visitedFaces.Add(elementFace);
            }

            var inputLineSeg3 = initialEdge.Segment;
            vec3 inputLineSegDir = (initialEdge.EndVertex.Coords.ToVec3() -
                                    initialEdge.StartVertex.Coords.ToVec3());
            // Find the plane crossing the initialEdge direction, and passing through the newNodeCoords
            var intersectionPlane = new Framework3D.Utility.GlmPlane(
                newNodeCoords,
                initialEdge.IsMostlyHorizontal
                    ? inputLineSegDir * new vec3(1, 1, 0)
                    : new vec3(0, 0, 1)
            );
            while (facesToVisit.Count > 0)
            {
                var visitingFace = facesToVisit.Dequeue();

                foreach (var currentEdge in visitingFace.Edges)
                {
                    if (visitedEdges.Contains(currentEdge)) continue;
                    visitedEdges.Add(currentEdge);

                    if (currentEdge.Segment.IsParallelTo(inputLineSeg3, ref ApproximateComparer.LargeTolerance))
                    {
                        var currentVertex0 = currentEdge.StartVertex.Coords.ToVec3();
                        var currentVertex1 = currentEdge.EndVertex.Coords.ToVec3();
                        vec3 intersectionPoint;

                        if (Framework3D.Utility.GetPointToPlaneDistance(intersectionPlane, currentVertex0) < 1e-5)
                        {
                            // Vertex 0 lies in the intersection plane
                            intersectionPoint = currentVertex0;
                        }
                        else if (Framework3D.Utility.GetPointToPlaneDistance(intersectionPlane, currentVertex1) < 1e-5)
                        {
                            // Vertex 1 lies in the intersection plane
                            intersectionPoint = currentVertex1;
                        }
                        else if (!Framework3D.Utility.PlaneSegmentIntersection(intersectionPlane, currentVertex0, currentVertex1, out intersectionPoint))
                        {
                            // Parallel edges the plane misses are skipped and do not extend the
                            // walk.
                            continue;
                        }

                        newSupportsCoords.Add(new Tuple<vec3, WireframeEdge>(
                            intersectionPoint,
                            currentEdge
                        ));

                        foreach (var element in currentEdge.Faces)
                        {
                            if (visitedFaces.Contains(element)) continue;
                            facesToVisit.Enqueue(element);
                            visitedFaces.Add(element);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On a miss the preview is cleared; unlike the joint node tool, no applied point or
        /// direction is kept.
        /// </summary>
        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            picker.Pick(e.Location, Camera, Scene);
            var point = new vec3();

            WireframeEdge selectedEdge = null;
            if (SelectionRestriction.Count > 0)
            {
                selectedEdge =
                    picker.RetrieveOneFiltered<WireframeEdge>(
                        ref point,
                        SelectionRestriction
                    );
            }
            else
            {
                selectedEdge = picker.RetrieveOne<WireframeEdge>(ref point);
            }
            if (selectedEdge != null)
            {
                // Called with a zero margin, because snapping to the edge ends is done just below.
                var closestPointOnSegment = Framework3D.Utility.ClosestPointOnSegment(
                    point, 
                    selectedEdge.StartVertex.Coords.ToVec3(), 
                    selectedEdge.EndVertex.Coords.ToVec3(),
                    0);

                var closestPointOnSegmentAsVect3 = closestPointOnSegment.ToVect3();
                // Snap example: on a 1000-long edge, a projection 60 from the start is under the
                // default 100, so the point moves onto the start vertex; the start is checked
                // before the end.
                if ((closestPointOnSegmentAsVect3 - selectedEdge.StartVertex.Coords).Length < this.SupportMargin)
                {
                    closestPointOnSegment = selectedEdge.StartVertex.Coords.ToVec3();
                }
                else if ((closestPointOnSegmentAsVect3 - selectedEdge.EndVertex.Coords).Length < this.SupportMargin)
                {
                    closestPointOnSegment = selectedEdge.EndVertex.Coords.ToVec3();
                }

                newSupportsCoords.Clear();
                if (SingleSupport)
                {
                    newSupportsCoords.Add(new Tuple<vec3, WireframeEdge>(
                        closestPointOnSegment,
                        selectedEdge
                    ));
                }
                else
                {
                    FillMultiNewSupportsList(closestPointOnSegment, selectedEdge);
                }
                int n;
                for (n = 0; n < feedbackBillboards.Count && n < newSupportsCoords.Count; n++)
                {
                    feedbackBillboards[n].SetCenter(newSupportsCoords[n].Item1);
                }
                if (n < feedbackBillboards.Count)
                {
                    // Cleanup the useless billboards
                    int start = n;
                    for (; n < feedbackBillboards.Count; n++)
                    {
                        RemoveFeedback(feedbackBillboards[n]);
                    }
                    feedbackBillboards.RemoveRange(start, feedbackBillboards.Count - start);
                }
                // Create the missing billboards
                for (; n < newSupportsCoords.Count; n++)
                {
                    feedbackBillboards.Add(FeedbackBB(newSupportsCoords[n].Item1));
                    AddFeedback(feedbackBillboards[n]);
                }
                readyToExecute = true;
                return true;
            }
            return ClearFeedback();
        }

        public override bool OnMouseWheel(object sender, MouseEventArgs e)
        {
            return OnMouseMove(sender, e);
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left || !readyToExecute)
            {
                return false;
            }
            var newSupports = new List<TelterelStaticSupport>();
            foreach (var newSupportCoords in newSupportsCoords)
            {
                // Converted to the kernel vector type so it can be compared with vertex
                // coordinates.
                var support_coords = new Vect3(newSupportCoords.Item1.x, newSupportCoords.Item1.y, newSupportCoords.Item1.z);
                WireframeVertex vert = newSupportCoords.Item2.StartVertex;
                Vect3 to_support_start = support_coords - vert.Coords;
                // Anchors the support to the nearer end vertex of the edge and keeps the offset
                // from that vertex.
                if (to_support_start.Length > (support_coords - newSupportCoords.Item2.EndVertex.Coords).Length)
                {
                    vert = newSupportCoords.Item2.EndVertex;
                    to_support_start = support_coords - vert.Coords;
                }
                // With the default margin of 100, a point 30 from the vertex is under 50, so the
                // offset is dropped and the support sits on the vertex itself.
                if (to_support_start.Length < SupportMargin / 2d)
                {
                    to_support_start = Vect3.Zero;
                    support_coords = vert.Coords;
                }

                // In case there is already a support
                var existingSupport0 = vert.SupportProperties.FirstOrDefault(x => (x.Translate - to_support_start).Length < 1e-5d);
                if (existingSupport0 != null) continue;

                // Check the neighbours' supports
                bool earlyStop = false;
                // Looks for another root vertex within half the margin of the support point. If
                // that vertex carries a zero-offset support, this point is skipped; otherwise the
                // support moves onto it with zero offset. Only the first such vertex is
                // considered.
                foreach (var currentVert in Framework.Wireframe.RootVerts)
                {
                    if (currentVert == null) continue;
                    if (currentVert == vert) continue;
                    if ((currentVert.Coords - support_coords).Length <= SupportMargin / 2d)
                    {
                        var existingSupport = currentVert.SupportProperties.FirstOrDefault(x => x.Translate.Length < 1e-5d);
                        if (existingSupport != null)
                        {
                            earlyStop = true;
                            break;
                        }
                        vert = currentVert;
                        to_support_start = Vect3.Zero;
                        break;
                    }
                }
                if (earlyStop) continue;

                // If all checks passed, allright let's build that support
                var axis = new Vect3(0, 0, 1);
                var supporCoveringFace = Framework.Wireframe.CoveringFaces.FirstOrDefault(x => x.Vertices.Contains(vert));
                if (supporCoveringFace != null)
                {
                    // Build with local coordinate System cf to global coordinate System
                    var localZ = supporCoveringFace.BottomLeft - supporCoveringFace.TopLeft;
                    var localX = supporCoveringFace.BottomLeft - supporCoveringFace.BottomRight;
                    var localY = localX.Cross(localZ).Normalized;

                    axis = localY;
                }

                // Looser duplicate check: a support within 1.0 in both offset and axis counts as
                // already present.
                var existingSupport3 = vert.SupportProperties.FirstOrDefault(x =>
                    (x.Translate - to_support_start).Length < 1.0d &&
                    (x.RotationVector - axis).Length < 1.0d
                    );
                if (existingSupport3 != null) continue;

                // Build the support truly
                var supportProperty = new TelterelStaticSupportProperties(
                    vert,
                    axis,
                    to_support_start,
                    TelterelStaticSupportType.Positive,
                    true);

                // Recorded for the Detach callback as well as attached to the vertex.
                this._createdSupports.Add(supportProperty);
                vert.SupportProperties.Add(supportProperty);

                // Invalidate Support graph
                vert.InvalidateGraphElement();
            }
            // Set even when every point was skipped, so each left click after a hover requests a
            // static recalculation.
            Framework.Wireframe.StaticCalcRequired = true;
            OnApplyed();
            return true;
        }
    }
}
