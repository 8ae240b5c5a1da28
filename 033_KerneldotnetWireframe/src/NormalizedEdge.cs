/*
 * Wraps a wireframe edge as a unit direction seen from one of its vertices, plus a 2D projected
 * copy that other code fills in, and offers tests for horizontal and collinear directions and an
 * angular ordering of the projected vectors.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;

namespace Kernel.dotnet.Wireframe
{
    public class NormalizedEdge
    {
        public Vect3 m_normalizedEdge;
        public Vect3 m_projectedEdge;
        public WireframeEdge m_edge;

        /// <summary>
        /// Points the direction away from the given vertex; if the vertex is neither end, the else
        /// branch still yields the end-to-start direction.
        /// </summary>
        public NormalizedEdge(WireframeEdge edge, WireframeVertex vertex)
        {
            this.m_edge = edge;

            if (m_edge.OrientedStartVertex == vertex)
            {
                m_normalizedEdge =m_edge.OrientedEndVertex.Coords - m_edge.OrientedStartVertex.Coords  ;
            }
            else
            {
                m_normalizedEdge = m_edge.OrientedStartVertex.Coords - m_edge.OrientedEndVertex.Coords;
            }

            m_normalizedEdge.Normalize();
        }

        public bool IsHorizontal()
        {
            return Math.Abs(m_normalizedEdge.z) < 0.00001;
        }

        public bool RunThrough(NormalizedEdge edge)
        {
            // True for parallel or opposite directions, within about 0.8 degrees of each other.
            return Math.Abs(Vect3.Dot(edge.m_normalizedEdge, m_normalizedEdge)) > 0.9999;
        }

        /// <summary>
        /// Compares the projected edges by their angle in counter clockwise order.
        /// </summary>
        public static int CompareEnclosingAngleCouterClockwise(NormalizedEdge x, NormalizedEdge y)
        {
            var xval = x.m_projectedEdge;
            xval.Normalize();

            var yval = y.m_projectedEdge;
            yval.Normalize();

           
            // Each angle is measured from +x into [0, 2π): acos gives 0 to π and a negative cross
            // z flips it, so (0,-1,0) maps to 3π/2 rather than π/2.
            var angle1 = Math.Acos(Vect3.Dot(xval, new Vect3(1, 0, 0)));
            var cross1 = Vect3.Cross(new Vect3(1, 0, 0), xval);

            if (cross1.z < 0.0)
                angle1 = 2.0 * Math.PI - angle1;


            var angle2 = Math.Acos(Vect3.Dot(yval, new Vect3(1, 0, 0)));
            var cross2 = Vect3.Cross(new Vect3(1, 0, 0), yval);

            if (cross2.z < 0.0)
                angle2 = 2.0 * Math.PI - angle2;
          

            if (angle1 > angle2)
                return 1;


            if (angle1 < angle2)
                return -1;


            return 0;
        }
         
    }
}
