/*
 * Marks vertical edges as Mirrored at top vertices whose flat ridge runs along the x–y diagonal. A
 * first pass finds the highest z, starting from 0. A second pass takes each vertex at that height
 * with exactly five edges. It sums the unit directions leading away from the vertex along
 * horizontal edges that lie between two horizontal faces. If the normalized sum is parallel or
 * antiparallel to (1,1,0), every vertical edge meeting the vertex gets Mirrored.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;
using System.Linq;

namespace Kernel.dotnet.ParametricBlocks
{
    public static class EdgeOrientation
    {
        private static bool IsHorizontal(WireframeEdge edge)
        {
            Vect3 v = edge.EndVertex.Coords - edge.StartVertex.Coords;
            v.Normalize();
            return Math.Abs(v.z) < 0.0001;
        }

        private static bool IsVertical(WireframeEdge edge)
        {
            Vect3 v = edge.EndVertex.Coords - edge.StartVertex.Coords;
            v.Normalize();
            return Math.Abs(v.x) < 0.0001 && Math.Abs(v.y) < 0.0001;
        }

        private static bool IsVertical(Vect3 v) 
        {
            return Math.Abs(v.x) < 0.0001 && Math.Abs(v.y) < 0.0001;
        }

        public static void Check(WireframeModel wireframe)
        {
            Vect3 reference = new Vect3(1,1,0); reference.Normalize();

            // Because the search starts at 0, a model lying entirely below z = 0 has no vertex
            // counted as a ridge vertex.
            double ridgeH = 0.0;
            foreach (WireframeVertex v in wireframe.Verts)
            {
                ridgeH = Math.Max(ridgeH, v.Coords.z);
            }

            foreach (WireframeVertex v in wireframe.Verts)
            {
                if (v.EdgeCount == 5 && ridgeH - v.Coords.z < 0.0001)
                    {
                        // ridge vertex
                        Vect3 ridgeDirSum = new Vect3();
                        foreach (WireframeEdge e in v.Edges)
                        {
                            // Both bordering faces must have vertical normals, meaning both faces
                            // are horizontal.
                            if (IsHorizontal(e) && e.FirstFace != null && e.SecondFace != null && IsVertical(e.FirstFace.Normal) && IsVertical(e.SecondFace.Normal))
                            {
                                Vect3 dir = new Vect3();
                                if (e.StartVertex == v)
                                {
                                    dir = e.EndVertex.Coords - e.StartVertex.Coords;
                                }
                                else
                                {
                                    dir = e.StartVertex.Coords - e.EndVertex.Coords;
                                }
                                dir.Normalize();
                                ridgeDirSum += dir;
                            }
                        }

                        if (ridgeDirSum.Length > 0.0001)
                        {
                            ridgeDirSum.Normalize();
                            // Example: edges leaving along (1,0,0) and (0,1,0) sum to (1,1,0),
                            // whose dot with the reference is 1, so they pass. (-1,0,0) and
                            // (0,-1,0) give -1 and also pass. (1,0,0) and (0,-1,0) give 0 and do
                            // not.
                            if (Math.Abs(Vect3.Dot(ridgeDirSum, reference)) >= 0.9999)
                                foreach (WireframeEdge e in v.Edges)
                                {
                                    WireframeEdge edge = e;
                                    if (edge != null && IsVertical(edge))
                                    {
                                        edge.Mirrored = true;
                                    }
                                }
                        }
                    }
            }
        }
    }
}
