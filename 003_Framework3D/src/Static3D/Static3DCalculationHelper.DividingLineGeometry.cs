/*
 * Planar geometry helpers for the dividing-line calculation. They cover line distance, projection,
 * side tests and line intersections, plus picking wireframe edges by node index. FitDividingLines
 * repeatedly projects each dividing line's endpoints onto the nearest non-parallel frame side or
 * other dividing line until nothing moves. GetRect builds the four corners of a rectangle aligned
 * to a given direction around a point set. The remaining methods gather distinct edges and
 * vertices, test points against frame edges, and map a 3D position into its root face's 2D space.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
        /// <summary>
        /// Keeps every edge that has an end vertex in no node, and every edge whose node span is
        /// not wholly at or before segStart or at or after segEnd. With segStart=1 and segEnd=3, an
        /// edge from node 0 to 1 is dropped, 1 to 2 is kept, and 0 to 3 is kept because it crosses
        /// the range.
        /// </summary>
        private static List<WireframeEdge> GetEdgesForSegment(int segStart, int segEnd, List<dividingLineGroup.node> nodes, List<WireframeEdge> allEdges)
        {
            List<WireframeEdge> rt = new List<WireframeEdge>();

            foreach (WireframeEdge allEdge in allEdges)
            {
                int fidx = -1;
                int eidx = -1;
                // The loop does not stop at the first match, so a vertex shared by several nodes
                // takes the highest node index.
                for (int i = 0; i < nodes.Count; i++)
                {
                    dividingLineGroup.node n = nodes[i];
                    if (n.vertices.Contains(allEdge.OrientedStartVertex as WireframeVertex))
                    {
                        fidx = i;
                    }

                    if (n.vertices.Contains(allEdge.OrientedEndVertex as WireframeVertex))
                    {
                        eidx = i;
                    }
                }

                if (fidx < 0 || eidx < 0)
                {
                    rt.Add(allEdge);
                    continue;
                }

                // Both ends may equal a boundary index. An edge lying entirely on node segStart or
                // node segEnd is therefore excluded.
                if ((fidx <= segStart && eidx <= segStart) || (fidx >= segEnd && eidx >= segEnd))
                {
                    continue;
                }
                rt.Add(allEdge);
            }

            return rt;
        }

        /// <summary>
        /// Builds new groups that share the input groups' dividingLines and nodes lists but get
        /// refitted endpoints. newStart is projected onto whichever candidate line is nearest to
        /// it, and newEnd likewise. All groups in one pass are measured against the previous pass's
        /// positions, and the method recurses until no endpoint moves more than 1e-5.
        /// </summary>
        private static List<dividingLineGroup> FitDividingLines(List<dividingLineGroup> lines, List<Tuple<Vect2, Vect2>> frame)
        {
            List<dividingLineGroup> newDividingLines = new List<dividingLineGroup>();

            bool isModified = false;
            foreach (dividingLineGroup dlG in lines)
            {
                dividingLineGroup g = new dividingLineGroup();
                newDividingLines.Add(g);
                g.dividingLines = dlG.dividingLines;
                g.nodes = dlG.nodes;


                // Both directions are unit length, so a difference or sum shorter than 1e-5 means
                // the candidate is parallel or antiparallel. Such a candidate is skipped because
                // projecting along it is not meaningful.
                Vect2 currDiv = (dlG.newEnd - dlG.newStart).Normalized;

                List<Tuple<double, Vect2, Vect2>> orderedDistToFrame =
                    new List<Tuple<double, Vect2, Vect2>>();
                List<Tuple<double, Vect2, Vect2>> orderedDistToFrame2 =
                    new List<Tuple<double, Vect2, Vect2>>();

                foreach (Tuple<Vect2, Vect2> fSeg in frame)
                {
                    Vect2 dir = (fSeg.Item2 - fSeg.Item1).Normalized;
                    if ((currDiv - dir).Length < 1e-5)
                    {
                        continue;
                    }

                    if ((currDiv + dir).Length < 1e-5)
                    {
                        continue;
                    }

                    // Distances are to the infinite line through the frame side, not to the
                    // bounded segment.
                    double value = DistanceToSegment(fSeg.Item1, fSeg.Item2, dlG.newStart);
                    orderedDistToFrame.Add(
                        new Tuple<double, Vect2, Vect2>(
                            value
                            , fSeg.Item1, fSeg.Item2));

                    value = DistanceToSegment(fSeg.Item1, fSeg.Item2, dlG.newEnd);
                    orderedDistToFrame2.Add(
                        new Tuple<double, Vect2, Vect2>(
                            value
                            , fSeg.Item1, fSeg.Item2));
                }

                // Other dividing lines are read from the input list, not from the groups already
                // refitted in this pass.
                foreach (dividingLineGroup dlG2 in lines)
                {
                    if (ReferenceEquals(dlG, dlG2))
                    {
                        continue;
                    }

                    Vect2 dir = (dlG2.newEnd - dlG2.newStart).Normalized;
                    if ((currDiv - dir).Length < 1e-5)
                    {
                        continue;
                    }

                    if ((currDiv + dir).Length < 1e-5)
                    {
                        continue;
                    }

                    double value = DistanceToSegment(dlG2.newStart, dlG2.newEnd, dlG.newStart);
                    orderedDistToFrame.Add(
                        new Tuple<double, Vect2, Vect2>(
                            value, dlG2.newStart, dlG2.newEnd));
                    value = DistanceToSegment(dlG2.newStart, dlG2.newEnd, dlG.newEnd);
                    orderedDistToFrame2.Add(
                        new Tuple<double, Vect2, Vect2>(
                            value, dlG2.newStart, dlG2.newEnd));
                }

                // First throws InvalidOperationException when every frame side and every other
                // dividing line is parallel to this one.
                Tuple<double, Vect2, Vect2> closestFrame =
                    orderedDistToFrame.OrderBy(x => x.Item1).First();
                Tuple<double, Vect2, Vect2> closestFrame2 =
                    orderedDistToFrame2.OrderBy(x => x.Item1).First();

                Vect2 intersecPnt = GetPointOnSegment(closestFrame.Item2, closestFrame.Item3, dlG.newStart);
                Vect2 intersecPnt2 = GetPointOnSegment(closestFrame2.Item2, closestFrame2.Item3, dlG.newEnd);

                g.newStart = intersecPnt;
                g.newEnd = intersecPnt2;
                // The 1e-5 tolerance is what makes the recursion stop once the projections settle.
                isModified |= (g.newStart - dlG.newStart).Length > 1e-5 || (g.newEnd - dlG.newEnd).Length > 1e-5;
            }

            if (isModified)
            {
                return FitDividingLines(newDividingLines, frame);
            }
            return newDividingLines;
        }

        /// <summary>
        /// 2D cross product of the segment direction with the vector to pnt. For (0,0)-&gt;(1,0)
        /// and pnt (0,1) it is 1*1-0*0=1, so positive means pnt lies counterclockwise of the
        /// direction.
        /// </summary>
        private static double GetSegmentSide(Vect2 segP1, Vect2 segP2, Vect2 pnt)
        {
            return (segP2.x - segP1.x) * (pnt.y - segP1.y) - (segP2.y - segP1.y) * (pnt.x - segP1.x);
        }

        /// <summary>
        /// Perpendicular distance to the infinite line through both points, from its equation
        /// ax+by+c=0. For (0,0)-&gt;(2,0) and pnt (1,3): a=0, b=2, c=0, giving |6|/2=3. The two
        /// points must differ, or the divisor is zero.
        /// </summary>
        private static double DistanceToSegment(Vect2 segP1, Vect2 segP2, Vect2 pnt)
        {
            double a = segP1.y - segP2.y;
            double b = segP2.x - segP1.x;
            double c = segP1.x * segP2.y - segP2.x * segP1.y;
            return Math.Abs((a * pnt.x + b * pnt.y + c)) / Math.Sqrt(a * a + b * b);
        }

        /// <summary>
        /// Foot of the perpendicular from pnt onto the line, found by Pythagoras from segP1. The
        /// step is taken toward segP2, or away from it when the foot lies behind segP1.
        /// </summary>
        private static Vect2 GetPointOnSegment(Vect2 segP1, Vect2 segP2, Vect2 pnt)
        {
            double margin = DistanceToSegment(segP1, segP2, pnt);
            if (Math.Abs(margin) < 1e-5)
            {
                return pnt;
            }

            // Pythagoras gives the squared distance along the line from segP1 to the foot. For
            // segP1 (0,0), segP2 (4,0) and pnt (3,2): 13-4=9, then sqrt gives 3, and the result is
            // (3,0). The result is not clamped to the segment.
            margin = Math.Pow((segP1 - pnt).Length, 2) - margin * margin;
            if (Math.Abs(margin) < 1e-5)
            {
                return segP1;
            }
            margin = Math.Sqrt(margin);
            // A negative dot product means pnt lies behind segP1 relative to segP2.
            if ((pnt.x - segP1.x) * (segP2.x - segP1.x) + (pnt.y - segP1.y) * (segP2.y - segP1.y) < 0)
            {
                margin = -margin;
            }

            return segP1 + (segP2 - segP1).Normalized * margin;
        }

        /// <summary>
        /// Uses only the nearer of the two end vertices, not the distance to the edge's interior.
        /// </summary>
        private static Tuple<double, WireframeEdge> GetEdgeDistance(WireframeEdge edge, Vect3 pnt)
        {
            double d1 = (edge.OrientedStartVertex.Coords - pnt).Length;
            double d2 = (edge.OrientedEndVertex.Coords - pnt).Length;
            if (d1 < d2)
            {
                return new Tuple<double, WireframeEdge>(d1, edge);
            }
            return new Tuple<double, WireframeEdge>(d2, edge);
        }

        /// <summary>
        /// Each line is given by a point and a direction. Both are stretched to points 1e6 apart on
        /// each side, and the two line equations are solved by Cramer's rule. For (0,0) along (1,0)
        /// and (2,5) along (0,1), the result is (2,0).
        /// </summary>
        private static Vect2 GetLineIntersection(Vect2 line1CenterPnt, Vect2 line1Dir, Vect2 line2CenterPnt, Vect2 line2Dir)
        {
            Vect2 p1 = line1CenterPnt - line1Dir * 1.0e6;
            Vect2 p2 = line1CenterPnt + line1Dir * 1.0e6;
            Vect2 p3 = line2CenterPnt - line2Dir * 1.0e6;
            Vect2 p4 = line2CenterPnt + line2Dir * 1.0e6;

            double a1 = p1.y - p2.y;
            double b1 = p2.x - p1.x;
            double c1 = p1.x * p2.y - p2.x * p1.y;
            double a2 = p3.y - p4.y;
            double b2 = p4.x - p3.x;
            double c2 = p3.x * p4.y - p4.x * p3.y;

            double denominator = a1 * b2 - a2 * b1;

            // Only an exactly zero determinant counts as parallel, and this case returns
            // Vect2.NaN.
            if (denominator == 0)
            {
                return Vect2.NaN;
            }
            return new Vect2((b2 * c1 - b1 * c2) / -denominator, (a1 * c2 - a2 * c1) / -denominator);
        }

        /// <summary>
        /// Returns the four corners of a rectangle with sides along firstSideDir and its
        /// perpendicular that bounds the points. Returns null when no extreme point is found or two
        /// adjacent sides fail to intersect. For the square (0,0),(2,0),(2,1),(0,1) with
        /// firstSideDir (1,0), it yields (0,1),(2,1),(2,0),(0,0).
        /// </summary>
        private static List<Vect2> GetRect(List<Vect2> points, Vect2 firstSideDir)
        {
            Vect2 minLeft = Vect2.PositiveInfinities;
            Vect2 minRight = Vect2.PositiveInfinities;
            Vect2 minTop = Vect2.PositiveInfinities;
            Vect2 minBottom = Vect2.PositiveInfinities;

            // secondSideDir is firstSideDir rotated clockwise, so consecutive frame lines below
            // are perpendicular.
            Vect2 secondSideDir = new Vect2(firstSideDir.y, -firstSideDir.x);

            for (int i = 0; i < points.Count; i++)
            {

                bool isMinLeft = false;
                bool isMinRight = false;
                bool isMinTop = false;
                bool isMinBottom = false;

                Vect2 curr = points[i];

                Vect2 left = curr - firstSideDir * 1.0e6;
                Vect2 top = curr - secondSideDir * 1.0e6;
                Vect2 right = curr + firstSideDir * 1.0e6;
                Vect2 bottom = curr + secondSideDir * 1.0e6;

                for (int j = 0; j < points.Count; j++)
                {
                    if (i == j)
                    {
                        continue;
                    }

                    Vect2 nPoint = points[j];

                    // Points within 0.1 of the line through curr count on neither side, so
                    // near-collinear points do not disqualify each other.
                    if (DistanceToSegment(left, right, nPoint) > 0.1)
                    {
                        if (GetSegmentSide(left, right, nPoint) > 0.0)
                        {
                            isMinLeft = true;
                        }
                        else
                        {
                            isMinRight = true;
                        }
                    }

                    if (DistanceToSegment(top, bottom, nPoint) > 0.1)
                    {
                        if (GetSegmentSide(top, bottom, nPoint) > 0.0)
                        {
                            isMinTop = true;
                        }
                        else
                        {
                            isMinBottom = true;
                        }
                    }
                }

                // A point with no other point on a given side is extreme in that direction. When
                // several qualify, the last one wins.
                if (!isMinLeft)
                {
                    minLeft = curr;
                }

                if (!isMinRight)
                {
                    minRight = curr;
                }

                if (!isMinTop)
                {
                    minTop = curr;
                }

                if (!isMinBottom)
                {
                    minBottom = curr;
                }
            }

            if (minLeft.IsInfinite || minRight.IsInfinite || minTop.IsInfinite || minBottom.IsInfinite)
            {
                return null;
            }

            // Each side is a point plus a direction, alternating between the two directions so
            // that neighbouring entries meet at a corner.
            List<Tuple<Vect2, Vect2>> frame = new List<Tuple<Vect2, Vect2>>();
            frame.Add(new Tuple<Vect2, Vect2>(minLeft, firstSideDir));
            frame.Add(new Tuple<Vect2, Vect2>(minTop, secondSideDir));
            frame.Add(new Tuple<Vect2, Vect2>(minRight, firstSideDir));
            frame.Add(new Tuple<Vect2, Vect2>(minBottom, secondSideDir));

            List<Vect2> rt = new List<Vect2>();

            for (int i = 0; i < frame.Count; i++)
            {
                Vect2 intersec;
                // The first corner pairs the last side with the first side, which closes the loop
                // of four corners.
                if (i == 0)
                {
                    intersec = GetLineIntersection(frame[frame.Count - 1].Item1, frame[frame.Count - 1].Item2
                        , frame[i].Item1, frame[i].Item2);
                }
                else
                {
                    intersec = GetLineIntersection(frame[i - 1].Item1, frame[i - 1].Item2
                        , frame[i].Item1, frame[i].Item2);
                }
                if (intersec == Vect2.NaN)
                {
                    return null;
                }

                rt.Add(intersec);
            }

            return rt;
        }

        /// <summary>
        /// Appends in order only edges not already present, using the list's Contains equality.
        /// Duplicates within eFrom are also added only once.
        /// </summary>
        private static void AddDistinct(IEnumerable<WireframeEdge> eFrom, ref List<WireframeEdge> eTo)
        {
            foreach (WireframeEdge wireframeEdge in eFrom)
            {
                if (eTo.Contains(wireframeEdge))
                {
                    continue;
                }

                eTo.Add(wireframeEdge);
            }
        }

        /// <summary>
        /// Skips infill-internal edges and reads only the first wireframe edge of each one, adding
        /// its start and end vertices when they are not yet listed.
        /// </summary>
        private static void GetVertices(List<Static3DEdge> edges, ref List<WireframeVertex> vertices)
        {
            foreach (Static3DEdge allInfillEdge in edges)
            {
                if (allInfillEdge.IsInfillInternal)
                {
                    continue;
                }

                WireframeEdge wEdge = allInfillEdge.Edges.First();
                if (!vertices.Contains(wEdge.OrientedStartVertex as WireframeVertex))
                {
                    vertices.Add(wEdge.OrientedStartVertex as WireframeVertex);
                }

                if (!vertices.Contains(wEdge.OrientedEndVertex as WireframeVertex))
                {
                    vertices.Add(wEdge.OrientedEndVertex as WireframeVertex);
                }
            }
        }

        /// <summary>
        /// Returns false for an empty list. Otherwise it returns true as soon as any frame edge
        /// contains the point.
        /// </summary>
        private static bool IsPointOnFrame(List<WireframeEdge> frameEdges, Vect3 point)
        {
            foreach (WireframeEdge wireframeEdge in frameEdges)
            {
                if (!Static3DUtilities.IsPointOnEdge(wireframeEdge, point))
                {
                    continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the first face is used. It climbs ParentRootFace to the top, then maps position
        /// through that root's covering-face 3D-to-2D affine transform, and the covering face is
        /// passed back to the caller.
        /// </summary>
        private static Vect2 GetOnRootFacePosition(IEnumerable<WireframeFace> faces, Vect3 position, out WireframeCoveringFace rootCoveringFace)
        {
            WireframeFace wFace = faces.First();
            while (wFace.ParentRootFace != null)
            {
                wFace = wFace.ParentRootFace;
            }

            rootCoveringFace = wFace.CoveringFace;

            return new Vect2(rootCoveringFace.Transform3Dto2D.AffineTransform(position));
        }
    }
}
