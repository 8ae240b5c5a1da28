/*
 * Describes a chain of wireframe edges by its start and end coordinates, end ids and an infill
 * flag.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;

namespace Framework3D.Static3D
{
    class Static3DEdge
    {
        public List<WireframeEdge> Edges;
        public Vect3 Start;
        public int StartId;
        public Vect3 End;
        public int EndId;
        public bool IsInfillInternal;

        public Static3DEdge()
        {
        }
        /// <summary>
        /// Wraps one edge, taking its oriented start and end coordinates; StartId and EndId stay 0
        /// until set.
        /// </summary>
        public Static3DEdge(WireframeEdge edge)
        {
            Edges = new List<WireframeEdge>() { edge };
            Start = edge.OrientedStartVertex.Coords;
            End = edge.OrientedEndVertex.Coords;
            IsInfillInternal = false;
        }
    }
}
