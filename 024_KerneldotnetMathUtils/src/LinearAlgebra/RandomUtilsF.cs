/*
 * Extension methods on Random that fill 3D and 2D vectors with NextDouble values, each in [0,1).
 * They round each component to the given digit count unless the default int.MaxValue is passed,
 * which leaves the values unrounded.
 */
using System;

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
    public static class RandomUtilsF
    {
        public static Vect3F NextVect3(this Random random, int roundingDigits = int.MaxValue)
        {
            Vect3F result = new Vect3F(random.NextDouble(), random.NextDouble(), random.NextDouble());
            // int.MaxValue serves as the "no rounding" value, so any other count, including 0,
            // rounds every component.
            if (roundingDigits != int.MaxValue)
            {
                result.x = MathX.Round(result.x, roundingDigits);
                result.y = MathX.Round(result.y, roundingDigits);
                result.z = MathX.Round(result.z, roundingDigits);
            }
            return result;
        }

        public static Vect2F NextVect2(this Random random, int roundingDigits = int.MaxValue)
        {
            Vect2F result = new Vect2F(random.NextDouble(), random.NextDouble());
            if (roundingDigits != int.MaxValue)
            {
                result.x = MathX.Round(result.x, roundingDigits);
                result.y = MathX.Round(result.y, roundingDigits);
            }
            return result;
        }
    }
}
