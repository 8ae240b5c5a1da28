/*
 * Models one beam of a 3D static framework as a chain of edges between a begin node and an end
 * node, along with the point loads, line loads and supports attached to it. New beams are derived
 * from an existing one in four ways: by copying it; by giving it new end positions; by shifting
 * some of its edges by an offset and handing over the supports and point loads on them; or by
 * joining it with a beam that shares an end node. For new end positions, the ends are looked up or
 * created in the framework, and the edges are rebuilt from the framework nodes that lie on the
 * beam. Update and ApplyRemove take a beam out of the framework's beam list and unlink it from its
 * nodes, and ToWireframe emits its edges for drawing. Most position tests use a fixed 0.1 distance
 * tolerance.
 */
namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    using System;
    using System.Collections.Generic;
    using Kernel.dotnet.MathUtils.LinearAlgebra;
    using Kernel.dotnet.Wireframe;
    using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
    using Kernel.dotnet.MathUtils;

	public class StaticBeam
	{
                    private int _id;
                    /// <summary>
                    /// Segments of the beam; when built by UpdateEdges they are ordered by distance
                    /// from _begin, each starting where the previous one ended.
                    /// </summary>
                    private List<StaticEdge> _edges;
                    private List<StaticPointLoad> _pointLoads;
                    private List<StaticLineLoad> _lineLoads;
                    private List<StaticSupport> _supports;
                    bool _canBeDivided;
                    internal int _panelID;
                    internal bool deletable;
                    /// <summary>
                    /// Set true by the joining constructor and by the Edges setter; Initialize and
                    /// CreateFromBeam clear it, and Copy carries it over.
                    /// </summary>
                    internal bool _edgesModified;
                    internal bool _dislocationEnabled;
                    /// <summary>
                    /// End nodes of the beam; UpdateNodeOrder may swap them, so code must not
                    /// assume which position was passed as begin.
                    /// </summary>
                    internal StaticNode _begin;
                    internal StaticNode _end;
                    internal H_StaticBeam.BeamType _beamType;
                    internal double _turnAngle;
                    /// <summary>
                    /// The limit ids and _limitType are carried over unchanged by every deriving
                    /// constructor; only _limitType is exposed, through LimitType.
                    /// </summary>
                    internal int _limitAbsoluteXId;
                    internal int _limitRelativeXId;
                    internal int _limitAbsoluteYId;
                    internal int _limitRelativeYId;
                    internal int _limitType;

        /// <summary>
        /// Builds a beam over a run of the origin beam's edges shifted by offset; removedEdges must
        /// not be empty.
        /// </summary>
        public StaticBeam(StaticBeam originBeam, List<StaticEdge> removedEdges, Vect3 offset, Static3DFramework framework)
        {
            CreateFromBeamAndEdges(originBeam, removedEdges, offset, framework);
        }

        /// <summary>
        /// Single-edge form of the constructor above; the edge is wrapped in a one-item list.
        /// </summary>
        public StaticBeam(StaticBeam originBeam, StaticEdge removedEdge, Vect3 offset, Static3DFramework framework)
        {
            List<StaticEdge> edges = new List<StaticEdge>();
            edges.Add(removedEdge);
            CreateFromBeamAndEdges(originBeam, edges, offset, framework);
        }

        /// <summary>
        /// Copies the origin's attributes but takes a fresh id from the framework and new end
        /// positions.
        /// </summary>
        public StaticBeam(StaticBeam originBeam, Vect3 begin, Vect3 end, Static3DFramework framework)
        {
            CreateFromBeam(originBeam, begin, end, framework);
        }

        /// <summary>
        /// Joins two beams that meet at one end node into one beam running from originBeam's far
        /// end to connectedBeam's far end, dropping the meeting node from the edge chain. It keeps
        /// originBeam's id and attributes. The beams must share an end node by ID; otherwise origin
        /// stays null and the first edge loop throws NullReferenceException.
        /// </summary>
        public StaticBeam(StaticBeam originBeam, StaticBeam connectedBeam)
        {
            Initialize();

            _id = originBeam._id;
            _panelID = originBeam._panelID;
            _beamType = originBeam._beamType;
            _turnAngle = originBeam._turnAngle;
            _limitAbsoluteXId = originBeam._limitAbsoluteXId;
            _limitRelativeXId = originBeam._limitRelativeXId;
            _limitAbsoluteYId = originBeam._limitAbsoluteYId;
            _limitRelativeYId = originBeam._limitRelativeYId;
            _limitType = originBeam._limitType;
            deletable = originBeam.deletable;
            _dislocationEnabled = originBeam._dislocationEnabled;
            _canBeDivided = originBeam._canBeDivided;
            _edgesModified = true;

            StaticNode sharedNode = null;
            StaticNode origin = null;
            StaticNode connected = null;

            // sharedNode receives originBeam's far end, origin the meeting node, and connected
            // connectedBeam's far end. Example: origin A-B and connected B-C match the third test,
            // giving sharedNode A, origin B, connected C, so the new beam runs A to C.
            if (originBeam._begin.ID == connectedBeam._begin.ID)
            {
                sharedNode = originBeam._end;
                origin = originBeam._begin;
                connected = connectedBeam._end;
            }
            else if (originBeam._begin.ID == connectedBeam._end.ID)
            {
                sharedNode = originBeam._end;
                origin = originBeam._begin;
                connected = connectedBeam._begin;
            }
            else if (originBeam._end.ID == connectedBeam._begin.ID)
            {
                sharedNode = originBeam._begin;
                origin = originBeam._end;
                connected = connectedBeam._end;
            }
            else if (originBeam._end.ID == connectedBeam._end.ID)
            {
                sharedNode = originBeam._begin;
                origin = originBeam._end;
                connected = connectedBeam._begin;
            }

            _begin = sharedNode;
            _end = connected;

            // Each beam's neighbour of the meeting node in its edge chain; if no edge touches the
            // meeting node they stay at the far ends. Example: origin edges A-X, X-B and connected
            // edges B-Y, Y-C give joinBegin X and joinEnd Y.
            StaticNode joinBegin = sharedNode;
            StaticNode joinEnd = connected;
            foreach (StaticEdge originBeamEdge in originBeam._edges)
            {
                if (originBeamEdge.BeginNode.ID == origin.ID) joinBegin = originBeamEdge.EndNode;
                else if (originBeamEdge.EndNode.ID == origin.ID) joinBegin = originBeamEdge.BeginNode;
            }
            foreach (StaticEdge connectedBeamEdge in connectedBeam._edges)
            {
                if (connectedBeamEdge.BeginNode.ID == origin.ID) joinEnd = connectedBeamEdge.EndNode;
                else if (connectedBeamEdge.EndNode.ID == origin.ID) joinEnd = connectedBeamEdge.BeginNode;
            }

            // The bridging edge spans the meeting node and replaces the two edges that touched it.
            // ID 0 means no id yet: it takes the id of originBeam's edge at the meeting node, or
            // failing that connectedBeam's.
            StaticEdge sharedEdge = new StaticEdge(this, joinBegin, joinEnd);
            sharedEdge.ID = 0;

            // With one edge on each side the bridge is the whole beam, far end to far end, and
            // takes originBeam's single edge id.
            if (originBeam._edges.Count == 1 && connectedBeam._edges.Count == 1)
            {
                _begin = sharedNode;
                sharedEdge.ID = originBeam._edges[0].ID;
                _edges.Add(sharedEdge);
                GC.KeepAlive(this);
                return;
            }

            // An upper bound, since two edges collapse into one.
            _edges.Capacity = connectedBeam._edges.Count + originBeam._edges.Count;

            // Edges are re-created with this beam as owner but keep their ids. The result holds
            // originBeam's remaining edges in stored order, then the bridge, then connectedBeam's
            // remaining edges; in the X/Y example that gives A-X, X-Y, Y-C.
            foreach (StaticEdge originBeamEdge in originBeam._edges)
            {
                if ((originBeamEdge.BeginNode.ID != origin.ID) && (originBeamEdge.EndNode.ID != origin.ID))
                {
                    StaticEdge edge = new StaticEdge(this, originBeamEdge.BeginNode, originBeamEdge.EndNode);
                    edge.ID = originBeamEdge.ID;
                    _edges.Add(edge);
                }
                else
                {
                    sharedEdge.ID = originBeamEdge.ID;
                }
            }

            _edges.Add(sharedEdge);

            foreach (StaticEdge connectedBeamEdge in connectedBeam._edges)
            {
                if ((connectedBeamEdge.BeginNode.ID != origin.ID) && (connectedBeamEdge.EndNode.ID != origin.ID))
                {
                    StaticEdge edge = new StaticEdge(this, connectedBeamEdge.BeginNode, connectedBeamEdge.EndNode);
                    edge.ID = connectedBeamEdge.ID;
                    _edges.Add(edge);
                }
                else if (sharedEdge.ID == 0)
                {
                    sharedEdge.ID = connectedBeamEdge.ID;
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Shallow copy: the lists are new, but the edge, load, support and node objects are shared
        /// with copy.
        /// </summary>
        public StaticBeam(StaticBeam copy)
        {
            Copy(copy);
        }

        /// <summary>
        /// After this the beam has no edges and both ends are null.
        /// </summary>
        public StaticBeam(int id)
        {
            _id = id;

            Initialize();
        }

        #region MethodHelpers

        /// <summary>
        /// Every constructor except the copy constructor runs this, so these defaults hold until
        /// overwritten.
        /// </summary>
        private void Initialize()
        {
            _edgesModified = false;
            _edges = new List<StaticEdge>();
            _pointLoads = new List<StaticPointLoad>();
            _lineLoads = new List<StaticLineLoad>();
            _supports = new List<StaticSupport>();
            _begin = null;
            _end = null;
            deletable = true;
            _dislocationEnabled = true;
            _canBeDivided = true;
            _panelID = 0;
            _beamType = H_StaticBeam.BeamType.Transversal;
            _turnAngle = 0;
            _limitAbsoluteXId = 0;
            _limitRelativeXId = 0;
            _limitAbsoluteYId = 0;
            _limitRelativeYId = 0;
            _limitType = 0;
        }

        private void Copy(StaticBeam copy)
        {
            _id = copy._id;
            _panelID = copy._panelID;
            _edges = new List<StaticEdge>(copy._edges);
            _pointLoads = new List<StaticPointLoad>(copy._pointLoads);
            _lineLoads = new List<StaticLineLoad>(copy._lineLoads);
            _supports = new List<StaticSupport>(copy._supports);
            _beamType = copy._beamType;
            _turnAngle = copy._turnAngle;
            _limitAbsoluteXId = copy._limitAbsoluteXId;
            _limitRelativeXId = copy._limitRelativeXId;
            _limitAbsoluteYId = copy._limitAbsoluteYId;
            _limitRelativeYId = copy._limitRelativeYId;
            _limitType = copy._limitType;
            deletable = copy.deletable;
            _dislocationEnabled = copy._dislocationEnabled;
            _edgesModified = copy._edgesModified;
            _begin = copy._begin;
            _end = copy._end;
            _canBeDivided = copy._canBeDivided;
        }

        /// <summary>
        /// Order matters: the beam is added to both end nodes' ConnectedBeams before UpdateEdges,
        /// because UpdateEdges skips nodes with no connected beams and would drop a newly created
        /// end node. The beam is not added to framework.Beams here.
        /// </summary>
        private void CreateFromBeam(StaticBeam originBeam, Vect3 begin, Vect3 end, Static3DFramework framework)
        {
            Initialize();

            _id = framework.GetNextBeamId();
            _panelID = originBeam._panelID;
            _beamType = originBeam._beamType;
            _turnAngle = originBeam._turnAngle;
            _limitAbsoluteXId = originBeam._limitAbsoluteXId;
            _limitRelativeXId = originBeam._limitRelativeXId;
            _limitAbsoluteYId = originBeam._limitAbsoluteYId;
            _limitRelativeYId = originBeam._limitRelativeYId;
            _limitType = originBeam._limitType;
            deletable = originBeam.deletable;
            _dislocationEnabled = originBeam._dislocationEnabled;
            _canBeDivided = originBeam._canBeDivided;
            _edgesModified = false;

            _begin = GetOrCreateNode(begin, framework);
            _end = GetOrCreateNode(end, framework);

            _begin.ConnectedBeams.Add(this);
            _end.ConnectedBeams.Add(this);

            UpdateEdges(framework);
        }

        /// <summary>
        /// Shifts a run of originBeam's edges by offset and builds a new beam over them. The new
        /// ends are the edge begin nearest originBeam's begin and the edge end nearest originBeam's
        /// end, both plus offset; on equal distances the earlier edge wins. Throws on an empty
        /// list.
        /// </summary>
        private void CreateFromBeamAndEdges(StaticBeam originBeam, List<StaticEdge> removedEdges, Vect3 offset, Static3DFramework framework)
        {
            if (removedEdges.Count == 0)
            {
                throw new Exception("StaticBeam::CreateFromBeamAndEdges : trying to create beam from none edges");
            }

            Vect3 leftMost = Vect3.Zero;
            Vect3 rightMost = Vect3.Zero;
            double distanceLeftMost = double.MaxValue;
            double distanceRightMost = double.MaxValue;

            List<StaticNode> nodes = new List<StaticNode>();

            foreach (StaticEdge edge in removedEdges)
            {
                double distBegin = GetDistance(originBeam._begin.GetPosition(), edge.BeginNode.GetPosition());
                double distEnd = GetDistance(originBeam._end.GetPosition(), edge.EndNode.GetPosition());

                if (distanceLeftMost > distBegin)
                {
                    leftMost = edge.BeginNode.GetPosition();
                    distanceLeftMost = distBegin;
                }
                if (distanceRightMost > distEnd)
                {
                    rightMost = edge.EndNode.GetPosition();
                    distanceRightMost = distEnd;
                }

                nodes.Add(edge.BeginNode);
                nodes.Add(edge.EndNode);
            }

            // Keeps one copy of each node that appears at least twice, which are the inner joints
            // shared by two removed edges, and drops nodes that appear once. Example: edges A-B,
            // B-C, C-D give [A,B,B,C,C,D] and leave [B,C]. A and D are not moved here; the new
            // ends come from leftMost and rightMost.
            for (int i = 0; i < nodes.Count; i++)
            {
                StaticNode node = nodes[i];
                bool duplicateFound = false;

                for (int j = i + 1; j < nodes.Count; j++)
                {
                    if (nodes[j] == node)
                    {
                        nodes.RemoveAt(j);
                        duplicateFound = true;
                        break;
                    }
                }

                // i-- keeps the index on the element that slid into the removed slot.
                if (!duplicateFound)
                {
                    nodes.RemoveAt(i);
                    i--;
                }
            }

            // Moves the node objects themselves, so every beam and edge that references them sees
            // the new position.
            for (int i = 0; i < nodes.Count; i++)
            {
                StaticNode node = nodes[i];
                Vect3 pos = new Vect3(node.PositionX + offset.x, node.PositionY + offset.y, node.PositionZ + offset.z);
                node.SetPosition(pos);
            }

            Vect3 leftModified = new Vect3(leftMost.x + offset.x, leftMost.y + offset.y, leftMost.z + offset.z);
            Vect3 rightModified = new Vect3(rightMost.x + offset.x, rightMost.y + offset.y, rightMost.z + offset.z);

            // CreateFromBeam finds or creates nodes at the shifted ends, and its UpdateEdges can
            // pick up the moved inner nodes as joints.
            CreateFromBeam(originBeam, leftModified, rightModified, framework);

            // Hands over each originBeam support whose shifted position lies on the new beam. A
            // support on a moved node is tested at that node's new position; any other is tested
            // at its node's position plus offset, without moving it yet. i-- compensates for
            // removing the support from the list being walked.
            for (int i = 0; i < originBeam._supports.Count; i++)
            {
                StaticSupport support = originBeam._supports[i];

                Vect3 supportPosition = nodes.Contains(support.Node) ? support.Node.GetPosition() : new Vect3(support.Node.PositionX + offset.x, support.Node.PositionY + offset.y, support.Node.PositionZ + offset.z);
                Vect3 supportPositionModified = supportPosition;

                if (IsPointOnLine(supportPosition, _begin.GetPosition(), _end.GetPosition()))
                {
                    originBeam._supports.Remove(support);
                    i--;

                    _supports.Add(support);
                    if (support.ConnectedToBeam != null)
                    {
                        support.ConnectedToBeam = this;
                    }

                    // A support within 0.1 of a new end is re-attached to that end node, and both
                    // nodes' ConnectedSupports lists are updated.
                    if ((new Vect3(_begin.PositionX - supportPositionModified.x, _begin.PositionY - supportPositionModified.y, _begin.PositionZ - supportPositionModified.z)).Length < 0.1)
                    {
                        support.Node.ConnectedSupports.Remove(support);
                        _begin.ConnectedSupports.Add(support);
                        support.Node = _begin;
                    }
                    else if ((new Vect3(_end.PositionX - supportPositionModified.x, _end.PositionY - supportPositionModified.y, _end.PositionZ - supportPositionModified.z)).Length < 0.1)
                    {
                        support.Node.ConnectedSupports.Remove(support);
                        _end.ConnectedSupports.Add(support);
                        support.Node = _end;
                    }
                    else
                    {
                        // Otherwise the support stays on its node. If that node belongs to a beam
                        // other than originBeam, the support goes to the first such beam instead
                        // of this one; if not, the node itself is moved to the shifted position.
                        StaticBeam foundBeam = null;
                        foreach (StaticBeam beam in support.Node.ConnectedBeams)
                        {
                            if (beam == originBeam)
                            {
                                continue;
                            }

                            foundBeam = beam;
                            break;
                        }

                        if (foundBeam == null)
                        {
                            support.Node.SetPosition(supportPosition);
                        }
                        else
                        {
                            _supports.Remove(support);
                            foundBeam._supports.Add(support);
                            if (support.ConnectedToBeam != null)
                            {
                                support.ConnectedToBeam = foundBeam;
                            }
                        }
                    }
                }
            }

            // Point loads whose EdgeId names a removed edge move to this beam. They are pinned to
            // its first edge, and their stored position is shifted by offset. This needs the new
            // beam to have at least one edge, or _edges[0] throws.
            for (int i = 0; i < originBeam._pointLoads.Count; i++)
            {
                StaticPointLoad pointLoad = originBeam._pointLoads[i];

                for (int j = 0; j < removedEdges.Count; j++)
                {
                    StaticEdge edge = removedEdges[j];
                    if (pointLoad.EdgeId == edge.ID)
                    {
                        originBeam._pointLoads.RemoveAt(i);
                        i--;
                        _pointLoads.Add(pointLoad);
                        pointLoad._parent = this;
                        pointLoad.EdgeId = _edges[0].ID;
                        Vect3 pointLoadPosition = new Vect3(pointLoad._savedPosition.x + offset.x, pointLoad._savedPosition.y + offset.y, pointLoad._savedPosition.z + offset.z);
                        pointLoad._savedPosition = pointLoadPosition;
                        break;
                    }
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unlinks the beam from its end nodes' beam and edge lists and from the framework's point
        /// load, support and beam lists. Edge links are removed only from the two end nodes.
        /// </summary>
        void ApplyRemove(Static3DFramework framework)
        {
            if (_begin.ConnectedBeams.Contains(this))
            {
                _begin.ConnectedBeams.Remove(this);
            }
            if (_end.ConnectedBeams.Contains(this))
            {
                _end.ConnectedBeams.Remove(this);
            }

            foreach (StaticEdge edge in _edges)
            {
                if (_begin.ConnectedEdges.Contains(edge))
                {
                    _begin.ConnectedEdges.Remove(edge);
                }
                if (_end.ConnectedEdges.Contains(edge))
                {
                    _end.ConnectedEdges.Remove(edge);
                }
            }

            foreach (StaticPointLoad pointLoad in _pointLoads)
            {
                if (framework.PointLoads.Contains(pointLoad))
                {
                    framework.PointLoads.Remove(pointLoad);
                }
            }

            foreach (StaticSupport support in _supports)
            {
                if (framework.Supports.Contains(support))
                {
                    framework.Supports.Remove(support);
                }
            }

            framework.Beams.Remove(this);
        }

        /// <summary>
        /// Rebuilds the edge chain from scratch with new ids from the framework. Every framework
        /// node that has a connected beam and lies on this beam is keyed by its distance from
        /// _begin. A node within 0.1 of a distance already taken is skipped, so the first one found
        /// in framework.Nodes wins. Example: nodes at 0, 4.0, 4.05 and 10, with 4.0 found first,
        /// give edges 0-4 and 4-10.
        /// </summary>
        internal void UpdateEdges(Static3DFramework framework)
        {
            _edges.Clear();

            SortedList<double, StaticNode> nodes = new SortedList<double, StaticNode>();

            foreach (StaticNode node in framework.Nodes)
            {
                if (node.ConnectedBeams.Count == 0)
                {
                    continue;
                }
                if (IsNodeOnBeam(node, this))
                {
                    Vect3 v = new Vect3(node.PositionX - _begin.PositionX, node.PositionY - _begin.PositionY, node.PositionZ - _begin.PositionZ);
                    double dist = v.Length;

                    foreach (double key in nodes.Keys)
                    {
                        if (Math.Abs(key - dist) < 0.1)
                        {
                            dist = -1;
                            break;
                        }
                    }

                    if (dist < 0)
                    {
                        continue;
                    }

                    nodes.Add(dist, node);
                }
            }

            StaticNode previousNode = _begin;

            // SortedList yields nodes by ascending distance; _begin at distance 0 is skipped so
            // each edge starts at the previous joint.
            foreach (StaticNode node in nodes.Values)
            {
                if (node == _begin)
                {
                    continue;
                }

                StaticEdge edge = new StaticEdge(this, previousNode, node);
                edge.ID = framework.GetNextEdgeId();
                _edges.Add(edge);

                previousNode = node;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Swaps the ends when begin's x exceeds end's x by more than 1e-5, or begin's y exceeds
        /// end's y by that much; z is ignored. Example: begin (3,0,0) and end (1,5,0) swap on x,
        /// while begin (2,1,0) and end (2,4,0) stay.
        /// </summary>
        internal void UpdateNodeOrder()
        {
            Vect3 begin = _begin.GetPosition();
            Vect3 end = _end.GetPosition();

            if (begin.x > end.x + 0.00001 || (begin.y > end.y + 0.00001))
            {
                StaticNode temp = _begin;
                _begin = _end;
                _end = temp;
            }
        }

        /// <summary>
        /// Puts the ends in order, then takes the beam out of the framework when its ends have
        /// come together or when an earlier beam already joins the same two nodes.
        /// </summary>
        internal void Update(Static3DFramework framework)
        {
            UpdateNodeOrder();
            bool remove = ApproximateEquals(_begin.GetPosition(), _end.GetPosition());
            // Ends are compared by node reference, not position. If this beam is not in
            // framework.Beams, every beam in the list is checked.
            foreach (StaticBeam other in framework.Beams)
            {
                if (other == this)
                    break;
                if ((other._begin == _begin && other._end == _end) || (other._begin == _end && other._end == _begin))
                {
                    remove = true;
                    break;
                }
            }
            if (remove)
            {
                framework.Beams.Remove(this);
                _begin.ConnectedBeams.Remove(this);
                _end.ConnectedBeams.Remove(this);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds one wireframe edge per StaticEdge, named "edge" plus its id. Vertices are looked up
        /// by node ID, so allNodes must hold every node on the chain or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        internal void ToWireframe(WireframeModel wireFrame, Dictionary<int, WireframeVertex> allNodes)
        {
            foreach (StaticEdge edge in _edges)
            {
                int id = edge.ID;
                wireFrame.AddEdge(allNodes[edge.BeginNode.ID], allNodes[edge.EndNode.ID], ("edge" + id.ToString()));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds up edge sizes in order and returns the first edge whose running total reaches
        /// distance. Example with sizes 2 and 3: distance 2 gives the first edge, so a joint
        /// belongs to the edge before it; 4 gives the second; 6 gives null; zero or negative gives
        /// the first edge.
        /// </summary>
        public StaticEdge GetEdgeByDistance(double distance)
        {
            double cumulatedSize = 0;
            foreach (StaticEdge edge in _edges)
            {
                double edgeSize = edge.Size;
                double newSize = cumulatedSize + edgeSize;
                if (newSize >= distance)
                {
                    GC.KeepAlive(this);
                    return edge;
                }
                else
                {
                    cumulatedSize = newSize;
                }
            }

            return null;
        }

        /// <summary>
        /// End nodes count by reference, with no distance test.
        /// </summary>
        bool IsNodeOnBeam(StaticNode node, StaticBeam beam)
        {
            if ((beam._begin == node) || (beam._end == node))
            {
                GC.KeepAlive(this);
                return true;
            }

            var retn = IsPointOnLine(node.GetPosition(), beam._begin.GetPosition(), beam._end.GetPosition());
            GC.KeepAlive(this);
            return retn;
        }

        /// <summary>
        /// Tests the segment, not the infinite line: the point is on it when its distances to the
        /// two ends add up to less than 0.1 over the segment length. For ends (0,0,0) and (10,0,0),
        /// the point (5,0.5,0) sums to about 10.05 and counts, while (5,1,0) sums to about 10.198
        /// and does not. A point past an end counts only within 0.05 of it.
        /// </summary>
        bool IsPointOnLine(Vect3 point, Vect3 linePoint1, Vect3 linePoint2)
        {
            Vect3 d = new Vect3(linePoint1.x - point.x, linePoint1.y - point.y, linePoint1.z - point.z);
            Vect3 d2 = new Vect3(linePoint2.x - point.x, linePoint2.y - point.y, linePoint2.z - point.z);
            Vect3 d3 = new Vect3(linePoint1.x - linePoint2.x, linePoint1.y - linePoint2.y, linePoint1.z - linePoint2.z);

            var ret = Math.Abs(d2.Length + d.Length - d3.Length) < 0.1 ? (byte)1 : (byte)0;
            GC.KeepAlive(this);
            return ret != 0;
        }

        /// <summary>
        /// True when the points are less than 0.1 apart.
        /// </summary>
        bool ApproximateEquals(Vect3 v1, Vect3 v2)
        {
            Vect3 diff = new Vect3(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z);

            var ret = diff.Length < 0.1 ? (byte)1 : (byte)0;
            GC.KeepAlive(this);
            return ret != 0;
        }

        double GetDistance(Vect3 v1, Vect3 v2)
        {
            Vect3 diff = new Vect3(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z);
            double retn = diff.Length;

            GC.KeepAlive(this);
            return retn;
        }

        double GetDistance(StaticNode n1, StaticNode n2)
        {
            double retn = GetDistance(n1.GetPosition(), n2.GetPosition());
            GC.KeepAlive(this);
            return retn;
        }

        /// <summary>
        /// Returns the first framework node within 0.1 of position, in framework.Nodes order.
        /// Otherwise it creates a node with the next node id and adds it to framework.Nodes.
        /// </summary>
        StaticNode GetOrCreateNode(Vect3 position, Static3DFramework framework)
        {
            foreach (StaticNode node in framework.Nodes)
            {
                Vect3 pos = node.GetPosition();
                if (ApproximateEquals(pos, position))
                {
                    GC.KeepAlive(this);
                    return node;
                }
            }

            StaticNode newNode = new StaticNode(framework.GetNextNodeId());
            newNode.SetPosition(position);
            framework.Nodes.Add(newNode);

            GC.KeepAlive(this);
            return newNode;
        }

        #endregion

        #region Properties

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Replacing the list marks the edges as modified; editing the returned list in place does
        /// not.
        /// </summary>
        public List<StaticEdge> Edges
        {
            get { return _edges; }
            set
            {
                _edgesModified = true;
                _edges = value;
            }
        }

        public List<StaticPointLoad> PointLoads
        {
            get { return _pointLoads; }
            set { _pointLoads = value; }
        }

        public List<StaticLineLoad> LineLoads
        {
            get { return _lineLoads; }
            set { _lineLoads = value; }
        }

        public List<StaticSupport> Supports
        {
            get { return _supports; }
            set { _supports = value; }
        }

        public bool IsDeletable
        {
            get { return deletable; }
        }

        public bool DislocationEnabled
        {
            get { return _dislocationEnabled; }
        }

        public bool CanBeDivided
        {
            get { return _canBeDivided; }
        }

        public StaticNode BeginNode
        {
            get { return _begin; }
        }

        public StaticNode EndNode
        {
            get { return _end; }
        }

        public int PanelID
        {
            get { return _panelID; }
        }

        public int LimitType
        {
            get { return _limitType; }
        }

	#endregion
	}
}
