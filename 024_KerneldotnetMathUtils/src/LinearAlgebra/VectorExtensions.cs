/*
 * Extension methods that convert any IVector into the double-based Vect2, Vect3 and Vect4 types,
 * and find its largest or smallest coordinate.
 */
namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    public static class VectorExtensions
    {
        public static Vect2 ToVect2(this IVector vec)
        {
            return new Vect2(vec);
        }

        public static Vect3 ToVect3(this IVector vec)
        {
            return new Vect3(vec);
        }

        public static Vect4 ToVect4(this IVector vec)
        {
            return new Vect4(vec);
        }

        /// <summary>
        /// Always compares all four of X, Y, Z and W, whatever DimensionCount is.
        /// </summary>
        public static double MaxCoord(this IVector v)
        {
            return BaseMath.Max(v.X, v.Y, v.Z, v.W);
        }

        public static double MinCoord(this IVector v)
        {
            return BaseMath.Min(v.X, v.Y, v.Z, v.W);
        }
    }
}
