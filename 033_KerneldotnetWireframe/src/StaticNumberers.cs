/*
 * Assigns each wireframe node's edges to fixed end-edge slots by a geometric heuristic: edges
 * become unit directions leaving the node, are split into mostly-vertical and other edges, are
 * ordered by OrderNum, then copied into slots 0 to 3 in an order chosen by the orientation. Slots
 * 4 to 7 are cleared and the node's automatic mode is switched off, so the result stands as a
 * manual numbering.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe
{
    public static class StaticNumberers
    {
        public enum NumbererOrientation
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Applies the heuristic in the Node heuristic case.
        /// </summary>
        public static void SimpleNumberer(this List<WireframeVertex> nodes, NumbererOrientation orientation)
        {

            foreach (var node in nodes)
            {
                SimpleNumberer(node, orientation);
            }
        }

        /// <summary>
        /// Applies the heuristic in the Node heuristic case.
        /// </summary>
        public static void SimpleNumberer(WireframeVertex node, NumbererOrientation orientation)
        {
            List<NormalizedEdge> normalizedEdges = new List<NormalizedEdge>();

            foreach (var edge in node.Edges)
            {
                normalizedEdges.Add(new NormalizedEdge(edge,node));
            }

            int horizontalNumber = 0;
            int verticalCumul = 0;
            // Slots 0 and 1 take mostly-vertical edges and slots 2 and 3 the others, so the layout
            // holds at most two of each kind; unfilled slots stay null.
            var numberedEdges = new NormalizedEdge[4];

            foreach (var normalizedEdge in normalizedEdges)
            {
                if (normalizedEdge.m_edge.IsMostlyVertical)
                {
                    numberedEdges[verticalCumul] = normalizedEdge;
                    verticalCumul++;
                }
                else
                {
                    numberedEdges[2 + horizontalNumber] = normalizedEdge;
                    horizontalNumber++;
                }
            }

            OrderNum(numberedEdges,node);

            if (orientation == NumbererOrientation.Horizontal)
            {
                // Horizontal order puts the non-vertical pair first in reverse, then the vertical
                // pair; null slots carry through as null end edges.
                node.EndEdges[0] = numberedEdges[3]?.m_edge;
                node.EndEdges[1] = numberedEdges[2]?.m_edge;
                node.EndEdges[2] = numberedEdges[0]?.m_edge;
                node.EndEdges[3] = numberedEdges[1]?.m_edge;
            }
            else
            {
                for(int i = 0; i < 4; ++i)
                {
                    node.EndEdges[i] = numberedEdges[i]?.m_edge;
                }
            }
            

            for (int i = 4; i < 8; ++i)
            {
                node.EndEdges[i] = null;
            }

            node.EndEdges.AutomaticMode = false;
        }

        public static void OrderNum(NormalizedEdge[] numberedEdges,WireframeVertex node)
        {
            // Puts the downward vertical edge first: with z values 0.8 and -0.9 the two swap, so
            // slot 0 holds the -0.9 edge.
            if (numberedEdges[0] != null && numberedEdges[1] != null)
                if (numberedEdges[0].m_normalizedEdge.z > numberedEdges[1].m_normalizedEdge.z)
                {
                    var temp1 = numberedEdges[0];
                    numberedEdges[0] = numberedEdges[1];
                    numberedEdges[1] = temp1;
                }

            // check orientation
            if (numberedEdges[0] != null && numberedEdges[2] != null)
            {
                Vect3 normal = new Vect3();

                if (numberedEdges[1] != null)
                    normal = Vect3.Cross(numberedEdges[0].m_normalizedEdge, numberedEdges[1].m_normalizedEdge);

                // A non-degenerate normal of the two vertical edges gives a side test for slot 2;
                // if its edge lies on the positive side, slots 2 and 3 swap, which may leave slot
                // 2 null.
                if (normal.Length > 0.0001)
                {
                    normal.Normalize();
                    if (Vect3.Dot(normal, numberedEdges[2].m_normalizedEdge) > 0)
                    {
                        var edgeTmp = numberedEdges[3];
                        numberedEdges[3] = numberedEdges[2];
                        numberedEdges[2] = edgeTmp;
                    }

                }
                else
                {

                    // Collinear vertical edges, such as straight up and straight down, give a
                    // near-zero cross product, so the side is judged against the node normal using
                    // the first vertical edge and slot 2.
                    normal = Vect3.Cross(numberedEdges[0].m_normalizedEdge, numberedEdges[2].m_normalizedEdge);
                    normal.Normalize();


                    if (Vect3.Dot(normal, node.Normal) > 0)
                    {
                        var edgeTmp = numberedEdges[3];
                        numberedEdges[3] = numberedEdges[2];
                        numberedEdges[2] = edgeTmp;
                    }


                }

            }
        }
    }
}
