/*
 * Numbers the calculation nodes of a facade wireframe, sends them to the facade system and draws a
 * debug SVG of nodes, beams, supports and faces. InsertNodes collects wireframe vertices and the
 * end points of internal infill edges, orders them and gives them ids from 1 upward. It records
 * those ids in the nodes and createdNodes maps, which SVGMakeBeam later searches to turn ids back
 * into coordinates. The SVG helpers draw only on the thread recorded by SVGInit, which also fixes
 * the drawing height used to flip z into SVG y. UpdateFrame and TryGetFixFrameDir check created
 * nodes against face borders and check that all covering faces share one normal.
 */
using FacadeSystem;
using Framework3D.Utilities.ReportCalc;
using GlmSharp;
using Kernel.dotnet.Cad.Intersections;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Blocks.GlassBlocks;
using Kernel.dotnet.Wireframe.Blocks.StructuralGlassBlock;
using SceneGraph;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
        /// <summary>
        /// One candidate node: either a wireframe vertex (vertexIfAny set) or one end of an
        /// internal infill edge (edgeIfAny set, with isStartNode choosing the end).
        /// </summary>
        private struct insertNodeData
        {
            public Vect3 position;

            /// <summary>
            /// Position in the covering face's 2D system; x groups frame nodes into columns and y
            /// orders nodes within a column.
            /// </summary>
            public Vect2 positionOnFace2d;

            /// <summary>
            /// Only read for edge nodes: true writes the id to StartId, false writes it to EndId.
            /// </summary>
            public bool isStartNode;

            public bool fromInternalEdge;

            /// <summary>
            /// Non-null marks a vertex node, which always gets a fresh id; null sends the entry to
            /// the id-reuse branch.
            /// </summary>
            public WireframeVertex vertexIfAny;

            public Static3DEdge edgeIfAny;

            /// <summary>
            /// Frame nodes are grouped per covering face with ==, so nodes on different faces are
            /// ordered separately.
            /// </summary>
            public WireframeCoveringFace coveringFace;
        }

        private static bool InsertNodes(FacadeSystemWrapper facadeSystem, IEnumerable<WireframeVertex> vertices, List<Static3DEdge> edges, List<WireframeEdge> frameEdges, ref Dictionary<Vect3, int> createdNodes, ref List<int> createdNodesFromInternalEdges, ref Dictionary<WireframeVertex, int> nodes, out Static3DError error)
        {
            error = null;
            List<insertNodeData> nodeDataOnFrame = new List<insertNodeData>();
            List<insertNodeData> nodeDataInside = new List<insertNodeData>();
            List<insertNodeData> nodeData = new List<insertNodeData>();

            foreach (var vert in vertices)
            {
                // Only vertices are in nodeData at this point, so this check catches two vertices
                // within 1e-05 of each other; edge end points are merged later instead of
                // rejected.
                if (nodeData.Where(x => (x.position - vert.Coords).Length < 1e-05)
                    .Count() > 0)
                {
                    error = new Static3DError(vert, GetElementId(vert), 501);
                    return false;
                }
                Vect2 onFacePos = GetOnRootFacePosition(vert.Faces, vert.Coords, out WireframeCoveringFace face);
                insertNodeData data = new insertNodeData
                {
                    vertexIfAny = vert,
                    position = vert.Coords,
                    positionOnFace2d = onFacePos,
                    coveringFace = face,
                };
                nodeData.Add(data);
                if (IsPointOnFrame(frameEdges, vert.Coords))
                {
                    nodeDataOnFrame.Add(data);
                }
                else
                {
                    nodeDataInside.Add(data);
                }
            }

            // Only internal infill edges add nodes; both ends use the faces of the edge's first
            // wireframe edge to get their on-face position.
            foreach (Static3DEdge e in edges)
            {
                if (e.IsInfillInternal)
                {
                    {
                        Vect2 onFacePos = GetOnRootFacePosition(e.Edges.First().Faces, e.Start, out var face);
                        insertNodeData data = new insertNodeData
                        {
                            edgeIfAny = e,
                            position = e.Start,
                            positionOnFace2d = onFacePos,
                            isStartNode = true,
                            fromInternalEdge = true,
                            coveringFace = face,
                        };
                        if (IsPointOnFrame(frameEdges, e.Start))
                        {
                            nodeDataOnFrame.Add(data);
                        }
                        else
                        {
                            nodeDataInside.Add(data);
                        }
                    }

                    {
                        Vect2 onFacePos = GetOnRootFacePosition(e.Edges.First().Faces, e.End, out var face);
                        insertNodeData data = new insertNodeData
                        {
                            edgeIfAny = e,
                            position = e.End,
                            positionOnFace2d = onFacePos,
                            isStartNode = false,
                            fromInternalEdge = true,
                            coveringFace = face,
                        };
                        if (IsPointOnFrame(frameEdges, e.End))
                        {
                            nodeDataOnFrame.Add(data);
                        }
                        else
                        {
                            nodeDataInside.Add(data);
                        }
                    }
                }
            }

            // order nodeDataOnFrame
            List<Tuple<WireframeCoveringFace, List<List<insertNodeData>>>> mapping = new List<Tuple<WireframeCoveringFace, List<List<insertNodeData>>>>();
            foreach (var data in nodeDataOnFrame)
            {
                var tuple = mapping.FirstOrDefault(x => x.Item1 == data.coveringFace);
                if (tuple == null)
                {
                    tuple = new Tuple<WireframeCoveringFace, List<List<insertNodeData>>>
                        (data.coveringFace, new List<List<insertNodeData>>());
                    mapping.Add(tuple);
                }
                // A node joins the first column that already holds a node within 0.1 of its 2D x,
                // so a column can widen step by step past 0.1 in total.
                var innerGroup = tuple.Item2.FirstOrDefault(x => x.Where(y => Math.Abs(y.positionOnFace2d.x - data.positionOnFace2d.x) < 0.1).Count() > 0);
                if (innerGroup == null)
                {
                    innerGroup = new List<insertNodeData>();
                    tuple.Item2.Add(innerGroup);
                }
                innerGroup.Add(data);
            }
            nodeData = new List<insertNodeData>();
            foreach (var tuple in mapping)
            {
                // Columns are sorted by the x of their first-added node, not by their smallest x.
                List<List<insertNodeData>> groups = tuple.Item2.OrderBy(x => x.First().positionOnFace2d.x).ToList();
                // Moves the rightmost column to second place, so columns at x 0, 500 and 1000 come
                // out as 0, 1000, 500: the two outer columns first, then the inner ones.
                if (groups.Count > 1)
                {
                    groups.Insert(1, groups.Last());
                    groups.RemoveAt(groups.Count - 1);
                }
                foreach (var innerGroup in groups)
                {
                    // Within a column, nodes go bottom to top by 2D y.
                    nodeData.AddRange(innerGroup.OrderBy(x => x.positionOnFace2d.y));
                }
            }
            // Interior nodes follow all frame nodes in their collection order: vertices first,
            // then edge start and end points edge by edge.
            nodeData.AddRange(nodeDataInside);

            // Ids start at 1 and rise in the order built above, so frame nodes get the lowest
            // numbers.
            int i = 0;
            foreach (var data in nodeData)
            {
                if (data.vertexIfAny != null)
                {
                    // Dictionary.Add throws if the same vertex object comes twice; the 1e-05 check
                    // above only rejects vertices at the same place.
                    nodes.Add(data.vertexIfAny, ++i);
                    facadeSystem.AddNode(i, data.position.x, data.position.y, data.position.z);
                    if (!Validate(facadeSystem, data.vertexIfAny, out error))
                    {
                        return false;
                    }
                    // The SVG drawing uses x and z as its plane, so y is dropped.
                    SVGMakeNode(i, data.position.x, data.position.z);
                }
                else
                {
                    // find existing id already created for this node
                    bool isNew = true;
                    int id = -1;
                    // An edge end reuses the id of a vertex or an earlier created node within
                    // 1e-05, so edges that meet at one point share a node.
                    var temp = nodes.Where(x => (x.Key.Coords - data.position).Length < 1e-05);
                    var temp2 = createdNodes.Where(x => (x.Key - data.position).Length < 1e-05);
                    if (temp.Count() > 0)
                    {
                        id = temp.First().Value;
                        isNew = false;
                    }
                    else if (temp2.Count() > 0)
                    {
                        id = temp2.First().Value;
                        isNew = false;
                    }
                    else
                    {
                        // Only a new point takes the next id, so i equals id whenever isNew is
                        // true, and AddNode below can pass i.
                        id = ++i;
                    }
                    if (data.isStartNode)
                    {
                        data.edgeIfAny.StartId = id;
                    }
                    else
                    {
                        data.edgeIfAny.EndId = id;
                    }
                    if (isNew)
                    {
                        createdNodes.Add(data.position, id);
                        facadeSystem.AddNode(i, data.position.x, data.position.y, data.position.z);
                        // Edge nodes are checked against the edge's first wireframe edge, since
                        // they have no vertex of their own.
                        if (!Validate(facadeSystem, data.edgeIfAny.Edges.First(), out error))
                        {
                            return false;
                        }
                        SVGMakeNode(i, data.position.x, data.position.z);
                        if (data.fromInternalEdge)
                        {
                            // Every edge entry has fromInternalEdge set, so each new edge node is
                            // listed here.
                            createdNodesFromInternalEdges.Add(i);
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Must run before the SVG helpers on the same thread: they compare the current thread with
        /// SVG_TH_ID and return silently on any other thread. Throws if the wireframe has no
        /// covering face.
        /// </summary>
        private static void SVGInit(WireframeModel wireframe)
        {
            SVG_TH_ID = System.Environment.CurrentManagedThreadId;
            SVG.Clear();
            SVG_Faces.Clear();
            SVG_InnerFaces.Clear();
            WireframeCoveringFace covFace = wireframe.CoveringFaces.First();
            // Size is taken from the first covering face only: its far edge in x and z.
            SVG_Width = covFace.BottomLeft.x + covFace.Width;
            SVG_Height = covFace.BottomLeft.z + covFace.Height;
        }
        private static void SVGMakeNode(int id, double x, double y)
        {
            if (SVG_TH_ID == null || SVG_TH_ID.Value != System.Environment.CurrentManagedThreadId)
            {
                return;
            }
            // SVG y grows downward, so z is flipped: with SVG_Height 3000, a node at z = 0 is
            // drawn at y = SVG_OffsetY + 3000.
            SVG.Add($"<circle r=\"45\" cx=\"{SVG_OffsetX + x}\" cy=\"{SVG_OffsetY + SVG_Height - y}\" fill=\"red\" />");
            SVG.Add($"<text x=\"{SVG_OffsetX + x + 75.0}\" y=\"{SVG_OffsetY + SVG_Height - y + 125.0}\" fill=\"red\" stroke=\"black\" font-size=\"75\">{id}</text>");
        }
        /// <summary>
        /// Draws a beam between node ids begin and end, looking each id up first in the vertex map
        /// and then in the created-node map by linear search. Throws InvalidOperationException when
        /// an id is in neither map.
        /// </summary>
        private static void SVGMakeBeam(int id, int begin, int end, Dictionary<WireframeVertex, int> nodes, Dictionary<Vect3, int> createdNodes, bool mullion)
        {
            if (SVG_TH_ID == null || SVG_TH_ID.Value != System.Environment.CurrentManagedThreadId)
            {
                return;
            }
            Vect3 p1;
            Vect3 p2;
            var temp = nodes.Where(x => x.Value == begin);
            if (temp.Any())
            {
                p1 = temp.First().Key.Coords;
            }
            else
            {
                var temp2 = createdNodes.Where(x => x.Value == begin);
                if (temp2.Any())
                {
                    p1 = temp2.First().Key;
                }
                else
                {
                    throw new InvalidOperationException("Beam start node not found.");
                }
            }
            temp = nodes.Where(x => x.Value == end);
            if (temp.Any())
            {
                p2 = temp.First().Key.Coords;
            }
            else
            {
                var temp2 = createdNodes.Where(x => x.Value == end);
                if (temp2.Any())
                {
                    p2 = temp2.First().Key;
                }
                else
                {
                    throw new InvalidOperationException("Beam end node not found.");
                }
            }

            double x1 = SVG_OffsetX + p1.x;
            double y1 = SVG_OffsetY + SVG_Height - p1.z;
            double x2 = SVG_OffsetX + p2.x;
            double y2 = SVG_OffsetY + SVG_Height - p2.z;
            // The label sits 50 right and 75 up from the beam's midpoint; mullions are blue, other
            // beams green.
            double textX = (x1 + x2) / 2 + 50;
            double textY = (y1 + y2) / 2 - 75;

            SVG.Add($"<line x1=\"{x1}\" y1=\"{y1}\" x2=\"{x2}\" y2=\"{y2}\" style=\"stroke:{(mullion ? "blue" : "green")};stroke-width:10\" />");
            SVG.Add($"<text x=\"{textX}\" y=\"{textY}\" fill=\"{(mullion ? "blue" : "green")}\" stroke=\"black\" font-size=\"75\">{id}</text>");
        }
        /// <summary>
        /// Draws a support as a triangle whose tip is at the vertex plus its translation and whose
        /// base lies 100 below it in the drawing and is 100 wide; movable supports are blue, others
        /// lime.
        /// </summary>
        private static void SVGMakeSupport(int id, TelterelStaticSupportProperties sup, bool movable)
        {
            if (SVG_TH_ID == null || SVG_TH_ID.Value != System.Environment.CurrentManagedThreadId)
            {
                return;
            }
            Vect3 p = sup.Vertex.Coords + sup.Translate;
            double x = SVG_OffsetX + p.x;
            double y = SVG_OffsetY + SVG_Height - p.z;
            double x1 = SVG_OffsetX + p.x - 50;
            double y1 = SVG_OffsetY + SVG_Height - p.z + 100;
            double x2 = SVG_OffsetX + p.x + 50;
            double y2 = SVG_OffsetY + SVG_Height - p.z + 100;
            double textX = x - 125;
            double textY = y + 125;

            SVG.Add($"<polygon points=\"{x},{y} {x1},{y1} {x2},{y2}\" style=\"fill:{(movable ? "blue" : "lime")};stroke:black;stroke-width:3\" />");
            SVG.Add($"<text x=\"{textX}\" y=\"{textY}\" fill=\"{(movable ? "blue" : "lime")}\" stroke=\"black\" font-size=\"75\">{id}</text>");
        }
        /// <summary>
        /// Only four-point faces are drawn; any other count is ignored without error.
        /// </summary>
        private static void SVGMakeFace(int id, IEnumerable<Vect3> coords, bool isInternal, bool fromDetection)
        {
            if (SVG_TH_ID == null || SVG_TH_ID.Value != System.Environment.CurrentManagedThreadId)
            {
                return;
            }
            List<Vect3> temp = coords.ToList();
            if (temp.Count != 4)
            {
                return;
            }
            double x1 = SVG_OffsetX + temp[0].x;
            double y1 = SVG_OffsetY + SVG_Height - temp[0].z;
            double x2 = SVG_OffsetX + temp[1].x;
            double y2 = SVG_OffsetY + SVG_Height - temp[1].z;
            double x3 = SVG_OffsetX + temp[2].x;
            double y3 = SVG_OffsetY + SVG_Height - temp[2].z;
            double x4 = SVG_OffsetX + temp[3].x;
            double y4 = SVG_OffsetY + SVG_Height - temp[3].z;
            // The label x is the mean of the first two corners' x, and its y is the mean of the
            // second and third corners' y.
            double avX = (x1 + x2) / 2;
            double avY = (y3 + y2) / 2;
            string col;
            if (fromDetection)
            {
                col = "violet;opacity:0.3";
            }
            else if (isInternal)
            {
                col = "powderblue";
            }
            else
            {
                col = "cyan";
            }
            // Detected faces go semi-transparent into SVG_InnerFaces; other faces go into
            // SVG_Faces, and only their id label is added, at the front of SVG.
            List<string> arr = fromDetection ? SVG_InnerFaces : SVG_Faces;
            arr.Add($"<polygon points=\"{x1},{y1} {x2},{y2} {x3},{y3} {x4},{y4}\" style=\"fill:{col};stroke:black;stroke-width:3\" />");
            if (!fromDetection)
            {
                SVG.Insert(0, $"<text x=\"{avX}\" y=\"{avY}\" fill=\"none\" stroke=\"black\" stroke-width=\"10\" font-size=\"150\" font-weight=\"bold\">{id}</text>");
            }
        }
        /// <summary>
        /// Copies each created node that lies on a border line of any given face into
        /// createdFrameNodes, skipping nodes already there within 1e-05. Every path returns true
        /// and leaves error null; an empty createdNodes returns at once.
        /// </summary>
        private static bool UpdateFrame(IEnumerable<WireframeCoveringFace> faces, Dictionary<Vect3, int> createdNodes, ref Dictionary<Vect3, int> createdFrameNodes, out Static3DError error)
        {
            error = null;
            if (createdNodes.Count == 0)
            {
                return true;
            }
            foreach (var face in faces)
            {
                foreach (var node in createdNodes)
                {
                    if (createdFrameNodes.Where(x => (x.Key - node.Key).Length < 1e-05).Count() <= 0)
                    {
                        // The four tests cover the bottom, left, top and right sides of the face
                        // rectangle.
                        if (Static3DUtilities.IsPointOnLine(face.BottomLeft, face.BottomRight, node.Key)
                            || Static3DUtilities.IsPointOnLine(face.BottomLeft, face.TopLeft, node.Key)
                            || Static3DUtilities.IsPointOnLine(face.TopLeft, face.TopRight, node.Key)
                            || Static3DUtilities.IsPointOnLine(face.TopRight, face.BottomRight, node.Key))
                        {
                            createdFrameNodes.Add(node.Key, node.Value);
                        }
                    }
                }
            }
            return true;
        }
        private static bool TryGetFixFrameDir(IEnumerable<WireframeCoveringFace> faces, out Vect3 outDir, out WireframeCoveringFace outFace)
        {
            // Same check as the overload below, with the error dropped.
            return TryGetFixFrameDir(faces, out outDir, out outFace, out var errorTmp);
        }
        /// <summary>
        /// Returns the common unit normal of the covering faces and the face with the longest
        /// bottom-left to top-right diagonal. Fails with error 401 if any face's normal differs
        /// from the first face's by more than 1e-05.
        /// </summary>
        private static bool TryGetFixFrameDir(IEnumerable<WireframeCoveringFace> faces, out Vect3 outDir, out WireframeCoveringFace outFace, out Static3DError error)
        {
            error = null;
            outDir = Vect3.Zero;
            var enumerator = faces.GetEnumerator();
            enumerator.MoveNext();
            outFace = enumerator.Current;
            // A null Current after the first MoveNext fails with an empty Static3DError.
            if (outFace is null)
            {
                error = new Static3DError();
                return false;
            }
            var a = outFace.BottomLeft - outFace.TopLeft;
            var b = outFace.BottomLeft - outFace.BottomRight;
            // For a face with BottomLeft (0,0,0), TopLeft (0,0,1) and BottomRight (1,0,0): a =
            // (0,0,-1), b = (-1,0,0), and b × a gives the normal (0,-1,0).
            outDir = b.Cross(a).Normalized;

            enumerator.MoveNext(); // skip
            // The loop runs until Current is null, so a null face ends the scan as well as the end
            // of the sequence.
            while (enumerator.Current is not null)
            {
                WireframeCoveringFace current = enumerator.Current;
                a = current.BottomLeft - current.TopLeft;
                b = current.BottomLeft - current.BottomRight;
                Vect3 tmp = b.Cross(a).Normalized;
                if ((tmp-outDir).Length > 1e-05)
                {
                    error = new Static3DError(null, new ObjectId(), 401);
                    return false;
                }
                // keep largest face for reference
                if ((outFace.BottomLeft - outFace.TopRight).Length < (current.BottomLeft - current.TopRight).Length)
                {
                    outFace = current;
                }
                enumerator.MoveNext();
            }

            return true;
        }
    }
}
