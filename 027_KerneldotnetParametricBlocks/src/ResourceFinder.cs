/*
 * Maps a dimension annotation's node and edge indices onto an edge of the building block's chain,
 * then reads a side offset from that edge's end type. findOffset calls findEdge for each
 * annotation in turn. findEdge reports through inv whether the matched chain edge runs against the
 * model edge, with Mirrored flipping that result. findOffset then swaps its left and right width
 * keys for a reversed edge. The first annotation whose edge resolves and has an end type decides
 * the result, scaled by its Scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.XMLConnectors;

namespace Kernel.dotnet.ParametricBlocks
{
    public class ResourceFinder
    {
        /// <summary>
        /// Supplies the model that findEdge indexes into and the chain whose wireframe edges it
        /// searches.
        /// </summary>
        private BuildingBlock mBuildingBlock;
        public ResourceFinder(BuildingBlock buildingBlock) 
        {
            mBuildingBlock = buildingBlock;
        }

        /// <summary>
        /// Builds a vector leaving vertex v along model edge e. It then looks for a chain edge,
        /// first by a shared endpoint with matching direction, then by the vertex lying inside a
        /// chain edge. Returns null when Chain is null or nothing matches.
        /// </summary>
        private WireframeEdge findEdge(int v, int e, out bool inv)
        {
            inv = false;

            if (mBuildingBlock.Chain != null)
            {
                // Both indices must be in range, since First throws on an empty sequence.
                var singleVertex = mBuildingBlock.Model.Verts.Skip(v).Take(1).First();
                var singleEdge = mBuildingBlock.Model.Edges.Skip(e).Take(1).First();

                var edgeVector = new Vect3();
                // Points the vector away from the vertex. If the edge starts within 0.01 of the
                // vertex it uses end minus start; otherwise it uses start minus end, treating the
                // vertex as the edge's end.
                if (Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Distance(
                    singleEdge.StartVertex.Coords, singleVertex.Coords) < 0.01)
                    edgeVector = singleEdge.EndVertex.Coords - singleEdge.StartVertex.Coords;
                else
                    edgeVector = singleEdge.StartVertex.Coords - singleEdge.EndVertex.Coords;

                // test same direction start->end
                foreach (var edge in mBuildingBlock.Chain.WireframeGroup.Edges)
                {
                    //edge[start -> end] node[node -> point]
                    if (Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Distance(edge.StartVertex.Coords, singleVertex.Coords) < 0.01)
                    {
                        var enclosingAngle = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.EnclosingAngle(edge.EndVertex.Coords - edge.StartVertex.Coords, edgeVector);
                        // An enclosing angle below 0.001 radians counts as the same direction.
                        if (enclosingAngle < 0.001)
                        {
                            inv = edge.Mirrored;
                            return edge;
                        }
                    }
                    else
                        if (Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Distance(edge.EndVertex.Coords, singleVertex.Coords) < 0.01)
                    {
                        // A chain edge that ends at the vertex is compared walking backwards, so a
                        // match means the model edge runs against it and inv starts from true.
                        var enclosingAngle = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.EnclosingAngle(edge.StartVertex.Coords - edge.EndVertex.Coords, edgeVector);
                        if (enclosingAngle < 0.001)
                        {
                            inv = !edge.Mirrored;
                            return edge;
                        }
                    }
                }

                // Normalized so the dot products below compare directions only.
                edgeVector.Normalize();
                // test node side of edge at point
                foreach (var edge in mBuildingBlock.Chain.WireframeGroup.Edges)
                {
                    var v1 = singleVertex.Coords - edge.StartVertex.Coords;
                    v1.Normalize();
                    var v2 = edge.EndVertex.Coords - singleVertex.Coords;
                    v2.Normalize();
                    // v1 and v2 point the same way only when the vertex lies between the edge's
                    // two endpoints on its line.
                    if (Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Dot(v1, v2) >= 0.99999) // point is on line between startvertex and endvertex
                    {
                        var v3 = edge.EndVertex.Coords - edge.StartVertex.Coords;
                        v3.Normalize();
                        // Any direction not aligned with the chain edge, including a perpendicular
                        // one, falls to the reversed branch.
                        if (Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Dot(v3, edgeVector) >= 0.99999)
                        {
                            inv = edge.Mirrored;
                            return edge;
                        }
                        else
                        {
                            inv = !edge.Mirrored;
                            return edge;
                        }
                    }
                }
            }
            return null;
        }

        bool is90Angle(WireframeEdge edge)
        {
            // An edge missing either face is treated as a right angle, so the only90 filter keeps
            // its width.
            if (edge.FirstFace == null || edge.SecondFace == null) return true;
            var edgeNormalAngle = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.EnclosingAngle(edge.FirstFace.Normal, edge.SecondFace.Normal);
            return Utility.NearEqual(edgeNormalAngle, Math.PI / 2.0, 0.0001);
        }

        /// <summary>
        /// Returns 0 when no annotation resolves to a chain edge with an end type.
        /// </summary>
        public double findOffset (List<BlockDimentionCotationType> BlockDimentionCotationTypes, bool only90)
        {
            double width = 0;
            foreach (var r in BlockDimentionCotationTypes)
            {
                bool inv;
                var edge = findEdge(r.Node, r.Edge, out inv);
                if (edge != null && edge.EndEdgeType != null)
                {
                    // For a reversed edge the left and right keys swap, e.g. Width_L reads WIDTH_R
                    // and Width_ML reads WIDTH_MR.
                    if (!inv)
                    {
                        switch (r.Parameter)
                        {
                            case eBlockDimentionCotationTypeParameter.Width_L:
                                edge.EndEdgeType.Getd("WIDTH_L", out width);
                                break;
                            case eBlockDimentionCotationTypeParameter.Width_ML:
                                edge.EndEdgeType.Getd("WIDTH_ML", out width);
                                // Middle widths are negated. With only90 set, they drop to 0 on
                                // edges whose faces do not meet within 0.0001 radians of a right
                                // angle.
                                width = -width;
                                if (only90 && !is90Angle(edge))
                                {
                                    width = 0;
                                }
                                break;
                            case eBlockDimentionCotationTypeParameter.Width_R:
                                edge.EndEdgeType.Getd("WIDTH_R", out width);
                                break;
                            case eBlockDimentionCotationTypeParameter.Width_MR:
                                edge.EndEdgeType.Getd("WIDTH_MR", out width);
                                width = -width;
                                if (only90 && !is90Angle(edge))
                                {
                                    width = 0;
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (r.Parameter)
                        {
                            case eBlockDimentionCotationTypeParameter.Width_L:
                                edge.EndEdgeType.Getd("WIDTH_R", out width);
                                break;
                            case eBlockDimentionCotationTypeParameter.Width_ML:
                                edge.EndEdgeType.Getd("WIDTH_MR", out width);
                                width = -width;
                                if (only90 && !is90Angle(edge))
                                {
                                    width = 0;
                                }
                                break;
                            case eBlockDimentionCotationTypeParameter.Width_R:
                                edge.EndEdgeType.Getd("WIDTH_L", out width);
                                break;
                            case eBlockDimentionCotationTypeParameter.Width_MR:
                                edge.EndEdgeType.Getd("WIDTH_ML", out width);
                                width = -width;
                                if (only90 && !is90Angle(edge))
                                {
                                    width = 0;
                                }
                                break;
                        }
                    }

                    // Returns on the first resolved annotation, e.g. Width_MR on a forward edge
                    // with WIDTH_MR 20 and Scale 2 gives -40.
                    return width * r.Scale;
                }
            }
            return width;
        }
    }
}
