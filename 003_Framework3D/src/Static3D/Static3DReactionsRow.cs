/*
 * Holds one row of reactions at a given distance: its supports and the minimum and maximum
 * reaction vectors for the row.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Collections.Generic;

namespace Framework3D.Static3D
{
    public class Static3DReactionsRow
    {
        public double Distance { get; set; }
        public List<Static3DReactionsSupport> Supports { get; private set; }
        public Vect3 ReactionMin;
        public Vect3 ReactionMax;
        
        /// <summary>
        /// Both reaction vectors start at Vect3(0) and the support list starts empty.
        /// </summary>
        public Static3DReactionsRow(double distance)
        {
            Distance = distance;
            Supports = new List<Static3DReactionsSupport>();
            ReactionMin = new Vect3(0);
            ReactionMax = new Vect3(0);
        }
    }
}
