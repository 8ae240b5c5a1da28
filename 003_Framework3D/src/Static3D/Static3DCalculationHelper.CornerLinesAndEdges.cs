/*
 * Finds the four corners of a covering face's frame, walks the frame edges between them, and
 * returns the face's edges in a fixed order. GetEdges calls GetCoveringFaceCorners to pick corner
 * vertices from the frame's 2D projection. It then calls GetCornerLines, which repeatedly uses
 * GetOneCornerLine to follow unused frame edges from one corner to the next until the walk reaches
 * a corner already used as a line start. One usedEdges list is shared across the whole walk, so no
 * frame edge is taken twice. Each side's edges are then sorted by the value GetEdgeDistance gives
 * against a corner and appended side by side, followed by the inner edges.
 */
using Kernel;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet;
using Kernel.dotnet.Translation;

namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
        /// <summary>
        /// Projects each distinct frame vertex into the face's 2D system. Vertices within 0.1 of
        /// the smallest x are left candidates and those within 0.1 of the largest x are right
        /// candidates. On each side, the vertex whose y is nearest the minimum is the bottom corner
        /// and the one nearest the maximum is the top corner. With no frame edges all four outputs
        /// stay null.
        /// </summary>
        private static void GetCoveringFaceCorners(WireframeCoveringFace face, List<WireframeEdge> frameEdges, out WireframeVertex leftBottom, out WireframeVertex rightBottom, out WireframeVertex rightTop, out WireframeVertex leftTop)
        {
            leftBottom = null;
            rightBottom = null;
            rightTop = null;
            leftTop = null;

            var minX = double.MaxValue;
            var minY = double.MaxValue;
            var maxX = 0.0;
            var maxY = 0.0;

            var point = new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3();
            var transform2D = new List<Tuple<WireframeVertex, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>>();

            foreach (var edge in frameEdges)
            {
                // A vertex shared by two edges is projected and recorded only once; the lookup
                // compares vertex references and scans all vertices recorded so far.
                if (!transform2D.Any(x => x.Item1 == edge.StartVertex))
                {
                    point = face.Transform3Dto2D.AffineTransform(edge.StartVertex.Coords);

                    minX = Math.Min(minX, point.x);
                    minY = Math.Min(minY, point.y);

                    maxX = Math.Max(maxX, point.x);
                    maxY = Math.Max(maxY, point.y);

                    transform2D.Add(new Tuple<WireframeVertex, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>(edge.StartVertex, point));
                }

                if (!transform2D.Any(x => x.Item1 == edge.EndVertex))
                {
                    point = face.Transform3Dto2D.AffineTransform(edge.EndVertex.Coords);

                    minX = Math.Min(minX, point.x);
                    minY = Math.Min(minY, point.y);

                    maxX = Math.Max(maxX, point.x);
                    maxY = Math.Max(maxY, point.y);

                    transform2D.Add(new Tuple<WireframeVertex, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>(edge.EndVertex, point));
                }
            }

            // Example: projected points (0,0), (0,1.5), (0,3), (5,0), (5,3) give minX 0 and maxX
            // 5, so the left side holds the first three; (0,0) is nearest minY 0 and becomes
            // leftBottom, and (0,3) is nearest maxY 3 and becomes leftTop.
            var leftSide = transform2D.Where(a => Math.Abs(a.Item2.x - minX) < 0.1);
            var rightSide = transform2D.Where(a => Math.Abs(a.Item2.x - maxX) < 0.1);

            var difference = 0.0;

            var recentMinDifference = double.MaxValue;
            var recentMaxDifference = double.MaxValue;

            foreach (var p in leftSide)
            {
                difference = Math.Abs(p.Item2.y - minY);
                // The strict comparison keeps the first vertex found when two are equally close.
                if (difference < recentMaxDifference)
                {
                    recentMaxDifference = difference;
                    leftBottom = p.Item1;
                }

                difference = Math.Abs(p.Item2.y - maxY);
                if (difference < recentMinDifference)
                {
                    recentMinDifference = difference;
                    leftTop = p.Item1;
                }
            }

            // Both trackers are reset so the right side is judged independently of the left.
            recentMinDifference = double.MaxValue;
            recentMaxDifference = double.MaxValue;

            foreach (var p in rightSide)
            {
                difference = Math.Abs(p.Item2.y - minY);
                if (difference < recentMaxDifference)
                {
                    recentMaxDifference = difference;
                    rightBottom = p.Item1;
                }

                difference = Math.Abs(p.Item2.y - maxY);
                if (difference < recentMinDifference)
                {
                    recentMinDifference = difference;
                    rightTop = p.Item1;
                }
            }
        }

        /// <summary>
        /// Each step takes the first edge in node.Edges that is a frame edge not yet in usedEdges,
        /// adds it to lineEdges and usedEdges, and moves to its other vertex. Returns true with
        /// lastNode set as soon as a step lands on a corner; the starting vertex is not tested, so
        /// a walk that starts at a corner does not stop there at once. Returns false at a dead end
        /// where no unused frame edge remains.
        /// </summary>
        private static bool GetOneCornerLine(WireframeVertex node, List<WireframeEdge> frameEdges, List<WireframeVertex> cornerNodes, ref List<WireframeEdge> usedEdges, ref List<WireframeEdge> lineEdges, ref WireframeVertex lastNode)
        {
            var foundNextNode = false;

            // A covering face whose faces have no infill type has no frame edges, so no corners.
            if (node == null)
            {
                return false;
            }

            foreach (var en in node.Edges)
            {
                if (frameEdges.Contains(en) && !usedEdges.Contains(en))
                {
                    lineEdges.Add(en);
                    usedEdges.Add(en);

                    // Moves to the opposite end of the taken edge, whichever way the edge is
                    // oriented.
                    node = en.StartVertex == node ? en.EndVertex : en.StartVertex;
                    foundNextNode = true;
                    break;
                }
            }

            if (!foundNextNode)
            {
                return false;
            }


            if (cornerNodes.Contains(node))
            {
                lastNode = node;

                return true;
            }

            // Recursion depth grows with the number of edges between two corners.
            return GetOneCornerLine(node, frameEdges, cornerNodes, ref usedEdges, ref lineEdges, ref lastNode);
        }

        /// <summary>
        /// Builds one corner-to-corner line from firstLineNode, stores it as (start corner, end
        /// corner, edges) and continues from the end corner. It stops with true once the end corner
        /// is the start of a recorded line; for a closed rectangular frame starting at leftBottom,
        /// this happens when the fourth line returns to leftBottom. Returns false if any walk hits
        /// a dead end.
        /// </summary>
        private static bool GetCornerLines(List<WireframeVertex> cornerNodes, List<WireframeEdge> frameEdges, WireframeVertex firstLineNode, object profilesLock, ref List<WireframeEdge> usedEdges, ref List<Tuple<WireframeVertex, WireframeVertex, List<WireframeEdge>>> cornerLines, ref List<Tuple<WireframeEdge, Static3DProfile>> preloadedProfiles, ref Static3DError warnings)
        {
            var line = new List<WireframeEdge>();

            WireframeVertex lastLineNode = null;

            if (!GetOneCornerLine(firstLineNode, frameEdges, cornerNodes, ref usedEdges, ref line, ref lastLineNode))
            {
                return false;
            }

            var checkedLine = new List<WireframeEdge>();

            // Edges whose profile fails ValidateProfile are left out of the stored line but stay
            // in usedEdges, so they still count toward the coverage check in GetEdges.
            foreach (var li in line)
            {
                if (ValidateProfile(li, profilesLock, ref preloadedProfiles, ref warnings))
                {
                    checkedLine.Add(li);
                }
            }

            cornerLines.Add(new Tuple<WireframeVertex, WireframeVertex, List<WireframeEdge>>(firstLineNode, lastLineNode, checkedLine));

            // The test includes the line just added, so a walk that comes back to its own start
            // also ends the recursion.
            if (cornerLines.Any(x => x.Item1 == lastLineNode))
            {
                return true;
            }

            return GetCornerLines(cornerNodes, frameEdges, lastLineNode, profilesLock, ref usedEdges, ref cornerLines, ref preloadedProfiles, ref warnings);
        }

        /// <summary>
        /// Returns false unless the walk from leftBottom closes in exactly four lines that use
        /// every frame edge. Otherwise it fills outEdges with the left, right, bottom and upper
        /// side edges, each sorted by GetEdgeDistance's first value from that side's reference
        /// corner, followed by the inner edges.
        /// </summary>
        private static bool GetEdges(WireframeCoveringFace face, object profilesLock, List<WireframeEdge> frameEdges, ref List<WireframeEdge> outEdges, ref List<Tuple<WireframeEdge, Static3DProfile>> preloadedProfiles, ref Static3DError warnings)
        {
            WireframeVertex leftBottom, leftTop, rightBottom, rightTop;

            GetCoveringFaceCorners(face, frameEdges, out leftBottom, out rightBottom, out rightTop, out leftTop);

            // This list is only searched for membership, so its order does not matter.
            var cornerNodes = new List<WireframeVertex>() { leftBottom, rightBottom, rightTop, leftTop };

            var foundFrameEdges = new List<WireframeEdge>();

            var cornerLines = new List<Tuple<WireframeVertex, WireframeVertex, List<WireframeEdge>>>();

            // find the surrounding frame including columns & beams
            if (!GetCornerLines(cornerNodes, frameEdges, leftBottom, profilesLock, ref foundFrameEdges, ref cornerLines, ref preloadedProfiles, ref warnings) || cornerLines.Count != 4 || foundFrameEdges.Count != frameEdges.Count || frameEdges.Any(x => !foundFrameEdges.Contains(x)))
            {
                return false;
            }

            //Calculation order:
            //leftEdges, rightEdges, bottomEdges, upperEdges, connectingBeams(columns) 

            var leftEdges = cornerLines.First(x => (x.Item1 == leftBottom && x.Item2 == leftTop) || (x.Item1 == leftTop && x.Item2 == leftBottom)).Item3.Select(x => GetEdgeDistance(x, leftBottom.Coords)).ToList();
            // Sides are matched in either direction because the walk direction depends on the
            // order of each vertex's edges; First throws if no line joins that pair of corners.
            // The bottom side is measured from leftBottom and the right side from rightBottom.
            var bottomEdges = cornerLines.First(x => (x.Item1 == leftBottom && x.Item2 == rightBottom) || (x.Item1 == rightBottom && x.Item2 == leftBottom)).Item3.Select(x => GetEdgeDistance(x, leftBottom.Coords)).ToList();
            var rightEdges = cornerLines.First(x => (x.Item1 == rightBottom && x.Item2 == rightTop) || (x.Item1 == rightTop && x.Item2 == rightBottom)).Item3.Select(x => GetEdgeDistance(x, rightBottom.Coords)).ToList();
            var upperEdges = cornerLines.First(x => (x.Item1 == leftTop && x.Item2 == rightTop) || (x.Item1 == rightTop && x.Item2 == leftTop)).Item3.Select(x => GetEdgeDistance(x, leftTop.Coords)).ToList();

            var innerEdges = new List<WireframeEdge>();
            // Inner edges are the face edges outside the frame that pass IsCalcEdge and profile
            // validation; they keep the order of face.Edges and are not sorted.
            foreach (var edge in face.Edges)
            {
                if (frameEdges.Contains(edge))
                {
                    continue;
                }

                if (IsCalcEdge(edge) && ValidateProfile(edge, profilesLock, ref preloadedProfiles, ref warnings))
                {
                    innerEdges.Add(edge);
                }
            }

            // Sides go through AddDistinct in the order left, right, bottom, upper, then inner, so
            // an edge's position in outEdges follows this sequence.
            AddDistinct(leftEdges.OrderBy(x => x.Item1).Select(x => x.Item2), ref outEdges);
            AddDistinct(rightEdges.OrderBy(x => x.Item1).Select(x => x.Item2), ref outEdges);
            AddDistinct(bottomEdges.OrderBy(x => x.Item1).Select(x => x.Item2), ref outEdges);
            AddDistinct(upperEdges.OrderBy(x => x.Item1).Select(x => x.Item2), ref outEdges);
            AddDistinct(innerEdges, ref outEdges);

            return true;
        }
    }
}
