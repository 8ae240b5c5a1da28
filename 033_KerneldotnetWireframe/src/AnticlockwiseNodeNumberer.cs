/*
 * Orders the edges meeting at a vertex and writes that order back into the vertex's EndEdges.
 * UpdateNumbering projects the edges and sorts them with the anticlockwise comparison. It then
 * rotates the list so the edge closest to horizontal comes first, and copies the list into
 * EndEdges slot by slot.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;

namespace Kernel.dotnet.Wireframe
{
    public class AnticlockwiseNodeNumberer : NodeNumberer
    {
        public AnticlockwiseNodeNumberer() : base()
        { 
        }

        public AnticlockwiseNodeNumberer(WireframeVertex vertex)
            : base(vertex)
        {
        }

        public override bool IsNumberingValid()
        {
            return true;
        }

        public override void UpdateNumbering()
        {
            List<NormalizedEdge> sortedEdges = NormalizedEdges;
            Compute2DProjection(sortedEdges);

            sortedEdges.Sort((NormalizedEdge x, NormalizedEdge y) =>
            {
                return NormalizedEdge.CompareEnclosingAngleCouterClockwise(x, y);
            });

            NormalizedEdge mostHorizontalEdge = GetMostHorizontal(sortedEdges);
            if (mostHorizontalEdge != null)
            {
                // The cyclic rotation keeps the sorted order and changes only the starting edge.
                // For example, [A, B, C, D] with C most horizontal becomes [C, D, A, B]. The loop
                // ends because the chosen edge comes from this same list.
                while (sortedEdges[0] != mostHorizontalEdge)
                {
                    NormalizedEdge first = sortedEdges[0];
                    sortedEdges.RemoveAt(0);
                    sortedEdges.Add(first);
                }
            }

            UpdateNumberedEdges(sortedEdges);
        }

        protected void UpdateNumberedEdges(List<NormalizedEdge> edges)
        {
            // Slot i of EndEdges is overwritten with the edge at position i, so EndEdges needs at
            // least as many entries as the list.
            for (int i = 0; i < edges.Count; ++i)
            {
                m_vertex.EndEdges[i] = edges[i].m_edge;
            }
        }

        public NormalizedEdge GetMostHorizontal(List<NormalizedEdge> edges)
        {
            if (edges.Count > 0)
            {
                // Use dot with z axis to find the more or less horizontal edge
                double minDot = Math.Abs(Vect3.Dot(edges[0].m_normalizedEdge, new Vect3(0.0, 0.0, 1.0)));
                int mostHorizontalIndex = 0;
                // The smallest absolute dot product with Z marks the edge nearest to perpendicular
                // to Z. On a tie the earlier edge wins, because only a strictly smaller value
                // replaces it.
                for (int i = 1; i < edges.Count; ++i)
                {
                    double dot = Math.Abs(Vect3.Dot(edges[i].m_normalizedEdge, new Vect3(0.0, 0.0, 1.0)));
                    if (dot < minDot)
                    {
                        minDot = dot;
                        mostHorizontalIndex = i;
                    }
                }

                return edges[mostHorizontalIndex];
            }
            return null;
        }
    }

}
