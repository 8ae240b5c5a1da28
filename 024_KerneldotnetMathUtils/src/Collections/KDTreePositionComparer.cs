/*
 * Orders or equates positions by one coordinate, picked by Index, as needed when splitting points
 * along an axis. The static constructor reads the dimension count from a default TPosition and
 * points GetCoord and SquaredDistance at the vector's own methods. It then sets the delegates of
 * the Vect2, Vect3 and Vect4 closed types to read fields directly. These are public static fields
 * of each closed generic type, so a reassignment affects every user of that TPosition.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Collections
{
    public class KDTreePositionComparer<TPosition> : IComparer<TPosition>, IEqualityComparer<TPosition> where TPosition : IVector, new()
    {
        /// <summary>
        /// Read once from a freshly constructed TPosition.
        /// </summary>
        internal static int Dimensions;

        public static Func<TPosition, int, double> GetCoord;

        public static Func<TPosition, TPosition, double> SquaredDistance;

        static KDTreePositionComparer()
        {
            KDTreePositionComparer<TPosition>.Dimensions = new TPosition().DimensionCount;
            KDTreePositionComparer<TPosition>.SquaredDistance = ((TPosition v1, TPosition v2) => v1.SquaredDistanceTo(v2));
            KDTreePositionComparer<TPosition>.GetCoord = ((TPosition v, int i) => v.GetCoord(i));
            KDTreePositionComparer<Vect2>.SquaredDistance = ((Vect2 vect2, Vect2 vect3) => Vect2.SquaredDistance(ref vect2, ref vect3));
            // For Vect2, index 0 gives x and any other index gives y.
            KDTreePositionComparer<Vect2>.GetCoord = ((Vect2 v, int i) => (i != 0) ? v.y : v.x);
            KDTreePositionComparer<Vect3>.SquaredDistance = ((Vect3 vect3, Vect3 vect4) => Vect3.SquaredDistance(ref vect3, ref vect4));
            // For Vect3, index 0 gives x, 1 gives y, and anything else gives z.
            KDTreePositionComparer<Vect3>.GetCoord = ((Vect3 v, int i) => (i == 0) ? v.x : ((i != 1) ? v.z : v.y));
            KDTreePositionComparer<Vect4>.SquaredDistance = ((Vect4 vect4, Vect4 vect5) => Vect4.SquaredDistance(ref vect4, ref vect5));
            // For Vect4, index 0 gives x, 1 gives y, 2 gives z, and anything else gives w.
            KDTreePositionComparer<Vect4>.GetCoord = ((Vect4 v, int i) => (i == 0) ? v.x : ((i == 1) ? v.y : ((i != 2) ? v.w : v.z)));
        }

        /// <summary>
        /// Axis used by Compare and Equals. It defaults to 0.
        /// </summary>
        public int Index { get; set; }

        public int Compare(TPosition x, TPosition y)
        {
            return KDTreePositionComparer<TPosition>.GetCoord(x, this.Index).CompareTo(KDTreePositionComparer<TPosition>.GetCoord(y, this.Index));
        }

        /// <summary>
        /// Only the coordinate on Index is compared, while GetHashCode uses the whole position's
        /// own hash.
        /// </summary>
        public bool Equals(TPosition x, TPosition y)
        {
            return KDTreePositionComparer<TPosition>.GetCoord(x, this.Index) == KDTreePositionComparer<TPosition>.GetCoord(y, this.Index);
        }

        public int GetHashCode(TPosition obj)
        {
            return obj.GetHashCode();
        }
    }
}
