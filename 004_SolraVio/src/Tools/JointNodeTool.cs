/*
 * Previews and places joint nodes on wireframe edges under the mouse. OnMouseMove picks an edge
 * and projects the hit onto it. It then fills newNodesCoords with that single point or, in
 * MultiNode mode, with points on parallel edges reached across neighbouring faces, and keeps one
 * red marker per point in step with that list. OnMouseUp, on a left click that follows a
 * successful hover, turns each stored point into a joint node on its edge and applies node types.
 * It publishes the new nodes and an edge pair through the Applied properties before calling
 * OnApplyed. ClearFeedback drops the preview and blocks applying until the next hit.
 */
using Framework3D.VirtualDatabase;
using GlmSharp;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils;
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
    /// Hover-and-click tool whose Applied properties start at neutral values in the constructor and
    /// are filled by OnMouseMove and OnMouseUp, for the caller to read once the tool reports it was
    /// applied.
    /// </summary>
    class JointNodeTool : FeedbackTool
    {
        /// <summary>
        /// SingleNode places one node at the picked point; MultiNode also places nodes where the
        /// cutting plane crosses parallel edges across connected faces.
        /// </summary>
        public enum Mode
        {
            SingleNode,
            MultiNode
        }

        /// <summary>
        /// Set by OnMouseMove as the direction across the hovered edge: Vertical for a mostly
        /// horizontal edge, Horizontal otherwise, and Undefined when nothing is hovered.
        /// </summary>
        public enum NodeDirection
        {
            Undefined,
            Horizontal,
            Vertical
        }

        // Passed parameter when building
        public Framework3D.VirtualDatabase.Framework Framework { get; private set; }
        /// <summary>
        /// Used with Scene to turn the mouse location into a pick.
        /// </summary>
        public Camera Camera { get; set; }
        public Mode ToolMode { get; set; }

        // Returned object when tool is applied
        public NodeDirection AppliedDirection { get; private set; }
        public vec3 AppliedPoint { get; private set; }
        /// <summary>
        /// Only set by OnMouseUp, so it stays null until the first apply.
        /// </summary>
        public List<WireframeVertex> AppliedNodes { get; private set; }
        /// <summary>
        /// The first two edges of the first created node, in the order its Edges enumerates them.
        /// </summary>
        public Tuple<WireframeEdge, WireframeEdge> AppliedEdgePair { get; private set; }

        /// <summary>
        /// Defaults the mode to SingleNode.
        /// </summary>
        public JointNodeTool(Framework3D.VirtualDatabase.Framework framework, FrameworkScene scene, Camera camera)
            : this(framework, scene, camera, Mode.SingleNode)
        {

        }

        /// <summary>
        /// Target point of each pending node, paired with the edge it will be created on;
        /// OnMouseMove fills it, OnMouseUp consumes it, and after each move it is index-aligned
        /// with feedbackBillboards.
        /// </summary>
        private readonly List<Tuple<vec3, WireframeEdge>> newNodesCoords = new List<Tuple<vec3, WireframeEdge>>();
        private readonly List<VerticalBillboard> feedbackBillboards = new List<VerticalBillboard>();
        /// <summary>
        /// True only after OnMouseMove found an edge, which guarantees that newNodesCoords holds at
        /// least one entry when OnMouseUp reads it.
        /// </summary>
        private bool readyToExecute = false;
        private readonly SolraVio.Controler.MouserPicker picker = new SolraVio.Controler.MouserPicker();
        /// <summary>
        /// Passed to ClosestPointOnSegment as its last argument when projecting the hover point;
        /// defaults to 50.
        /// </summary>
        public float NodeMargin;
        /// <summary>
        /// When empty, any picked edge is accepted; otherwise only edges in this set can be picked.
        /// </summary>
        public HashSet<WireframeEdge> SelectionRestriction = new HashSet<WireframeEdge>();

        public JointNodeTool(
            Framework3D.VirtualDatabase.Framework framework,
            FrameworkScene scene,
            Camera camera,
            Mode mode) : base(scene)
        {
            this.Framework = framework;
            this.Camera = camera;
            this.ToolMode = mode;
            this.NodeMargin = 50;
            this.AppliedPoint = new vec3(0, 0, 0);
            this.AppliedDirection = NodeDirection.Undefined;
            this.AppliedNodes = null;
            this.AppliedEdgePair = null;
        }

        /// <summary>
        /// Clearing newNodesCoords together with readyToExecute keeps a later mouse-up from
        /// creating nodes at stale positions.
        /// </summary>
        protected override bool ClearFeedback()
        {
            feedbackBillboards.Clear();
            readyToExecute = false;
            newNodesCoords.Clear();
            return base.ClearFeedback();
        }

        /// <summary>
        /// Builds a red marker centred at coordinates: an X of two lines inside a 20-segment circle
        /// of radius 150, drawn in the billboard's x-z plane.
        /// </summary>
        private static VerticalBillboard FeedbackBB(vec3 coordinates)
        {
            var feedbackColor = new vec4(1, 0.1f, 0.1f, 1);
            int nbCircleVertices = 20;
            float circleRadius = 150;
            // Each cross arm ends on the circle, because an offset of r·0.7071068 on both x and z
            // has a length of about r.
            float circleRadiusSin0 = circleRadius * 0.7071068f;
            var l0 = new Line(new vec3(-circleRadiusSin0, 0, -circleRadiusSin0), new vec3(circleRadiusSin0, 0, circleRadiusSin0), feedbackColor);
            var l1 = new Line(new vec3(-circleRadiusSin0, 0, circleRadiusSin0), new vec3(circleRadiusSin0, 0, -circleRadiusSin0), feedbackColor);
            var circleVertices = new List<vec3>();
            float twoPi = 2.0f * 3.14159265359f;
            // The offset works out to a quarter of pi, so the first circle vertex sits at 45°, on
            // the end of a cross arm; with 20 vertices each step is 18°.
            float offsetAngle = 0.5f * 3.14159265359f * 0.5f;
            for (int i = 0; i < nbCircleVertices; i++)
            {
                float angleRadians = twoPi / nbCircleVertices * i + offsetAngle;
                circleVertices.Add(new vec3(circleRadius * (float)Math.Cos(angleRadians), 0, circleRadius * (float)Math.Sin(angleRadians)));
            }
            // Repeating the first vertex closes the polyline, which then has 21 points.
            circleVertices.Add(circleVertices[0]);
            var l2 = new Polyline(circleVertices, feedbackColor);
            var vbb = new VerticalBillboard(coordinates, 200);
            vbb.Children.Add(l0);
            vbb.Children.Add(l1);
            vbb.Children.Add(l2);
            return vbb;
        }

        /// <summary>
        /// Breadth-first walk over faces, starting from the faces of initialEdge. Every unvisited
        /// edge of a dequeued face that is parallel to initialEdge and crossed by the cutting plane
        /// gets a node at the crossing. Only such edges let the walk spread to their faces. The
        /// initial point is always the first entry.
        /// </summary>
        private void FillMultiNewNodesList(vec3 newNodeCoords, WireframeEdge initialEdge)
        {
            HashSet<WireframeFace> visitedFaces = new HashSet<WireframeFace>();
            HashSet<WireframeEdge> visitedEdges = new HashSet<WireframeEdge>();
            Queue<WireframeFace> facesToVisit = new Queue<WireframeFace>();
            newNodesCoords.Add(new Tuple<vec3, WireframeEdge>(newNodeCoords, initialEdge));
            visitedEdges.Add(initialEdge);
            foreach (var elementFace in initialEdge.Faces)
            {
                facesToVisit.Enqueue(elementFace);
                visitedFaces.Add(elementFace);
            }

            var inputLineSeg3 = initialEdge.Segment;
            // For a mostly horizontal edge, the plane normal is the edge direction with z zeroed,
            // so the plane cuts each parallel edge at the same position along it; otherwise the
            // normal is +z and the plane is horizontal at the node's height.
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
                    // Each edge is tested once even when it borders several faces; an edge that
                    // fails the tests is not retried from another face.
                    if (visitedEdges.Contains(currentEdge)) continue;
                    visitedEdges.Add(currentEdge);

                    if (currentEdge.Segment.IsParallelTo(inputLineSeg3, ref ApproximateComparer.LargeTolerance))
                    {
                        var currentVertex0 = currentEdge.StartVertex.Coords.ToVec3();
                        var currentVertex1 = currentEdge.EndVertex.Coords.ToVec3();
                        vec3 intersectionPoint;
                        // Edges the plane misses add nothing and do not extend the walk.
                        if (Framework3D.Utility.PlaneSegmentIntersection(intersectionPlane, currentVertex0, currentVertex1, out intersectionPoint))
                        {
                            var currentNearestEdge = currentEdge;
                            newNodesCoords.Add(new Tuple<vec3, WireframeEdge>(
                                intersectionPoint,
                                currentNearestEdge
                            ));

                            foreach (var element in currentNearestEdge.Faces)
                            {
                                if (visitedFaces.Contains(element)) continue;
                                facesToVisit.Enqueue(element);
                                visitedFaces.Add(element);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks again on every move. On a hit it recomputes the pending points and syncs the
        /// markers; on a miss it resets AppliedPoint and AppliedDirection and clears the preview.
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
                var closestPointOnSegment = Framework3D.Utility.ClosestPointOnSegment(
                    point,
                    selectedEdge.StartVertex.Coords.ToVec3(), selectedEdge.EndVertex.Coords.ToVec3(), NodeMargin);
                if (selectedEdge.IsMostlyHorizontal)
                    AppliedDirection = NodeDirection.Vertical;
                else
                    AppliedDirection = NodeDirection.Horizontal;
                AppliedPoint = closestPointOnSegment;
                // Cleared before refilling, so the list holds only the current hover's points.
                newNodesCoords.Clear();
                switch (ToolMode)
                {
                    case Mode.SingleNode:
                        newNodesCoords.Add(new Tuple<vec3, WireframeEdge>(
                            closestPointOnSegment,
                            selectedEdge
                        ));
                        break;
                    case Mode.MultiNode:
                        FillMultiNewNodesList(closestPointOnSegment, selectedEdge);
                        break;
                }
                int n;
                // Markers are reused: existing ones are moved, extras are removed and missing ones
                // are added. With 5 markers and 2 points, 2 are moved and indices 2–4 are removed;
                // with 3 markers and 5 points, 3 are moved and 2 are added.
                for (n = 0; n < feedbackBillboards.Count && n < newNodesCoords.Count; n++)
                {
                    feedbackBillboards[n].SetCenter(newNodesCoords[n].Item1);
                }
                if (n < feedbackBillboards.Count)
                {
                    // Cleanup the useless billboards
                    int start = n;
                    for (; n < feedbackBillboards.Count; n++)
                    {
                        RemoveFeedback(feedbackBillboards[n]);
                    }
                    // The markers are removed from the scene first, then one RemoveRange drops the
                    // same entries from the list.
                    feedbackBillboards.RemoveRange(start, feedbackBillboards.Count - start);
                }
                // Create the missing billboards
                for (; n < newNodesCoords.Count; n++)
                {
                    feedbackBillboards.Add(FeedbackBB(newNodesCoords[n].Item1));
                    AddFeedback(feedbackBillboards[n]);
                }
                readyToExecute = true;
                return true;
            }
            AppliedPoint = new vec3(0, 0, 0);
            AppliedDirection = NodeDirection.Undefined;
            return ClearFeedback();
        }

        /// <summary>
        /// Redoes the pick, because zooming with the wheel moves the scene under a cursor that has
        /// not moved.
        /// </summary>
        public override bool OnMouseWheel(object sender, MouseEventArgs e)
        {
            return OnMouseMove(sender, e);
        }

        /// <summary>
        /// Uses the node types of the infill type on the face that owns the node's parent infill
        /// group when that reference is valid; otherwise it uses the framework-wide node types.
        /// </summary>
        private NodeTypeReferenceList GetNodeTypes(WireframeVertex node)
        {
            NodeTypeReferenceList nodeTypeRef;
            InfillTypeReferencePtr infillTypeRef = null;
            var parentInfillGroup = node.Group.ParentGroup as WireframeInfillGroup;
            if (parentInfillGroup != null && parentInfillGroup.ParentFace != null)
            {
                infillTypeRef = parentInfillGroup.ParentFace.InfillType;
            }
            if (infillTypeRef != null && infillTypeRef.IsModelObjectValid)
            {
                nodeTypeRef = infillTypeRef.NodeTypes;
            }
            else
            {
                nodeTypeRef = Framework.NodeTypes;
            }
            return nodeTypeRef;
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            // Ignores other buttons and clicks that did not follow a successful hover.
            if (e.Button != System.Windows.Forms.MouseButtons.Left || !readyToExecute)
            {
                return false;
            }
            var newNodes = new List<WireframeVertex>();
            foreach (var newNodeCoords in newNodesCoords)
            {
                var newNode = Framework.Wireframe.CreateJointNode(newNodeCoords.Item1.ToVect3(), newNodeCoords.Item2);
                newNode.IsJointNode = true;
                newNode.NodeClass = NodeClassEnum.Joint_m200;
                newNodes.Add(newNode);
            }
            // Every new node takes its types from the list resolved for the first node; that node
            // exists because readyToExecute implies at least one pending point.
            Framework.ApplyNodeTypeFromNodeClass(newNodes, GetNodeTypes(newNodes[0]), true);
            AppliedNodes = newNodes;
            // Reads two edges by index, so the first new node must have at least two edges after
            // creation.
            var edges = newNodes[0].Edges.ToList();
            AppliedEdgePair = new Tuple<WireframeEdge, WireframeEdge>(
                edges[0],
                edges[1]
            );

            base.OnApplyed();
            return true;
        }
    }
}
