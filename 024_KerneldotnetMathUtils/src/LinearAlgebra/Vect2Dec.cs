using System;
using System.Diagnostics.Contracts;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    /// <summary>
    /// Decimal counterparts of Math functions, used by Vect2Dec.
    /// </summary>
    public static class ExtendMath
    {
        /// <summary>
        /// The decimal version of Math.Sqrt
        /// </summary>
        /// <param name="x">Value whose square root is to be found.</param>
        /// <param name="epsilon">The iteration stops once two successive approximations differ by no more than this value.</param>
        /// <returns>Returns the square root of the value that was passed in.</returns>
        public static decimal Sqrt(decimal x, decimal epsilon = 0.000000000000000000000001M)
        {
            // A negative input returns 0 instead of throwing.
            if (x < 0) return 0.0M;
            // Seeds from the double square root, then refines with Newton steps, current =
            // (previous + x / previous) / 2. The loop ends once two successive values differ by no
            // more than epsilon, or once that difference stops shrinking because of decimal rounding.
            decimal current = (decimal)Math.Sqrt((double)x), previous, diff, previousDiff = decimal.MaxValue;
            do
            {
                previous = current;
                // x = 0 seeds 0, and returning here avoids dividing by zero.
                if (previous == 0.0M)
                {
                    return 0;
                }
                current = (previous + x / previous) / 2;
                diff = Abs(previous - current);
                if (diff >= previousDiff)
                {
                    break;
                }
                previousDiff = diff;
            }
            while (diff > epsilon);
            return current;
        }

        /// <summary>
        /// The decimal version of Math.Abs
        /// </summary>
        /// <param name="x">Value whose absolute value it is required.</param>
        /// <returns>Returns the absolute value (positive) of the value passed in.</returns>
        public static decimal Abs(decimal x)
        {
            if (x < 0)
                return -x;
            return x;
        }
    }

    /// <summary>
    /// Decimal counterpart of Vect2 with only basic arithmetic, length and normalisation.
    /// </summary>
    public struct Vect2Dec
    {
        public decimal x;

        public decimal y;

        public Vect2Dec(Vect2Dec v)
        {
            x = v.x;
            y = v.y;
        }

        public Vect2Dec(Vect2 v)
        {
            // The double-to-decimal cast throws OverflowException for NaN, infinities and values
            // outside the decimal range.
            x = (decimal)v.x;
            y = (decimal)v.y;
        }

        public Vect2Dec(decimal x, decimal y)
        {
            this.x = x;
            this.y = y;
        }

        #region Operators
        public static Vect2Dec operator +(Vect2Dec v1, Vect2Dec v2)
        {
            return new Vect2Dec(v1.x + v2.x, v1.y + v2.y);
        }

        public static Vect2Dec operator -(Vect2Dec v1, Vect2Dec v2)
        {
            return new Vect2Dec(v1.x - v2.x, v1.y - v2.y);
        }

        public static Vect2Dec operator *(Vect2Dec v, decimal s)
        {
            return new Vect2Dec(v.x * s, v.y * s);
        }

        public static Vect2Dec operator *(decimal s, Vect2Dec v)
        {
            return new Vect2Dec(v.x * s, v.y * s);
        }

        public static Vect2Dec operator /(Vect2Dec v, decimal d)
        {
            return new Vect2Dec(v.x / d, v.y / d);
        }

        public static Vect2Dec operator -(Vect2Dec v)
        {
            return new Vect2Dec(-v.x, -v.y);
        }
        #endregion

        public void Normalize()
        {
            // For a zero vector Sqrt returns 0, and the decimal division throws
            // DivideByZeroException.
            decimal n = 1.0M / ExtendMath.Sqrt(x * x + y * y);
            x *= n;
            y *= n;
        }

        public Vect2Dec Normalized
        {
            get
            {
                // Same as Normalize: a zero vector throws DivideByZeroException.
                decimal n = 1.0M / ExtendMath.Sqrt(x * x + y * y);
                return new Vect2Dec(x * n, y * n);
            }
        }

        public decimal Length
        {
            get
            {
                return ExtendMath.Sqrt(x * x + y * y);
            }
        }
    }
}
