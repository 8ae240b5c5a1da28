/*
 * Models a tree of dimensions: each node spans the gap between two planes, and its child nodes are
 * the smaller spans lying inside that gap. Spans are compared as line segments between the planes'
 * points nearest the origin. addNode descends to the deepest node that holds a new span and moves
 * under it any existing children it covers, while removeNode splices a removed node's children
 * back into its parent, and addChild keeps each child list sorted by the lower Utility.Dx value.
 * Lock queries compare a span's length with the summed lengths of its children, and IsLocked
 * briefly inserts and removes the tested node, so the tree changes while it runs. Resizing through
 * the Distance setter, SetDimension and Stretch translates children along x or y according to
 * Orientation and then moves one plane, while Write and Read handle the subtree depth first in
 * matching field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.Wireframe.LockDimension
{
    /// <summary>
    /// A node is one span and its children are spans inside it. Orientation is the key passed to
    /// Utility.Dx for ordering and bounds, and in the resize methods it decides whether children
    /// are translated along x or along y.
    /// </summary>
    public class LockDimensionNode
    {
        public Plane3 Plane1
        {
            get;
            set;
        }

        public Plane3 Plane2
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the plane with the smaller Dx value, and Plane2 on a tie. The setter replaces
        /// whichever plane the getter would return, judged before the write. Example: Dx values of
        /// 5 for Plane1 and 2 for Plane2 select Plane2.
        /// </summary>
        public Plane3 SmallerPlaneDx
        {
            get { return Utility.Dx(Plane1, Orientation) < Utility.Dx(Plane2, Orientation) ? Plane1 : Plane2; }
            set
            {
                if (Utility.Dx(Plane1, Orientation) < Utility.Dx(Plane2, Orientation))
                {
                    Plane1 = value;
                }
                else
                {
                    Plane2 = value;
                }
            }
        }

        /// <summary>
        /// Mirror of SmallerPlaneDx, except that a tie returns Plane1, so the two properties still
        /// name different planes when their Dx values are equal. The Distance setter writes the
        /// moved plane through this property.
        /// </summary>
        public Plane3 TallerPlaneDx
        {
            get { return Utility.Dx(Plane1, Orientation) < Utility.Dx(Plane2, Orientation) ? Plane2 : Plane1; }
            set
            {
                if (Utility.Dx(Plane1, Orientation) < Utility.Dx(Plane2, Orientation))
                {
                    Plane2 = value;
                }
                else
                {
                    Plane1 = value;
                }
            }
        }

        /// <summary>
        /// When set, both update overloads skip this node's own link test and only recurse, so a
        /// global node is never queued for removal by them. Equals compares it, but Write does not
        /// store it, so a node built by Read has it false.
        /// </summary>
        public bool IsGlobal
        {
            get;
            set;
        }

        /// <summary>
        /// The direction comes from Plane1 alone; Plane2's normal is not consulted.
        /// </summary>
        public Vect3 Direction()
        {
            return Plane1.Normal;
        }

        /// <summary>
        /// Child order matters: addChild sorts by lower Dx, and SetDimension pairs child i with
        /// entries i*2 and i*2+1 of GetBounds, which relies on that sorted order.
        /// </summary>
        public List<LockDimensionNode> Children { get; set; } = new List<LockDimensionNode>();
        public LockOrientation Orientation { get; set; } = LockOrientation.Undefined;

        /// <summary>
        /// Leaves both planes null; substractTo and intersectionWith fill them in afterwards, and
        /// the vertex overload of update returns early for nodes whose planes are null.
        /// </summary>
        public LockDimensionNode(LockOrientation orientation)
        {
            Orientation = orientation;
        }

        /// <summary>
        /// The planes are stored as given, without going through the Plane3 copy constructor that
        /// the other copying paths use.
        /// </summary>
        public LockDimensionNode(Plane3 plan1, Plane3 plan2, LockOrientation orientation)
        {
            Plane1 = plan1;
            Plane2 = plan2;
            Orientation = orientation;
        }

        /// <summary>
        /// Both planes share the normal direction and pass through one point each, so the span is
        /// measured along direction. Example: points (0,0,0) and (100,0,0) with direction (1,0,0)
        /// give a Distance of 100.
        /// </summary>
        public LockDimensionNode(Vect3 point1, Vect3 point2, Vect3 direction, LockOrientation orientation)
        {
            Plane1 = new Plane3(point1, direction);
            Plane2 = new Plane3(point2, direction);
            Orientation = orientation;
        }

        /// <summary>
        /// Converts the GlmSharp vectors component by component; this overload yields Vertical or
        /// Horizontal, never Undefined.
        /// </summary>
        public LockDimensionNode(dvec3 p1, dvec3 p2, dvec3 dir, bool isVertical)
        {
            var a = new Vect3(p1.x, p1.y, p1.z);
            var b = new Vect3(p2.x, p2.y, p2.z);
            var d = new Vect3(dir.x, dir.y, dir.z);
            Plane1 = new Plane3(a, d);
            Plane2 = new Plane3(b, d);
            Orientation = isVertical ? LockOrientation.Vertical : LockOrientation.Horizontal;
        }

        /// <summary>
        /// Planes pass through the edge's start and end vertices with the edge direction as normal;
        /// mullion edges become Vertical and every other edge Horizontal.
        /// </summary>
        public LockDimensionNode(WireframeEdge edge): this(edge.StartVertex.Coords, edge.EndVertex.Coords, edge.Direction, edge.IsMullion ? LockOrientation.Vertical : LockOrientation.Horizontal)
        {

        }

        /// <summary>
        /// Read starts from this constructor and then replaces both planes; Orientation stays
        /// Undefined until it is set.
        /// </summary>
        public LockDimensionNode()
        {
            Plane1 = new Plane3();
            Plane2 = new Plane3();
        }

        /// <summary>
        /// Deep copy: planes go through the Plane3 copy constructor and each child through its
        /// virtual Clone, so subclasses copy their own type. A null plane in the source stays null
        /// here.
        /// </summary>
        public LockDimensionNode(LockDimensionNode node)
        {
            IsGlobal = node.IsGlobal;
            Orientation = node.Orientation;
            if (node.Plane1 != null)
            {
                Plane1 = new Plane3(node.Plane1);
            }

            if (node.Plane2 != null)
            {
                Plane2 = new Plane3(node.Plane2);
            }

            foreach (var child in node.Children)
            {
                Children.Add(child.Clone());
            }
        }

        /// <summary>
        /// Unlike the copy constructor, this runs on an existing node: cloned children are appended
        /// to the current Children, and a null plane in the source leaves the matching plane of
        /// this node as it was.
        /// </summary>
        public virtual void CopyFrom(LockDimensionNode node)
        {
            IsGlobal = node.IsGlobal;
            Orientation = node.Orientation;
            if (node.Plane1 != null)
            {
                Plane1 = new Plane3(node.Plane1);
            }

            if (node.Plane2 != null)
            {
                Plane2 = new Plane3(node.Plane2);
            }

            foreach (var child in node.Children)
            {
                Children.Add(child.Clone());
            }
        }

        /// <summary>
        /// Layout, which Read follows in the same order: version byte 0, Orientation as an sbyte,
        /// Plane1, Plane2, the child count as an int32, then each child written the same way, depth
        /// first. IsGlobal is not stored. The children's return values are not checked; the final
        /// buffer error test reports a failure anywhere in the subtree.
        /// </summary>
        public virtual bool Write(BRANEREN_MemoryWriter buffer)
        {
            if (buffer.error())
            {
                return false;
            }

            buffer.writeByte(0, "Version");
            buffer.writeSByte((sbyte)Orientation, "Orientation");

            Plane1.Write(buffer);
            Plane2.Write(buffer);

            buffer.writeInt32(Children.Count, "ChildrenCount");
            foreach (var child in Children)
            {
                child.Write(buffer);
            }

            return !buffer.error();
        }

        /// <summary>
        /// Reads the layout produced by Write; the version byte is read and ignored.
        /// </summary>
        public virtual bool Read(BRANEREN_MemoryReader buffer)
        {
            if (buffer.error())
            {
                return false;
            }

            buffer.readByte("Version");
            Orientation = (LockOrientation)buffer.readSByte("Orientation");

            Plane1 = new Plane3();
            Plane1.Read(buffer);

            Plane2 = new Plane3();
            Plane2.Read(buffer);

            // Each child is read into a fresh node, whose own children are read first, and is then
            // placed with addNode instead of being appended. addNode re-sorts and may nest it
            // under an earlier sibling that holds it, and a child whose span equals this node's or
            // lies outside it is not added.
            int childrenCount = buffer.readInt32("ChildrenCount");
            for (int i = 0; i < childrenCount; i++)
            {
                LockDimensionNode node = new();
                node.Read(buffer);
                addNode(node);
            }

            return !buffer.error();
        }

        /// <summary>
        /// Both planes and every descendant get the same Utility.Rotate call, so the subtree turns
        /// as one.
        /// </summary>
        public void rotate(double angle, Axis axe, Vect3 offset)
        {
            Plane1 = Utility.Rotate(Plane1, angle, axe, offset);
            Plane2 = Utility.Rotate(Plane2, angle, axe, offset);

            foreach (var child in Children)
            {
                child.rotate(angle, axe, offset);
            }
        }

        /// <summary>
        /// Flattens the subtree in pre-order, each parent before its children in list order. Each
        /// entry is a copy with an empty child list, so changes to the listed nodes do not reach
        /// the tree.
        /// </summary>
        public void toList(ref List<LockDimensionNode> nodeList)
        {
            var node = new LockDimensionNode(this)
            {
                Children = new List<LockDimensionNode>()
            };
            nodeList.Add(node);

            foreach (var child in Children)
            {
                child.toList(ref nodeList);
            }
        }

        public virtual LockDimensionNode Clone()
        {
            return new LockDimensionNode(this);
        }

        /// <summary>
        /// Counts direct children only, not all descendants.
        /// </summary>
        public int count()
        {
            return Children.Count;
        }

        /// <summary>
        /// A leaf has depth 0 and each level above it adds one. Example: a node whose only child
        /// has one child of its own returns 2.
        /// </summary>
        public int maxDepth()
        {
            if (count() == 0)
            {
                return 0;
            }

            var result = 0;
            foreach (var child in Children)
            {
                if (result < child.maxDepth())
                {
                    result = child.maxDepth();
                }
            }

            return result + 1;
        }

        /// <summary>
        /// For parallel planes, both nearest points lie on the line through the origin along the
        /// shared normal, so their distance is the gap between the planes. Example: planes through
        /// x = -10 and x = 30 with normal (1,0,0) give 40. Non-parallel planes return -1.
        /// </summary>
        public double Distance
        {
            get
            {
                if (Plane1.Normal.IsParallelTo(Plane2.Normal))
                {
                    return Vect3.Distance(Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo);
                }

                return -1;
            }
            // Moves the children and then the far plane so that the span measures value; the plane
            // with the smaller Dx value stays where it is.
            set
            {
                double sumchildren = 0.0;
                foreach (var child in Children)
                {
                    sumchildren += child.Distance;
                }

                // Scales only the free space (total minus children's locked sizes) by this ratio.
                // Example: Distance 100, children sum 60, value 120 gives ratio (120-60)/(100-60)
                // = 1.5, so each gap grows by half while children keep their size. When the
                // children fill the whole span, there are no gaps, so the ratio is left at 1.
                var ratio = ApproximateComparer.SmallTolerance.Equals(Distance, sumchildren)
                    ? 1.0
                    : (value - sumchildren) / (Distance - sumchildren);
                // startOffset walks up from the lower Dx bound of this span. For each child, the
                // distance from startOffset to the child's current lower Dx is multiplied by
                // ratio, and the child is translated by the new startOffset minus its lower Dx.
                // startOffset then jumps to the child's upper Dx after the move, so the walk
                // depends on children being sorted by lower Dx.
                var startOffset = Math.Min(Utility.Dx(Plane1, Orientation),
                    Utility.Dx(Plane2, Orientation));
                foreach (var child in Children)
                {
                    startOffset += (Math.Min(Utility.Dx(child.Plane1, Orientation),
                        Utility.Dx(child.Plane2, Orientation)) - startOffset) * ratio;
                    if (Orientation == LockOrientation.Horizontal)
                    {
                        child.Translate(new Vect3(startOffset -
                                Math.Min(Utility.Dx(child.Plane1, Orientation),
                                    Utility.Dx(child.Plane2, Orientation)), 0, 0));
                    }
                    else
                    {
                        child.Translate(new Vect3(0, startOffset -
                                Math.Min(Utility.Dx(child.Plane1, Orientation),
                                    Utility.Dx(child.Plane2, Orientation)), 0));
                    }

                    startOffset = Math.Max(Utility.Dx(child.Plane1, Orientation),
                        Utility.Dx(child.Plane2, Orientation));
                }

                // With the children placed, the taller plane is rebuilt by translating the smaller
                // one by value along the unit vector between their nearest points, which sets the
                // new Distance to value.
                Vect3 difference = TallerPlaneDx.NearestPointToOrigo - SmallerPlaneDx.NearestPointToOrigo;

                // When the planes coincide there is no vector between them, so the smaller plane's
                // normal, multiplied by the sign of its D, gives the direction instead.
                if (difference.Length < 1e-05)
                {
                    difference = SmallerPlaneDx.Normal * (SmallerPlaneDx.D / Math.Abs(SmallerPlaneDx.D));
                }

                TallerPlaneDx =
                    Utility.HomogenTransform3d(SmallerPlaneDx,
                        Matrix4x4.CreateTranslation(difference.Normalized * value));
            }
        }

        /// <summary>
        /// An overload rather than an override of object.Equals, so List methods such as Contains
        /// and Remove still compare references. Planes, IsGlobal, Orientation and child count must
        /// match, and then each of node's children needs an Equals match among this node's
        /// children, in any order. Matches are not consumed, so one child here can answer for
        /// several there. A null node returns false through EqualsPlanes.
        /// </summary>
        public bool Equals(LockDimensionNode node)
        {
            if (!EqualsPlanes(node) || IsGlobal != node.IsGlobal || Orientation != node.Orientation ||
                Children.Count != node.Children.Count)
            {
                return false;
            }

            bool result = true;
            foreach (LockDimensionNode child in node.Children)
            {
                if (Children.Find(element => element.Equals(child)) == null)
                {
                    result = false;
                    break;
                }
            }

            if (!result)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares only the segments between the two planes' points nearest the origin, with the
        /// tolerance built into LineSegment3.ApproximateEquals; the normals are not compared on
        /// their own. A null node gives false.
        /// </summary>
        public bool EqualsPlanes(LockDimensionNode node)
        {
            if (node == null)
            {
                return false;
            }

            var segment1 = new LineSegment3(node.Plane1.NearestPointToOrigo, node.Plane2.NearestPointToOrigo);
            var segment2 = new LineSegment3(Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo);
            return segment1.ApproximateEquals(segment2);
        }

        /// <summary>
        /// Returns this node's plane, not node's, that matches either of node's planes under
        /// LargeTolerance, testing Plane1 first; returns null when no pair matches.
        /// </summary>
        public Plane3 getCommunPlane(LockDimensionNode node)
        {
            if (Utility.PlaneApproximateEquals(Plane1, node.Plane1, ref ApproximateComparer.LargeTolerance))
            {
                return Plane1;
            }

            if (Utility.PlaneApproximateEquals(Plane1, node.Plane2, ref ApproximateComparer.LargeTolerance))
            {
                return Plane1;
            }

            if (Utility.PlaneApproximateEquals(Plane2, node.Plane1, ref ApproximateComparer.LargeTolerance))
            {
                return Plane2;
            }

            if (Utility.PlaneApproximateEquals(Plane2, node.Plane2, ref ApproximateComparer.LargeTolerance))
            {
                return Plane2;
            }

            return null;
        }

        /// <summary>
        /// Pre-order search: this node first, then each child subtree in order, returning the first
        /// node whose span equals node's. FindNode runs the same search but cannot be overridden.
        /// </summary>
        public virtual LockDimensionNode getEqualNode(LockDimensionNode node)
        {
            if (EqualsPlanes(node))
                return this;

            foreach (var child in Children)
            {
                LockDimensionNode findNode = child.getEqualNode(node);
                if (findNode != null)
                {
                    return findNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the plane's nearest point is tested against the span; unlike containsParallel, its
        /// normal is ignored.
        /// </summary>
        private bool contains(Plane3 plane)
        {
            LineSegment3 segment1 = new LineSegment3(Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo);
            return segment1.ContainsPoint(plane.NearestPointToOrigo);
        }

        // make a subdivision of this containing the resizable dimension
        public List<LockDimensionNode> getResizableDimensions(LockDimensionRoot rootTree)
        {
            // Each child is subtracted from this span, and the leftover pieces that rootTree does
            // not report as locked are gathered. The loop walks a copy of Children because
            // rootTree.IsLocked inserts and then removes a node, which can rewrite child lists in
            // the tree while the loop runs.
            List<LockDimensionNode> resultNodes = new List<LockDimensionNode>();
            List<LockDimensionNode> returnedNodes;

            foreach (var child in Children.ToList())
            {
                foreach (var substractResultNode in child.substractTo(this))
                {
                    if (!rootTree.IsLocked(substractResultNode))
                    {
                        resultNodes.Add(substractResultNode);
                    }
                }
            }

            // With several pieces, each one is narrowed in turn by intersecting it with every
            // other piece whose span differs; an empty intersection leaves it unchanged, and
            // results already present by EqualsPlanes are skipped. Example: a span from 0 to 100
            // along x with children 0..30 and 70..100 yields the pieces 30..100 and 0..70, and if
            // neither is locked, each narrows to 30..70.
            returnedNodes = new List<LockDimensionNode>();
            if (resultNodes.Count() > 1)
            {
                foreach (var resultNode in resultNodes)
                {
                    LockDimensionNode nodeIntersected = resultNode;
                    foreach (var resultNodeBis in resultNodes)
                    {
                        if (nodeIntersected.EqualsPlanes(resultNodeBis))
                        {
                            continue;
                        }

                        var intersectResult = nodeIntersected.intersectionWith(resultNodeBis);
                        if (intersectResult != null)
                        {
                            nodeIntersected = intersectResult;
                        }
                    }

                    if (returnedNodes.FirstOrDefault(n => n.EqualsPlanes(nodeIntersected)) == null)
                    {
                        returnedNodes.Add(nodeIntersected);
                    }
                }
            }
            else if (resultNodes.Count() == 1)
            {
                returnedNodes = resultNodes;
            }
            else
            {
                // With no free piece, the whole span is returned as the single resizable
                // dimension.
                returnedNodes.Add(this);
            }

            return returnedNodes;
        }

        // this = other, node = this 
        public List<LockDimensionNode> substractTo(LockDimensionNode node)
        {
            // Returns the parts of node left over around this node when this lies inside node
            // without being equal to it: one piece when they share an end, two when this sits
            // strictly within, and an empty list otherwise. The pieces take node's Orientation and
            // have no children.
            List<LockDimensionNode> resultNodes = new List<LockDimensionNode>();

            if (node.contains(this) && !node.EqualsPlanes(this))
            {
                LockDimensionNode intersectResult = new LockDimensionNode(node.Orientation);
                Vect3 point2 = node.Plane2.NearestPointToOrigo;
                Vect3 point1 = node.Plane1.NearestPointToOrigo;
                // With a shared end, the piece runs from this node's other end to node's opposite
                // end. Example: node 0..100 and this 0..30 give 30..100.
                if (Plane1.NearestPointToOrigo.ApproximateEquals(point1))
                {
                    intersectResult.Plane1 = new Plane3(Plane2);
                    intersectResult.Plane2 = new Plane3(node.Plane2);
                }
                else if (Plane1.NearestPointToOrigo.ApproximateEquals(point2))
                {
                    intersectResult.Plane1 = new Plane3(Plane2);
                    intersectResult.Plane2 = new Plane3(node.Plane1);
                }
                else if (Plane2.NearestPointToOrigo.ApproximateEquals(point1))
                {
                    intersectResult.Plane1 = new Plane3(Plane1);
                    intersectResult.Plane2 = new Plane3(node.Plane2);
                }
                else if (Plane2.NearestPointToOrigo.ApproximateEquals(point2))
                {
                    intersectResult.Plane1 = new Plane3(Plane1);
                    intersectResult.Plane2 = new Plane3(node.Plane1);
                }
                else
                {
                    // With no shared end, the end of this that is nearer to node.Plane1 pairs with
                    // node.Plane1 and the other end pairs with node.Plane2. Example: node 0..100
                    // and this 40..60 give 0..40 and 100..60.
                    LockDimensionNode node3 = new LockDimensionNode(node.Orientation);
                    if (Vect3.Distance(node.Plane1.NearestPointToOrigo, Plane1.NearestPointToOrigo) <
                        Vect3.Distance(node.Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo))
                    {
                        intersectResult.Plane1 = new Plane3(node.Plane1);
                        intersectResult.Plane2 = new Plane3(Plane1);
                        node3.Plane1 = new Plane3(node.Plane2);
                        node3.Plane2 = new Plane3(Plane2);
                    }
                    else
                    {
                        intersectResult.Plane1 = new Plane3(node.Plane1);
                        intersectResult.Plane2 = new Plane3(Plane2);
                        node3.Plane1 = new Plane3(node.Plane2);
                        node3.Plane2 = new Plane3(Plane1);
                    }

                    resultNodes.Add(node3);
                }

                resultNodes.Add(intersectResult);
            }

            // node3 was added before intersectResult, so reversing puts the piece that starts at
            // node.Plane1 first.
            resultNodes.Reverse();
            return resultNodes;
        }

        public bool isVertical()
        {
            return Orientation == LockOrientation.Vertical;
        }

        /// <summary>
        /// Returns the overlap of two spans: the contained node itself, not a copy, when one holds
        /// the other; a new node built from the overlapping ends when they cross; and null when
        /// containsPartially reports no crossing. Example: 30..100 intersected with a node running
        /// from 70 to 0 gives a node from 70 to 30.
        /// </summary>
        public LockDimensionNode intersectionWith(LockDimensionNode node)
        {
            LockDimensionNode result = null;
            if (contains(node))
            {
                return node;
            }

            if (node.contains(this))
            {
                return this;
            }

            if (containsPartially(node))
            {
                result = new LockDimensionNode(node.Orientation);
                // An end of node that lies inside this span becomes one end of the result, and
                // whichever end of this lies inside node becomes the other.
                if (contains(node.Plane1))
                {
                    result.Plane1 = new Plane3(node.Plane1);
                    if (node.contains(Plane1))
                    {
                        result.Plane2 = new Plane3(Plane1);
                    }
                    else if (node.contains(Plane2))
                    {
                        result.Plane2 = new Plane3(Plane2);
                    }
                }

                if (contains(node.Plane2))
                {
                    result.Plane2 = new Plane3(node.Plane2);
                    if (node.contains(Plane1))
                    {
                        result.Plane1 = new Plane3(Plane1);
                    }
                    else if (node.contains(Plane2))
                    {
                        result.Plane1 = new Plane3(Plane2);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks direct children only, and by reference, because Equals(LockDimensionNode) does
        /// not override object.Equals.
        /// </summary>
        public bool hasChild(LockDimensionNode node)
        {
           return Children.Contains(node);
        }

        /// <summary>
        /// Compares the segments between nearest points and ignores the normals; callers that need
        /// strict containment add !EqualsPlanes.
        /// </summary>
        public bool contains(LockDimensionNode node)
        {
            var segment2 = new LineSegment3(node.Plane1.NearestPointToOrigo, node.Plane2.NearestPointToOrigo);
            return new LineSegment3(Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo).ContainsSegment(segment2);
        }

        /// <summary>
        /// Like contains(Plane3), but the plane must also be parallel to Plane1.
        /// </summary>
        public bool containsParallel(Plane3 plane)
        {
            return Plane1.Normal.IsParallelTo(plane.Normal) &&
                   new LineSegment3(Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo)
                       .ContainsPoint(plane.NearestPointToOrigo);
        }

        /// <summary>
        /// True once vertices have been found on both planes. Because of the else, a vertex lying
        /// on both planes counts for Plane1 only, so two distinct vertices are needed. An empty set
        /// gives false.
        /// </summary>
        public bool isLinkedWith(HashSet<WireframeVertex> hashSetVertex)
        {
            bool isLinkedToPlan1 = false;
            bool isLinkedToPlan2 = false;
            foreach (WireframeVertex v in hashSetVertex)
            {
                if (Plane1.ContainsPoint(v.Coords))
                {
                    isLinkedToPlan1 = true;
                }
                else if (Plane2.ContainsPoint(v.Coords))
                {
                    isLinkedToPlan2 = true;
                }

                if (isLinkedToPlan1 && isLinkedToPlan2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same test, but each vertex is first transformed by nodeSystem into the node's
        /// coordinates.
        /// </summary>
        public bool isLinkedWith(HashSet<WireframeVertex> hashSetVertex, Matrix4x4 nodeSystem)
        {
            bool isLinkedToPlan1 = false;
            bool isLinkedToPlan2 = false;
            foreach (WireframeVertex v in hashSetVertex)
            {
                if (Plane1.ContainsPoint(Vect3.Transform(v.Coords, nodeSystem)))
                {
                    isLinkedToPlan1 = true;
                }
                else if (Plane2.ContainsPoint(Vect3.Transform(v.Coords, nodeSystem)))
                {
                    isLinkedToPlan2 = true;
                }

                if (isLinkedToPlan1 && isLinkedToPlan2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The face is inside when every vertex coordinate passes containsPoint; a face with no
        /// vertex coordinates counts as contained.
        /// </summary>
        public bool contains(WireframeFace face)
        {
            foreach (var vertexCoord in face.VertexCoordinates)
            {
                if (!containsPoint(vertexCoord))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only bounding-box corners that coincide with a face vertex are tested. Each such corner
        /// must lie on Plane1 or Plane2, otherwise the result is false, and at least one corner
        /// must be found on each plane. Example: an axis-aligned rectangle with its left side on
        /// Plane1 and its right side on Plane2 passes.
        /// </summary>
        public bool containsOnPlane(WireframeFace face)
        {
            bool containsPlan1 = false;
            bool containsPlan2 = false;
            foreach (Vect3 vertex in face.BoundingBox.Corners)
            {
                if (face.Verts.ToList().Exists(v => Utility.NearEqual(v.Coords, vertex)))
                {
                    if (Plane1.ContainsPoint(vertex))
                    {
                        containsPlan1 = true;
                    }
                    else if (Plane2.ContainsPoint(vertex))
                    {
                        containsPlan2 = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return containsPlan1 && containsPlan2;
        }

        /// <summary>
        /// Uses Plane3.Contains, where the other tests here use ContainsPoint.
        /// </summary>
        public bool containsPointOnAPlane(Vect3 point)
        {
            return Plane1.Contains(point) || Plane2.Contains(point) ;
        }

        /// <summary>
        /// A point is inside the slab when its distance to each plane is below Distance plus 0.001,
        /// on either side. Example: with planes at x = 0 and 100, a point at 50 is 50 from each and
        /// inside, while a point at 150 is 150 from Plane1 and outside. With non-parallel planes
        /// Distance is -1, so no point passes.
        /// </summary>
        public bool containsPoint(Vect3 point)
        {
            double distancePlan1 = Math.Abs(Plane1.Distance(point));
            double distancePlan2 = Math.Abs(Plane2.Distance(point));
            return distancePlan1 < Distance + 0.001 &&
                   distancePlan2 < Distance + 0.001;
        }

        /// <summary>
        /// True when node crosses this span's boundary, meaning one of node's ends is inside the
        /// segment while neither span holds the other. A crossing reported by any descendant also
        /// makes it true, which lets addNode refuse an insertion that would straddle an existing
        /// child anywhere below.
        /// </summary>
        public bool containsPartially(LockDimensionNode node)
        {
            LineSegment3 segment1 = new LineSegment3(Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo);
            var isPartiallyContains =
                segment1.ContainsPointInside(node.Plane1.NearestPointToOrigo) ||
                segment1.ContainsPointInside(node.Plane2.NearestPointToOrigo);
            if (!contains(node) && !node.contains(this) && isPartiallyContains)
            {
                return true;
            }

            foreach (var child in Children)
            {
                if (child.containsPartially(node))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when node's span holds this span or the span of any descendant. With
        /// canBeEqualToAChild false, a span equal to node's does not count at that level, but the
        /// search still continues into its children.
        /// </summary>
        public virtual bool nodeContainsLockedDimension(LockDimensionNode node, bool canBeEqualToAChild = true)
        {
            LineSegment3 segment2 = new LineSegment3(node.Plane1.NearestPointToOrigo, node.Plane2.NearestPointToOrigo);
            LineSegment3 segment1 = new LineSegment3(Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo);
            if (segment2.ContainsSegment(segment1))
            {
                if (canBeEqualToAChild || !EqualsPlanes(node))
                {
                    return true;
                }
            }

            foreach (var child in Children)
            {
                if (child.nodeContainsLockedDimension(node, canBeEqualToAChild))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks a resize of node by offset against this subtree. A span strictly inside node
        /// blocks shrinking node to that span's length or less, and a span strictly holding node
        /// blocks growing node to that span's length or more. Example: with this at 0..50 inside
        /// node 0..100, an offset of -50 gives 50 ≤ 50, so the result is false. Every descendant
        /// must allow the resize too.
        /// </summary>
        public virtual bool canResizeDimension(LockDimensionNode node, double offset)
        {
            LineSegment3 segment2 = new LineSegment3(node.Plane1.NearestPointToOrigo, node.Plane2.NearestPointToOrigo);
            LineSegment3 segment1 = new LineSegment3(Plane1.NearestPointToOrigo, Plane2.NearestPointToOrigo);
            double distanceResized = segment2.Length + offset;
            double distanceMax = segment1.Length;
            if (segment2.ContainsSegment(segment1) && !EqualsPlanes(node) && Math.Abs(distanceResized) <= Math.Abs(distanceMax))
            {
                return false;
            }
            if (segment1.ContainsSegment(segment2) && !EqualsPlanes(node) && Math.Abs(distanceResized) >= Math.Abs(distanceMax))
            {
                return false;
            }

            foreach (var child in Children)
            {
                if (!child.canResizeDimension(node, offset))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Children are searched before this node, so the deepest span that holds node without
        /// equaling it is returned; null when none does.
        /// </summary>
        public virtual LockDimensionNode getParentNode(LockDimensionNode node)
        {
            foreach (var child in Children)
            {
                LockDimensionNode findNode = child.getParentNode(node);
                if (findNode != null)
                {
                    return findNode;
                }
            }

            if (contains(node) && !EqualsPlanes(node))
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// Re-sorts after each add by each child's lower Dx, using this node's Orientation rather
        /// than the child's. List.Sort is not stable, so children with equal keys may swap places.
        /// </summary>
        public void addChild(LockDimensionNode node)
        {
            Children.Add(node);
            Children.Sort((a, b) =>
                Math.Min(Utility.Dx(a.Plane1, Orientation), Utility.Dx(a.Plane2, Orientation))
                    .CompareTo(Math.Min(Utility.Dx(b.Plane1, Orientation), Utility.Dx(b.Plane2, Orientation))));
        }

        /// <summary>
        /// Removes by reference.
        /// </summary>
        public void removeChild(LockDimensionNode node)
        {
            Children.Remove(node);
        }

        /// <summary>
        /// Adds the nodes flat as direct children with no containment check; removeNode uses this
        /// to hand a removed node's children to its parent.
        /// </summary>
        public void addChilds(List<LockDimensionNode> listNode)
        {
            foreach (var node in listNode)
            {
                addChild(node);
            }
        }

        /// <summary>
        /// offsets runs parallel to pVertices. The first vertex lying on Plane1 moves that plane to
        /// the vertex plus its offset, and the same happens for Plane2; a plane with no vertex on
        /// it stays put. Both rebuilt planes take Plane1's normal, and the same call then goes down
        /// to every child.
        /// </summary>
        public void updateNodes(List<WireframeVertex> pVertices, List<Vect3> offsets)
        {
            var indexOffset = 0;
            foreach (var vertex in pVertices)
            {
                if (Plane1.ContainsPoint(vertex.Coords))
                {
                    Plane1 = new Plane3(vertex.Coords + offsets[indexOffset], Plane1.Normal);
                    break;
                }

                indexOffset++;
            }

            indexOffset = 0;
            foreach (var vertex in pVertices)
            {
                if (Plane2.ContainsPoint(vertex.Coords))
                {
                    Plane2 = new Plane3(vertex.Coords + offsets[indexOffset], Plane1.Normal);
                    break;
                }

                indexOffset++;
            }

            foreach (var child in Children)
            {
                child.updateNodes(pVertices, offsets);
            }
        }

        /// <summary>
        /// The offset is added in vertex coordinates and the sum is transformed by nodeSystem,
        /// which matches the transformed point used in the test.
        /// </summary>
        public void updateNodes(List<WireframeVertex> pVertices, List<Vect3> offsets, Matrix4x4 nodeSystem)
        {
            var indexOffset = 0;
            foreach (var vertex in pVertices)
            {
                if (Plane1.ContainsPoint(Vect3.Transform(vertex.Coords, nodeSystem)))
                {
                    Plane1 = new Plane3(Vect3.Transform(vertex.Coords + offsets[indexOffset], nodeSystem),
                        Plane1.Normal);
                    break;
                }

                indexOffset++;
            }

            indexOffset = 0;
            foreach (var vertex in pVertices)
            {
                if (Plane2.ContainsPoint(Vect3.Transform(vertex.Coords, nodeSystem)))
                {
                    Plane2 = new Plane3(Vect3.Transform(vertex.Coords + offsets[indexOffset], nodeSystem),
                        Plane1.Normal);
                    break;
                }

                indexOffset++;
            }

            foreach (var child in Children)
            {
                child.updateNodes(pVertices, offsets, nodeSystem);
            }
        }

        // Update all nodes that refers a vertex 
        public void update(IEnumerable<WireframeVertex> listVertex, ref List<LockDimensionNode> nodesToRemove)
        {
            // Null planes or an empty vertex list end the call here, without visiting children or
            // queuing anything.
            if (Plane1 == null || Plane2 == null)
            {
                return;
            }

            if (listVertex.Count() == 0)
            {
                return;
            }

            // Global nodes are not tested; only their children are.
            if (IsGlobal)
            {
                foreach (var child in Children)
                {
                    child.update(listVertex, ref nodesToRemove);
                }

                return;
            }

            // Unlike isLinkedWith, here a single vertex lying on both planes sets both flags.
            bool isLinkedToPlan1 = false;
            bool isLinkedToPlan2 = false;
            foreach (WireframeVertex v in listVertex)
            {
                if (Plane1.ContainsPoint(v.Coords))
                {
                    isLinkedToPlan1 = true;
                }

                if (Plane2.ContainsPoint(v.Coords))
                {
                    isLinkedToPlan2 = true;
                }

                if (isLinkedToPlan1 && isLinkedToPlan2)
                {
                    break;
                }
            }

            // Children are visited before this node is queued, so nodesToRemove lists descendants
            // ahead of their ancestors. The method only queues nodes and removes nothing.
            foreach (LockDimensionNode child in Children)
            {
                child.update(listVertex, ref nodesToRemove);
            }

            if (!isLinkedToPlan1 || !isLinkedToPlan2)
            {
                nodesToRemove.Add(this);
            }
        }

        /// <summary>
        /// A node survives when an edge spans exactly its planes, or when its two planes were
        /// matched by edges.
        /// </summary>
        public void update(List<WireframeEdge> listEdges, ref List<LockDimensionNode> nodesToRemove)
        {
            // Global nodes only pass the call on to their children.
            if (IsGlobal)
            {
                foreach (var child in Children)
                {
                    child.update(listEdges, ref nodesToRemove);
                }

                return;
            }

            bool isLinkedToPlan1 = false;
            bool isLinkedToPlan2 = false;
            bool isLinkedTo = false;
            LockDimensionNode lockDimensionNode = null;
            // Each edge becomes a temporary node with planes through its end vertices. The test at
            // the top of the loop uses flags set by earlier edges, so once both planes are matched
            // the next edge ends the loop. With an empty edge list, a non-global node is queued.
            foreach (WireframeEdge edge in listEdges)
            {
                lockDimensionNode = new LockDimensionNode(edge.StartVertex.Coords, edge.EndVertex.Coords,
                    edge.Direction, LockOrientation.Undefined);
                if ((isLinkedToPlan1 && isLinkedToPlan2) || EqualsPlanes(lockDimensionNode))
                {
                    isLinkedTo = true;
                    break;
                }

                if (Utility.PlaneApproximateEquals(Plane1, lockDimensionNode.Plane1) ||
                    Utility.PlaneApproximateEquals(Plane1, lockDimensionNode.Plane2))
                {
                    isLinkedToPlan1 = true;
                }

                if (Utility.PlaneApproximateEquals(Plane2, lockDimensionNode.Plane1) ||
                    Utility.PlaneApproximateEquals(Plane2, lockDimensionNode.Plane2))
                {
                    isLinkedToPlan2 = true;
                }
            }

            // Children are checked before this node, so descendants are queued first.
            foreach (LockDimensionNode child in Children)
            {
                child.update(listEdges, ref nodesToRemove);
            }

            if (!isLinkedTo && !(isLinkedToPlan1 && isLinkedToPlan2))
            {
                nodesToRemove.Add(this);
            }
        }

        /// <summary>
        /// Same search as getEqualNode, without the virtual dispatch.
        /// </summary>
        public LockDimensionNode FindNode(LockDimensionNode node)
        {
            if (EqualsPlanes(node))
                return this;

            foreach (var child in Children)
            {
                LockDimensionNode findNode = child.FindNode(node);
                if (findNode != null)
                    return findNode;
            }

            return null;
        }

        /// <summary>
        /// Returns the node that now holds node's span: an existing node with an equal span, the
        /// inserted node itself, or null when the span lies outside this node or would straddle a
        /// child. A null return leaves the tree unchanged.
        /// </summary>
        public LockDimensionNode addNode(LockDimensionNode node)
        {
            if (EqualsPlanes(node))
                return this;

            if (contains(node))
            {
                // The first child that holds the span takes it, and a straddling child aborts the
                // whole insert.
                foreach (var child in Children)
                {
                    if (child.containsPartially(node))
                    {
                        return null;
                    }

                    LockDimensionNode ret = child.addNode(node);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                // Runs backwards so that removing a child does not shift the ones still to visit;
                // children wholly covered by node move under it. Example: adding 0..60 to a span
                // whose children are 0..30 and 30..60 leaves one child, 0..60, which holds both.
                for (int i = Children.Count - 1; i >= 0; i--)
                {
                    LockDimensionNode child = Children[i];
                    if (node.contains(child))
                    {
                        removeChild(child);
                        node.addChild(child);
                    }
                }

                addChild(node);
                return node;
            }

            return null;
        }

        /// <summary>
        /// Searches descendants only, never this node itself, starting from the last child. The
        /// matching child is detached and its children are re-added flat to its parent through
        /// addChilds; its own list is replaced by an empty one, so the removed node no longer holds
        /// them.
        /// </summary>
        public virtual bool removeNode(LockDimensionNode node)
        {
            for (int i = Children.Count - 1; i >= 0; i--)
            {
                if (Children[i].EqualsPlanes(node))
                {
                    List<LockDimensionNode> childrenOftheChild = Children[i].Children;
                    Children[i].Children = new List<LockDimensionNode>();
                    removeChild(Children[i]);
                    addChilds(childrenOftheChild);
                    return true;
                }

                if (Children[i].removeNode(node))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// An existing equal span counts as locked. Otherwise node is inserted for the test, picks
        /// up any children it covers, is asked whether those children fill it, and is removed
        /// again, which hands them back to the same parent. Child lists change while this runs, so
        /// callers walking a Children list should walk a copy.
        /// </summary>
        public virtual bool IsLocked(LockDimensionNode node)
        {
            if (getEqualNode(node) != null)
            {
                return true;
            }

            addNode(node);
            bool res = node.IsLockedByChildren();
            removeNode(node);
            return res;
        }

        /// <summary>
        /// A leaf sums to 0, so it counts as locked only when its own Distance is within 0.0099 of
        /// 0. Example: a span of 100 with children of 40 and 60 is locked, while one with children
        /// of 40 and 50 is not.
        /// </summary>
        public bool IsLockedByChildren()
        {
            // this is locked if the sum of all children size equals to parent size
            double sumSizes = 0.0;
            {
                foreach (var child in Children)
                {
                    sumSizes += child.Distance;
                }

                return Utility.NearEqual(sumSizes, Distance, 0.0099);
            }
        }

        /// <summary>
        /// False when some node in this subtree has node as a direct child, by reference, and that
        /// node's children fill it.
        /// </summary>
        public bool IsResizable(LockDimensionNode node)
        {
            if (this.hasChild(node))
            {
                if (IsLockedByChildren())
                {
                    return false;
                }
            }

            foreach (var child in Children)
            {
                if (!child.IsResizable(node))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// planeDir is the plane facing dir. The vertex must be nearer to that plane than to the
        /// opposite one, and must either lie on it or fall outside the span, which is tested with a
        /// plane of normal dir placed through the vertex.
        /// </summary>
        public bool VertexIsLocatedInTheDirectionOf(Vect3 dir, WireframeVertex vertex)
        {
            Plane3 planeDir = getPlaneDirection(dir);
            Plane3 planeDirOpposite = getPlaneDirection(-dir);
            Plane3 newPlane = new Plane3(vertex.Coords, dir);
            bool isLocatedInTheProperDirection = Math.Abs(planeDir.Distance(vertex.Coords)) < Math.Abs(planeDirOpposite.Distance(vertex.Coords));
            bool result = isLocatedInTheProperDirection && (planeDir.ContainsPoint(vertex.Coords) || !this.contains(newPlane));

            return result;
        }

        /// <summary>
        /// True when this span lies ahead of node along dir, that is, when stepping node's facing
        /// point by one full dir brings it closer to this node's facing point. If those two points
        /// coincide within 0.0099, Plane2's point is used instead. Example: node's point at x = 0,
        /// this node's point at x = 50 and dir (1,0,0) give d1 = 50 and d2 = 49, so the result is
        /// true.
        /// </summary>
        public bool IsLocatedInTheDirectionOf(Vect3 dir, LockDimensionNode node)
        {
            if (EqualsPlanes(node))
            {
                return true;
            }

            Plane3 planeDirection = getPlaneDirection(dir);
            Vect3 nodePoint = node.getPlaneDirection(dir).NearestPointToOrigo;
            Vect3 thisPoint = planeDirection.NearestPointToOrigo;
            if (Utility.NearEqual(Vect3.Distance(nodePoint, thisPoint), 0, 0.0099))
            {
                thisPoint = Plane2.NearestPointToOrigo;
            }

            double d1 = Vect3.Distance(nodePoint, thisPoint);
            double d2 = Vect3.Distance(nodePoint + dir, thisPoint);

            return d1 > d2;
        }

        /// <summary>
        /// Nudges Plane1's nearest point by 0.0099 along direction. If that moves it farther from
        /// Plane2 than Distance, direction points out through Plane1, which is returned; otherwise
        /// Plane2 is returned. Example: with planes at x = 0 and 100, direction (1,0,0) gives about
        /// 99.99, so Plane2, and direction (-1,0,0) gives 100.0099, so Plane1.
        /// </summary>
        public Plane3 getPlaneDirection(Vect3 direction)
        {
            Plane3 result = Plane2;
            if (Vect3.Distance(Plane1.NearestPointToOrigo + direction * 0.0099, Plane2.NearestPointToOrigo) > Distance)
            {
                result = Plane1;
            }

            return result;
        }

        /// <summary>
        /// Collects the direct children that lie ahead of node along direction, leaving out any
        /// child that holds node.
        /// </summary>
        private List<LockDimensionNode> getListChildrenInDirectionOf(LockDimensionNode node, Vect3 direction)
        {
            List<LockDimensionNode> result = new List<LockDimensionNode>();
            foreach (var child in Children)
            {
                if (child.IsLocatedInTheDirectionOf(direction, node) && !child.contains(node))
                {
                    result.Add(child);
                }
            }

            return result;
        }

        public bool IsLockedDirection(Plane3 plane, LockDimensionNode node, Vect3 direction)
        {
            // True when some node in this subtree locks direction for node; the facing plane found
            // here is where a locked direction would end.
            Plane3 planeDirection = getPlaneDirection(direction);
            // test if the plan contains the same locking as the current 
            if (planeDirection.NearestPointToOrigo.ApproximateEquals(plane.NearestPointToOrigo) && contains(node))
            {
                return true;
            }

            if (containsPartially(node) && contains(plane))
            {
                return true;
            }

            // this : big bloc, node : new inserted element, plane : main selected plane  
            List<LockDimensionNode> childrenInTheDirection = getListChildrenInDirectionOf(node, direction);
            // Rounding the difference to three decimals acts as the tolerance. Example: a length
            // of 50 with children of 20 and 30 gives 0 and is locked; a difference of 0.0004 also
            // rounds to 0, while 0.0006 rounds to 0.001 and does not lock.
            if (childrenInTheDirection.Count > 0)
            {
                // the length of the locked dimension
                double lengthOfDim = Vect3.Distance(planeDirection.NearestPointToOrigo, plane.NearestPointToOrigo);
                // the length of all the locked dimension of each node
                double distanceNodesDirection = 0;
                foreach (var val in childrenInTheDirection)
                {
                    distanceNodesDirection += val.Distance;
                }

                // if the sum of all the locked dimension of nodes equals to the length of the 
                // locked dimension of the big bloc then the direction of the new node is locked
                if (Math.Round((distanceNodesDirection - lengthOfDim), 3) == 0)
                {
                    return true;
                }
            }

            // Otherwise, any child subtree that locks the direction is enough.
            foreach (var child in Children)
            {
                if (child.IsLockedDirection(plane, node, direction))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Transforms in place, applying the same matrix to every descendant.
        /// </summary>
        public void HomogenTransform(Matrix4x4 matSource)
        {
            Plane1 = Utility.HomogenTransform3d(Plane1, matSource);
            Plane2 = Utility.HomogenTransform3d(Plane2, matSource);

            foreach (var child in Children)
            {
                child.HomogenTransform(matSource);
            }
        }

        /// <summary>
        /// Transforms a deep copy and returns it.
        /// </summary>
        public LockDimensionNode HomogenTransformed(Matrix4x4 matSource)
        {
            LockDimensionNode transformedNode = new LockDimensionNode(this);
            transformedNode.HomogenTransform(matSource);
            return transformedNode;
        }

        public void ApplyMirror()
        {
            Plane1.Normal.Negate();
            Plane2.Normal.Negate();
            foreach (var child in Children)
            {
                child.ApplyMirror();
            }
        }

        /// <summary>
        /// Moves the whole subtree, which lets the resize methods shift a child together with its
        /// descendants.
        /// </summary>
        internal void Translate(Vect3 translation)
        {
            HomogenTransform(Matrix4x4.CreateTranslation(translation));
        }

        /// <summary>
        /// Returns x1, both Dx values of each child and x2, sorted; x1 is always kept because the
        /// list is still empty when it is tested. With keepUnlocked true every value is kept,
        /// duplicates included, and with false a value within 0.001 of one already gathered is
        /// dropped. Example: x1 0, x2 100 and children 0..40 and 40..100 give [0,40,100] with false
        /// and [0,0,40,40,100,100] with true.
        /// </summary>
        internal List<double> GetSubdivision(double x1, double x2, bool keepUnlocked = true)
        {
            var arraySubdivision = new List<double>();
            if (keepUnlocked || !Utility.Contains(arraySubdivision, x1, 0.001))
            {
                arraySubdivision.Add(x1);
            }

            foreach (var child in Children)
            {
                var x = Utility.Dx(child.Plane1, Orientation);
                if (keepUnlocked || !Utility.Contains(arraySubdivision, x, 0.001))
                {
                    arraySubdivision.Add(x);
                }

                x = Utility.Dx(child.Plane2, Orientation);
                if (keepUnlocked || !Utility.Contains(arraySubdivision, x, 0.001))
                {
                    arraySubdivision.Add(x);
                }
            }

            if (keepUnlocked || !Utility.Contains(arraySubdivision, x2, 0.001))
            {
                arraySubdivision.Add(x2);
            }

            arraySubdivision.Sort();
            return arraySubdivision;
        }

        /// <summary>
        /// Only the children's Dx values, two per child, sorted with duplicates kept.
        /// </summary>
        internal List<double> GetSubdivision()
        {
            var arraySubdivision = new List<double>();

            foreach (var child in Children)
            {
                var x = Utility.Dx(child.Plane1, Orientation);
                arraySubdivision.Add(x);
                x = Utility.Dx(child.Plane2, Orientation);
                arraySubdivision.Add(x);
            }

            arraySubdivision.Sort();
            return arraySubdivision;
        }

        /// <summary>
        /// One segment per child, with Start no greater than End and a link back to the child,
        /// which Stretch later translates; the order comes from AbreitedSegment's own comparison.
        /// </summary>
        public List<AbreitedSegment> GetSubdivisionsSegment()
        {
            var arraySubdivision = new List<AbreitedSegment>();

            foreach (var child in Children)
            {
                AbreitedSegment subSegment = new AbreitedSegment();

                var x = Utility.Dx(child.Plane1, Orientation);
                var x2 = Utility.Dx(child.Plane2, Orientation);
                if (x < x2)
                {
                    subSegment.Start = x;
                    subSegment.End = x2;
                }
                else
                {
                    subSegment.Start = x2;
                    subSegment.End = x;
                }

                subSegment.LockDimensionNode = child;

                arraySubdivision.Add(subSegment);
            }

            arraySubdivision.Sort();
            return arraySubdivision;
        }

        /// <summary>
        /// Same list as GetSubdivision with keepUnlocked true. When the children are sorted by
        /// lower Dx and do not overlap, entries i*2 and i*2+1 bound the gap before child i, which
        /// is how SetDimension reads them. Example: x1 0, x2 100 and children 10..30 and 60..80
        /// give [0,10,30,60,80,100], so the gap before the second child runs from 30 to 60.
        /// </summary>
        internal List<double> GetBounds(double x1, double x2)
        {
            var arraySubdivision = new List<double>();
            arraySubdivision.Add(x1);

            foreach (var child in Children)
            {
                arraySubdivision.Add(Utility.Dx(child.Plane1, Orientation));
                arraySubdivision.Add(Utility.Dx(child.Plane2, Orientation));
            }

            arraySubdivision.Add(x2);
            arraySubdivision.Sort();
            return arraySubdivision;
        }

        /// <summary>
        /// Gathers the Dx values of this node and every descendant for the given orientation rather
        /// than this.Orientation, sorted. This node's own two values are kept as they are, and a
        /// later value within 0.001 of one already gathered is dropped.
        /// </summary>
        public List<double> GetDeepSubdivision(LockOrientation orientation)
        {
            var arraySubdivision = new List<double>
            {
                Utility.Dx(Plane1, orientation), Utility.Dx(Plane2, orientation)
            };
            foreach (var child in Children)
            {
                foreach (var value in child.GetDeepSubdivision(orientation))
                {
                    if (!Utility.Contains(arraySubdivision, value, 0.001))
                    {
                        arraySubdivision.Add(value);
                    }
                }
            }

            arraySubdivision.Sort();
            return arraySubdivision;
        }

        /// <summary>
        /// Resizes newLockNode, found by reference as a direct child somewhere in this subtree, to
        /// value. The change in size is absorbed by the gaps on the side named by orientation:
        /// before the node for Left or Down, after it for Right or Up, and on both sides for Both;
        /// gaps on the other side keep their length. Returns false when the node is not found or
        /// when a child would leave its parent's span.
        /// </summary>
        public bool SetDimension(LockDimensionNode newLockNode, double value, EOrientation orientation)
        {
            if (Children.Contains(newLockNode))
            {
                // the method resizes all the elements, the resized node is the new "locked" node, the others are unlocked
                // In this particular case, we need lock only the value of one node and keep all the others unlocked
                // we change the percent of all the unlocked node depending on the dimension of the others, and then we resize the selected node
                var lastDimensionOfAxe0 = Math.Min(Utility.Dx(Plane1, Orientation), Utility.Dx(Plane2, Orientation));
                var fullSize = 0.0;
                var newSize = 0.0;
                // if left or both then the resized overcome to the left part  
                var bOverResize = orientation is EOrientation.Left or EOrientation.Both or EOrientation.Down;
                // The first pass measures the absorbing gaps: fullSize is their current total and
                // newSize their total after the resize, smaller by value minus the old size.
                // Example: span 0..100 with children A at 10..30 and B at 60..80, and A resized to
                // 30 with Right; the gaps after A are 30 and 20, so fullSize is 50 and newSize is
                // 50 − 10 = 40.
                foreach (var childDimensionAxe0 in Children)
                {
                    if (bOverResize)
                    {
                        // adjust the locked element to his most left dimension
                        var dimOffset = Math.Min(Utility.Dx(childDimensionAxe0.Plane1, Orientation),
                                            Utility.Dx(childDimensionAxe0.Plane2, Orientation)) - lastDimensionOfAxe0;
                        fullSize += dimOffset;
                        newSize += dimOffset;
                    }

                    if (newLockNode == childDimensionAxe0)
                    {
                        // it is the resized node
                        newSize += childDimensionAxe0.Distance - value;
                        bOverResize = orientation is EOrientation.Right or EOrientation.Both or EOrientation.Up;
                    }

                    lastDimensionOfAxe0 = Math.Max(Utility.Dx(childDimensionAxe0.Plane1, Orientation),
                        Utility.Dx(childDimensionAxe0.Plane2, Orientation));
                }

                // The gap between the last child and the upper bound of this span counts when the
                // absorbing side reaches it.
                if (bOverResize)
                {
                    // the last locked element is adjust to his most right dimension
                    var dimOffset = Math.Max(Utility.Dx(Plane1, Orientation), Utility.Dx(Plane2, Orientation)) -
                                        lastDimensionOfAxe0;
                    fullSize += dimOffset;
                    newSize += dimOffset;
                }

                // changements caused by resize
                var ratioAxe0 = newSize / fullSize;
                // dimensions of all sub nodes
                var arraySubdivisionAxe0 = GetBounds(Math.Min(Utility.Dx(Plane1, Orientation), Utility.Dx(Plane2, Orientation))
                    , Math.Max(Utility.Dx(Plane1, Orientation), Utility.Dx(Plane2, Orientation)));
                var bLimited = true;
                // re resize each unlocked dimension
                bOverResize = orientation is EOrientation.Left or EOrientation.Both or EOrientation.Down;
                // This trial pass works on new nodes built from each child's planes, without their
                // children, so the limit check can fail before any real child is translated.
                // cursor holds the accumulated shift: each absorbing gap adds its length times
                // ratio − 1, and the resized node adds value minus its old size. Example: with
                // ratio 40 / 50 = 0.8, A gets cursor 0 and grows to 10..40, so cursor becomes 10;
                // the 30 gap before B adds −6, and B moves by 4 to 64..84.
                double cursor = 0;
                for (var i = 0; i < Children.Count; i++)
                {
                    var nodeToResizeAxe0 = Children[i];
                    nodeToResizeAxe0 = new LockDimensionNode(nodeToResizeAxe0.Plane1, nodeToResizeAxe0.Plane2, Orientation);
                    cursor += (arraySubdivisionAxe0[i * 2 + 1] - arraySubdivisionAxe0[i * 2]) *
                                    ((bOverResize ? ratioAxe0 - 1 : 0));
                    Vect3 valueToTranslate = Orientation == LockOrientation.Vertical ? new Vect3(0, cursor, 0) : new Vect3(cursor, 0, 0);
                    nodeToResizeAxe0.Translate(valueToTranslate);
                    if (newLockNode == Children[i])
                    {
                        cursor += value - nodeToResizeAxe0.Distance;
                        // it is the resized node
                        nodeToResizeAxe0.Distance = value;
                        bOverResize = orientation is EOrientation.Right or EOrientation.Both or EOrientation.Up;
                    }

                    // the size of the unlocked node must not exceed the new value
                    bLimited = bLimited &&
                               (Math.Min(Utility.Dx(nodeToResizeAxe0.Plane1, Orientation),
                                    Utility.Dx(nodeToResizeAxe0.Plane2, Orientation)) -
                                Math.Min(Utility.Dx(Plane1, Orientation), Utility.Dx(Plane2, Orientation)) >=
                                -0.001) &&
                               (Math.Max(Utility.Dx(nodeToResizeAxe0.Plane1, Orientation),
                                    Utility.Dx(nodeToResizeAxe0.Plane2, Orientation)) -
                                Math.Max(Utility.Dx(Plane1, Orientation), Utility.Dx(Plane2, Orientation)) <=
                                0.001);
                }

                // If any trial node leaves this span by more than 0.001, false is returned before
                // the real children are translated.
                if (!bLimited)
                {
                    return false;
                }

                // everything is ok
                bOverResize = orientation is EOrientation.Left or EOrientation.Both or EOrientation.Down;
                cursor = 0;
                // Same walk on the real children. The resized node is sized through its Distance
                // setter, which also rescales the gaps between its own children.
                for (var i = 0; i < Children.Count; i++)
                {
                    var nodeToResizeAxe0 = Children[i];
                    cursor += (arraySubdivisionAxe0[i * 2 + 1] - arraySubdivisionAxe0[i * 2]) *
                                    ((bOverResize ? ratioAxe0 - 1 : 0));
                    Vect3 valueToTranslate = Orientation == LockOrientation.Vertical ? new Vect3(0, cursor, 0) : new Vect3(cursor, 0, 0);
                    nodeToResizeAxe0.Translate(valueToTranslate);
                    if (newLockNode == Children[i])
                    {
                        cursor += value - nodeToResizeAxe0.Distance;
                        newLockNode.Distance = value;
                        bOverResize = orientation is EOrientation.Right or EOrientation.Both or EOrientation.Up;
                    }
                }

                return true;
            }

            // looking for the selected node in the tree
            foreach (var child in Children)
            {
                // newLockNode is not a direct child here, and the first child subtree that handles
                // it ends the search.
                if (child.SetDimension(newLockNode, value, orientation))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Stretches this span to width. The segments hold the locked lengths and must be in
        /// ascending order, as GetSubdivisionsSegment returns them. The free space between them is
        /// scaled, while each segment's node keeps its size and is only translated.
        /// </summary>
        public void Stretch(double width, List<AbreitedSegment> horizontalLockSegments)
        {
            var originalWidth = 0.0;
            foreach (var nullArea in horizontalLockSegments)
            {
                originalWidth += nullArea.FullLength;
            }

            // if the size has not changed then the elements of the wireframe do not move
            if (ApproximateComparer.SmallTolerance.Equals(Distance, originalWidth))
            {
                // Without this return, the ratio below would divide by zero; Plane2 then stays
                // where it is even when width differs.
                return;
            }

            // Example: a Distance of 100, locked lengths totalling 60 and a width of 120 give a
            // ratio of 1.5.
            var ratio = (width - originalWidth) / (Distance - originalWidth);
            var cumulatedSize = 0.0;
            double resizeCumulatedSize = 0.0;
            // cumulatedSize tracks the old position reached along the span and resizeCumulatedSize
            // the new one. The gap before each segment is added to both, scaled by ratio for the
            // new one, and the segment's node moves by their difference. Example with ratio 1.5,
            // StartOffset 0 and segments at 10 and 50, each 30 long: the first gap of 10 becomes
            // 15 and moves that node by 5; old and new then stand at 40 and 45, and the second gap
            // of 10 becomes 15 and moves that node by 10.
            foreach (var nullArea in horizontalLockSegments)
            {
                var startDistanceFromCumulatedSize = nullArea.Start - nullArea.StartOffset - cumulatedSize;
                cumulatedSize += startDistanceFromCumulatedSize;
                resizeCumulatedSize += startDistanceFromCumulatedSize * ratio;
                var movableNode = nullArea.LockDimensionNode;
                // A segment without a node still takes up its length in both positions.
                if (movableNode != null)
                {
                    var translateOffset = resizeCumulatedSize - cumulatedSize;
                    if (Orientation == LockOrientation.Horizontal)
                    {
                        movableNode.Translate(new Vect3(translateOffset, 0, 0));
                    }
                    else
                    {
                        movableNode.Translate(new Vect3(0, translateOffset, 0));
                    }
                }

                cumulatedSize += nullArea.FullLength;
                resizeCumulatedSize += nullArea.FullLength;
            }

            // Plane1 stays fixed, and Plane2 is rebuilt at width from it along the vector between
            // their nearest points, falling back to Plane1's normal multiplied by the sign of its
            // D when the planes coincide.
            Vect3 difference = Plane2.NearestPointToOrigo - Plane1.NearestPointToOrigo;

            if (difference.Length < 1e-05)
            {
                difference = Plane1.Normal * (Plane1.D / Math.Abs(Plane1.D));
            }

            Plane2 = Utility.HomogenTransform3d(Plane1,
                Matrix4x4.CreateTranslation(difference.Normalized * width));
        }
    }
}
