/*
 * Finds the dividing lines of a face's infill grid and turns them into internal Static3DEdge
 * records appended to outEdges. All work happens in the 2D plane of the face's covering face: the
 * inner depth faces and the face outline become closed segment polygons, and each inner-face
 * segment with inner faces lying on both of its sides is kept as a dividing-line piece. Parallel
 * pieces with matching side counts are grouped into one line, whose centerline and nodes are built
 * from the pieces' vertices, and nodes that share a vertex link their lines. FitDividingLines then
 * fits the lines to the outline, and each line is cut at its nodes into edges that are checked
 * with ValidateProfile and mapped back to 3D.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MemoryBuffer;

namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {

        /// <summary>
        /// Only appends to outEdges; preloadedProfiles and warnings are handed to ValidateProfile
        /// for the edges of each produced segment. Throws when GetRect cannot build a rectangle for
        /// a group.
        /// </summary>
        private static void GetEdgesInsideInfills(WireframeFace face, object profilesLock, ref List<Static3DEdge> outEdges,
            ref List<Tuple<WireframeEdge, Static3DProfile>> preloadedProfiles, ref Static3DError warnings)
        {
            var infillGrid = face.InfillGrid;
            // Nothing is produced for an empty grid, for a face with a single inner depth face, or
            // for a face that has a parent root face.
            if (infillGrid.IsEmpty || face.InnerDepthFaces.Count == 1 || face.ParentRootFace != null)
                return;

            var otherFacesSeg = new List<Tuple<WireframeFace, List<Tuple<WireframeEdge, Vect2, Vect2>>>>();
            // Fills otherFacesSeg with each inner depth face and its edges as (edge, 2D start, 2D
            // end) tuples; these are the dividing-line candidates tested below.
            GetInnerDepthFaces(face, face, ref otherFacesSeg);
            var otherSegments = new List<Tuple<WireframeFace, List<Tuple<Vect2, Vect2>>>>();

            // Rebuilds each inner face as a closed 2D polygon: starting from the last vertex makes
            // the first segment the closing one, so a face with n vertices gives n segments.
            foreach (var pair in otherFacesSeg)
            {
                var segmentList = new Tuple<WireframeFace, List<Tuple<Vect2, Vect2>>>(pair.Item1, new List<Tuple<Vect2, Vect2>>());
                otherSegments.Add(segmentList);

                var last2Dvert = new Vect2(face.CoveringFace.Transform3Dto2D.AffineTransform(pair.Item1.VertexCoordinates.Last()));

                foreach (var o in pair.Item1.VertexCoordinates)
                {
                    var curVect2 = new Vect2(face.CoveringFace.Transform3Dto2D.AffineTransform(o));
                    segmentList.Item2.Add(new Tuple<Vect2, Vect2>(last2Dvert, curVect2));
                    last2Dvert = curVect2;
                }
            }

            // Same closed-polygon construction for the face's own outline, which FitDividingLines
            // later fits the lines into.
            var segments = new List<Tuple<Vect2, Vect2>>();
            var lastVert = new Vect2(face.CoveringFace.Transform3Dto2D.AffineTransform(face.VertexPositions.Last()));

            foreach (var o in face.VertexPositions)
            {
                var curVert = new Vect2(face.CoveringFace.Transform3Dto2D.AffineTransform(o));
                segments.Add(new Tuple<Vect2, Vect2>(lastVert, curVert));
                lastVert = curVert;
            }

            var infillsToRemove = new List<Tuple<WireframeFace, WireframeEdge, Vect2, Vect2, int, int>>();

            foreach (var t in otherFacesSeg)
            {
                foreach (var outerFaceSegmentTuple in t.Item2)
                {
                    // Counts, over all inner faces, how many lie on each side of this candidate
                    // segment; the face that owns the candidate is among them, since otherSegments
                    // holds every inner face.
                    var sameSideCount = 0;
                    var oppositeSideCount = 0;

                    foreach (var s in otherSegments)
                    {
                        Tuple<Vect2, Vect2> edgeOnOppositeSide; 
                        var tmp = new List<Tuple<double, Tuple<Vect2, Vect2>>>();
                        var edgeVect = (outerFaceSegmentTuple.Item3 - outerFaceSegmentTuple.Item2).Normalized;

                        foreach (var ss in s.Item2)
                        {
                            var vectFromOtherSegment = (ss.Item2 - ss.Item1).Normalized;
                            // Keeps only segments parallel or antiparallel to the candidate: two
                            // unit vectors differ by 0.1 at roughly 5.7 degrees, so anything
                            // turned further is skipped.
                            if ((edgeVect - vectFromOtherSegment).Length > 0.1 && (edgeVect + vectFromOtherSegment).Length > 0.1)
                                continue;

                            // The score is how far the segment's ends lie from the candidate's
                            // ends: for a candidate (0,0)-(10,0), a segment (0,0)-(10,0) scores 0
                            // and (10,5)-(0,5) scores 5+5=10.
                            var val1 = Math.Min((ss.Item1 - outerFaceSegmentTuple.Item2).Length, (ss.Item2 - outerFaceSegmentTuple.Item2).Length);
                            var val2 = Math.Min((ss.Item1 - outerFaceSegmentTuple.Item3).Length, (ss.Item2 - outerFaceSegmentTuple.Item3).Length);
                            tmp.Add(new Tuple<double, Tuple<Vect2, Vect2>>(val1 + val2, ss));
                        }

                        // An inner face with no parallel segment counts on neither side.
                        if (tmp.Count == 0)
                            continue;

                        // The highest score is the parallel segment farthest from the candidate,
                        // taken as that face's edge across from it.
                        edgeOnOppositeSide = tmp.OrderByDescending(x => x.Item1).First().Item2;

                        // With exactly two parallel segments whose midpoints are within 0.1 of the
                        // same distance from the candidate's start, no single side is picked and
                        // the face counts on both sides.
                        if (tmp.Count == 2)
                        {
                            var edgeOfOtherFace = tmp.First(x => !ReferenceEquals(x.Item2, edgeOnOppositeSide)).Item2;
                            var a = ((edgeOfOtherFace.Item1 + edgeOfOtherFace.Item2) / 2.0 - outerFaceSegmentTuple.Item2).Length;
                            var b = ((edgeOnOppositeSide.Item1 + edgeOnOppositeSide.Item2) / 2.0 - outerFaceSegmentTuple.Item2).Length;
                            if (Math.Abs(a - b) < 0.1)
                            {
                                oppositeSideCount++;
                                sameSideCount++;
                                continue;
                            }
                        }
                        
                        // Both ends of the opposite edge are tested against the candidate's line;
                        // an edge with mixed or zero signs counts on neither side.
                        var startFlag = GetSegmentSide(outerFaceSegmentTuple.Item2, outerFaceSegmentTuple.Item3, edgeOnOppositeSide.Item1);
                        var endFlag = GetSegmentSide(outerFaceSegmentTuple.Item2, outerFaceSegmentTuple.Item3, edgeOnOppositeSide.Item2);

                        if (startFlag > 0.0 && endFlag > 0.0)
                            sameSideCount++;
                        if (startFlag < 0.0 && endFlag < 0.0)
                            oppositeSideCount++;
                    }


                    // A candidate with inner faces on both sides separates infills and becomes a
                    // dividing-line piece; the two counts are stored so matching pieces can be
                    // grouped.
                    if (sameSideCount > 0 && oppositeSideCount > 0)
                        infillsToRemove.Add(new Tuple<WireframeFace, WireframeEdge, Vect2, Vect2, int, int>(t.Item1,
                                outerFaceSegmentTuple.Item1, outerFaceSegmentTuple.Item2, outerFaceSegmentTuple.Item3, sameSideCount, oppositeSideCount));
                }
            }

            var infillLinesGrouped = new List<List<Tuple<WireframeFace, WireframeEdge, Vect2, Vect2, int, int>>>();

            // Indices already placed in a group; each unplaced index starts a new group and claims
            // later matching pieces, so every piece lands in one group only.
            var donePerIndex = new List<int>();
            for (int i = 0; i < infillsToRemove.Count; i++)
            {
                if (donePerIndex.Contains(i)) continue;
                var infill = infillsToRemove[i];
                var infillVector = (infill.Item4 - infill.Item3).Normalized;

                infillLinesGrouped.Add(new List<Tuple<WireframeFace, WireframeEdge, Vect2, Vect2, int, int>>() { infill });

                for (int j = i + 1; j < infillsToRemove.Count; j++)
                {
                    if (donePerIndex.Contains(j)) continue;
                    var infillOther = infillsToRemove[j];
                    var otherVector = (infillOther.Item4 - infillOther.Item3).Normalized;
                    // This parallel test is far stricter than the side test: 0.001 between unit
                    // vectors is about 0.06 degrees.
                    if ((infillVector - otherVector).Length > 0.001 && (infillVector + otherVector).Length > 0.001)
                        continue;


                    // Only direction and the two side counts are compared, not the pieces'
                    // positions.
                    if (infill.Item5 == infillOther.Item5 && infill.Item6 == infillOther.Item6)
                    {
                        infillLinesGrouped.Last().Add(infillOther);
                        donePerIndex.Add(j);
                    }
                }
            }


            var dividingLineGroups = new List<dividingLineGroup>();
            var allNodes = new List<dividingLineGroup.node>();

            foreach (var divLines in infillLinesGrouped)
            {
                var divGroup = new dividingLineGroup();
                dividingLineGroups.Add(divGroup);
                divGroup.dividingLines = divLines;
                divGroup.nodes = new List<dividingLineGroup.node>();

                // 2D positions of the distinct wireframe vertices at the ends of the group's
                // edges, keyed by vertex so shared endpoints appear once.
                var preVertPositions = new Dictionary<WireframeVertex, Vect2>();

                foreach (var divline in divLines)
                {
                    if (!preVertPositions.ContainsKey(divline.Item2.OrientedStartVertex as WireframeVertex))
                        preVertPositions.Add(divline.Item2.OrientedStartVertex as WireframeVertex, 
                            new Vect2(face.CoveringFace.Transform3Dto2D.AffineTransform(divline.Item2.OrientedStartVertex.Coords)));
                    if (!preVertPositions.ContainsKey(divline.Item2.OrientedEndVertex as WireframeVertex))
                        preVertPositions.Add(divline.Item2.OrientedEndVertex as WireframeVertex, new Vect2(face.CoveringFace.Transform3Dto2D.AffineTransform(divline.Item2.OrientedEndVertex.Coords)));
                }

                Vect2 linePos1 = divLines.First().Item3;
                Vect2 linePos2 = divLines.First().Item4;
                Vect2 lineDir = (linePos2 - linePos1).Normalized;

                // The four corners of GetRect's result are used below; a null result aborts the
                // whole calculation with an exception.
                var rect = GetRect(preVertPositions.Values.ToList(), lineDir);
                if (rect == null)
                    throw new Exception("edge grouping error");

                var edg1 = (rect[0] - rect[1]).Normalized;
                // The centerline joins the midpoints of the two rectangle sides that cross
                // lineDir: if corners 0-1 run along lineDir those sides are 3-0 and 1-2, otherwise
                // 2-3 and 0-1.
                if ((lineDir - edg1).Length < 0.00001 || (lineDir + edg1).Length < 0.00001)
                {
                    linePos1 = (rect[3] + rect[0]) / 2.0;
                    linePos2 = (rect[1] + rect[2]) / 2.0;
                }
                else
                {
                    linePos1 = (rect[2] + rect[3]) / 2.0;
                    linePos2 = (rect[0] + rect[1]) / 2.0;
                }

                var edg3 = (linePos2 - linePos1).Normalized;

                // Orients the centerline along the first piece's direction; any direction not
                // within 0.00001 of lineDir falls to the swap.
                if ((lineDir - edg3).Length < 0.00001)
                {
                    divGroup.newStart = linePos1;
                    divGroup.newEnd = linePos2;
                }
                else
                {
                    divGroup.newStart = linePos2;
                    divGroup.newEnd = linePos1;
                }

                
                var newLen = (divGroup.newEnd - divGroup.newStart).Length;
                foreach (var vert in preVertPositions)
                {
                    // Each vertex is mapped onto the centerline by GetPointOnSegment; one landing
                    // within 100.0 units of an existing node of this group joins that node,
                    // otherwise a new node is added to both the group and allNodes.
                    var pos = GetPointOnSegment(divGroup.newStart, divGroup.newEnd, vert.Value);
                    var node = divGroup.nodes.FirstOrDefault(x => (x.position - pos).Length < 100.0);
                    if(node == null)
                    {
                        node = new dividingLineGroup.node(pos);
                        node.linesConnected.Add(divGroup);
                        divGroup.nodes.Add(node);
                        allNodes.Add(node);
                    }

                    node.vertices.Add(vert.Key);

                    // A node stays running-through once set; otherwise the vertex's edges
                    // belonging to this group are checked, reading the start or end flag by which
                    // end of the edge the vertex is, stopping at the first true.
                    if (!node.isRunningThrough)
                    {
                        foreach (var edge in vert.Key.Edges)
                        {
                            if (divLines.Count(x => x.Item2 == edge) > 0)
                            {
                                node.isRunningThrough =
                                    edge.OrientedStartVertex == vert.Key
                                        ? edge.IsStartRunningThrough
                                        : edge.IsEndRunningThrough;
                                if (node.isRunningThrough)
                                    break;
                            }
                        }
                    }
                }

                // Sorts nodes from newStart towards newEnd so consecutive nodes bound the spans
                // emitted at the end.
                divGroup.nodes = divGroup.nodes.OrderBy(x => (divGroup.newStart - x.position).Length).ToList();
            }

            //mesh together all created dividing lines
            for (int i = 0; i < allNodes.Count; i++)
            {
                var thisNode = allNodes[i];
                for (int j = i+1; j < allNodes.Count; j++)
                {
                    var otherNode = allNodes[j];
                    // Nodes that share a wireframe vertex get the union of their linesConnected,
                    // so each knows every line meeting there.
                    if (thisNode.vertices.FirstOrDefault(x => otherNode.vertices.Contains(x)) != null) //node where lines cross
                    {
                        //add all line groups with shared nodes into both nodes
                        foreach (var lineGroup in thisNode.linesConnected)
                        {
                            if(!otherNode.linesConnected.Contains(lineGroup))
                                otherNode.linesConnected.Add(lineGroup);
                        }

                        foreach (var lineGroup in otherNode.linesConnected)
                        {
                            if (!thisNode.linesConnected.Contains(lineGroup))
                                thisNode.linesConnected.Add(lineGroup);
                        }
                    }
                }
            }

            //fit together all infills to form a cover in the shape of the face
            var fittedDividingLines = FitDividingLines(dividingLineGroups, segments);

            // The face's first vertex in 2D is the reference; lines are emitted in order of their
            // nearer end's distance to it.
            var refVert = new Vect2(face.CoveringFace.Transform3Dto2D.AffineTransform(face.VertexCoordinates.First()));

            var dividingLinesPerDist = new List<Tuple<double, dividingLineGroup>>();

            //set node positions and calc distances to face reference vertex
            foreach (var divGroup in fittedDividingLines) //fitted lines should only connect to ends but not inner nodes
            {
                // The fitted newStart and newEnd replace the projected positions of the first and
                // last nodes.
                divGroup.nodes[0].position = divGroup.newStart;
                divGroup.nodes[divGroup.nodes.Count - 1].position = divGroup.newEnd;

                var minDist = Math.Min((refVert - divGroup.newStart).Length, (refVert - divGroup.newEnd).Length);
                dividingLinesPerDist.Add(new Tuple<double, dividingLineGroup>(minDist, divGroup));
            }
            //order from closest to lines to face reference vertex to furthest away
            dividingLinesPerDist = dividingLinesPerDist.OrderBy(x => x.Item1).ToList();

            foreach (var divGroup in fittedDividingLines)
            {
                // linesConnected includes the node's own group and each projection overwrites the
                // previous one, so the last group in the list decides where an inner node ends up.
                for (int i = 1; i < divGroup.nodes.Count - 1; i++) //skip first and last nodes
                {
                    var node = divGroup.nodes[i];
                    foreach (var otherGroup in node.linesConnected)
                    {
                        node.position = GetPointOnSegment(otherGroup.newStart, otherGroup.newEnd, node.position); //project positions striclty on other node once they were fitted into the face envelope and can be calculated with the intersection code
                    }
                }
            }

            // Walks each line's nodes in order, emitting an edge from the current start node to
            // each later node that is not running through; running-through nodes are passed over
            // so the edge continues beyond them.
            foreach (var pair in dividingLinesPerDist)
            {
                var divGroup = pair.Item2;
                var firstNode = divGroup.nodes[0];
                var firstNodeIndex = 0;
                var allGrouplines = divGroup.dividingLines.Select(x => x.Item2).ToList();
                for (int i = 1; i < divGroup.nodes.Count; i++)
                {
                    var secondNode = divGroup.nodes[i];
                    if (secondNode.isRunningThrough)
                        continue;

                    var newEdge = new Static3DEdge();
                    // A line with two nodes uses all its wireframe edges; otherwise
                    // GetEdgesForSegment picks the edges between the two node indices.
                    if (divGroup.nodes.Count == 2)
                        newEdge.Edges = allGrouplines;
                    else
                        newEdge.Edges = GetEdgesForSegment(firstNodeIndex, i, divGroup.nodes, allGrouplines);

                    // A span with no wireframe edges yields nothing, and the next span starts at
                    // this node.
                    if (newEdge.Edges.Count == 0)
                    {
                        firstNode = secondNode;
                        firstNodeIndex = i;
                        continue;
                    }

                    var isBad = false;
                    foreach (var edg in newEdge.Edges)
                    {
                        if (!ValidateProfile(edg, profilesLock, ref preloadedProfiles, ref warnings))
                        {
                            isBad = true;
                            break;
                        }
                    }
                    // An invalid profile drops only this segment, and the next segment starts
                    // at this node.
                    if (isBad)
                    {
                        firstNode = secondNode;
                        firstNodeIndex = i;
                        continue;
                    }

                    // A span shorter than 1.0 ends the whole line: break leaves the node loop, so
                    // no later span of this group is emitted.
                    if ((firstNode.position - secondNode.position).Length < 1.0)
                        break;

                    // Node positions go back to 3D through Transform2Dto3D with 0 as the third
                    // coordinate.
                    newEdge.Start = face.CoveringFace.Transform2Dto3D.AffineTransform(new Vect3(firstNode.position, 0));
                    newEdge.End = face.CoveringFace.Transform2Dto3D.AffineTransform(new Vect3(secondNode.position, 0));
                    newEdge.IsInfillInternal = true;
                    outEdges.Add(newEdge);

                    firstNode = secondNode;
                    firstNodeIndex = i;
                }
            }
        }
    }
}
