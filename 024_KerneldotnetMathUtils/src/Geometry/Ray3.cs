/*
 * Represents a half-line in 3D as a start point and a normalized direction, with the per-axis
 * inverse direction cached for box tests. The constructor fills all three fields, and Reversed
 * builds a new ray through it so the cached inverse stays in step with Direction. The type
 * supports approximate equality, axis projection, a slab-style test against an axis-aligned box
 * and point containment. Point containment also reports the parameter t, the distance along
 * Direction from Start to the point.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public struct Ray3 : IEquatable<Ray3>
    {
        public Vect3 Start;
        public Vect3 Direction;
        /// <summary>
        /// Cached by the constructor and read only by Intersects. A ray built without that
        /// constructor leaves this field zeroed.
        /// </summary>
        public Vect3 InverseDirection;
        public Line3 Line
        {
            get { return new Line3(Start, Direction); }
        }
        
        /// <summary>
        /// Keeps the same Start and flips the direction, so the constructor recomputes
        /// InverseDirection for the new direction.
        /// </summary>
        public Ray3 Reversed { get{ return new Ray3(Start, -Direction);} }
        
        public Ray3(Vect3 pStart, Vect3 pDirection)
        {
            Start = pStart;
            Direction = Vect3.Normalize(pDirection);
            InverseDirection = Vect3.InverseSafe(Direction, ref ApproximateComparer.Default);
        }
        
        /// <summary>
        /// Looser than Equals: starts only need to lie on the same line, not coincide. Rays (0,0,0)
        /// and (2,0,0), both pointing along +x, compare == but not Equals.
        /// </summary>
        public static bool operator ==(Ray3 left, Ray3 right)
        {
            return ApproximateComparer.Default.Equals(ref left.Direction, ref right.Direction) &&
                   left.Line.ContainsPoint(right.Start);
        }

        public static bool operator !=(Ray3 left, Ray3 right)
        {
            return !ApproximateComparer.Default.Equals(ref left.Direction, ref right.Direction) ||
                   !left.Line.ContainsPoint(right.Start);
        }

        public bool Equals(Ray3 other)
        {
            return ApproximateComparer.Default.Equals(ref Direction, ref other.Direction) &&
                   Start.ApproximateEquals(ref other.Start);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return GetType() == obj.GetType() && Equals((Ray3) obj);
        }

        /// <summary>
        /// Hashes exact components, while Equals compares approximately, so two rays that are
        /// Equals may still hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCodeUtil.Hash(
                Start.x, Start.y, Start.z,
                Direction.x, Direction.y, Direction.z);
        }

        public override string ToString()
        {
            return string.Format("Start: {0}; Dir: {1}", Start, Direction);
        }

        /// <summary>
        /// Returns the unsigned distance from Start to p. It matches t only for points on the ray,
        /// since Direction was normalized and the sign is lost.
        /// </summary>
        public double GetParameterFromPoint(Vect3 p)
        {
            return (p - Start).Length;
        }

        public Vect3 GetPointFromParameter(double t)
        {
            return Start + t*Direction;
        }
        
        /// <summary>
        /// Projects the ray onto one axis. With Start.x = 3 and Direction.x = -0.6, the X interval
        /// runs from negative infinity to 3. A zero component gives the single value at Start.
        /// </summary>
        public Interval IntervalOnAxis(Axis axis)
        {
            double start;
            int sign;
            switch (axis)
            {
                case Axis.X:
                    sign = Math.Sign(Direction.x); 
                    start = Start.x;
                    break;
                case Axis.Y:
                    sign = Math.Sign(Direction.y);
                    start = Start.y;
                    break;
                case Axis.Z:
                    sign = Math.Sign(Direction.z);
                    start = Start.z;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("axis", axis, null);
            }
            // Math.Sign yields only -1, 0 or 1, and it throws on NaN before reaching this switch.
            switch (sign)
            {
                case -1:
                    return new Interval(double.NegativeInfinity, start);
                case 0:
                    return new Interval(start, start);
                case 1:
                    return new Interval(start, double.PositiveInfinity);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        /// <summary>
        /// Slab test that clips [tmin, tmax] against the x, y and z slabs in turn. For example, box
        /// x from 2 to 5, Start.x = 0 and InverseDirection.x = 1 give tx1 = 2 and tx2 = 5.
        /// </summary>
        public bool Intersects(ref AABB3 box, ref ApproximateComparer apx)
        {
            double tx1 = (box.Min.x - Start.x)*InverseDirection.x;
            double tx2 = (box.Max.x - Start.x)*InverseDirection.x;

            double tmin = Math.Min(tx1, tx2);
            double tmax = Math.Max(tx1, tx2);

            double ty1 = (box.Min.y - Start.y)*InverseDirection.y;
            double ty2 = (box.Max.y - Start.y)*InverseDirection.y;

            tmin = Math.Max(tmin, Math.Min(ty1, ty2));
            tmax = Math.Min(tmax, Math.Max(ty1, ty2));

            double tz1 = (box.Min.z - Start.z)*InverseDirection.z;
            double tz2 = (box.Max.z - Start.z)*InverseDirection.z;

            tmin = Math.Max(tmin, Math.Min(tz1, tz2));
            tmax = Math.Min(tmax, Math.Max(tz1, tz2));

            // A negative tmax means the box lies wholly behind Start. The tmax >= tmin check means
            // the three slab ranges still overlap.
            return !apx.IsNegative(tmax) && apx.IsGreaterOrEqual(tmax, tmin);
        }

        public bool Intersects(AABB3 box, ref ApproximateComparer apx)
        {
            return Intersects(ref box, ref apx);
        }

        public bool ContainsPoint(Vect3 point)
        {
            return ContainsPoint(ref point);
        }

        public bool ContainsPoint(Vect3 point, out double t)
        {
            return ContainsPoint(ref point, ref ApproximateComparer.Default, out t);
        }

        public bool ContainsPoint(ref Vect3 point)
        {
            double t;
            return ContainsPoint(ref point, ref ApproximateComparer.Default, out t);
        }

        public bool ContainsPoint(ref Vect3 point, out double t)
        {
            return ContainsPoint(ref point, ref ApproximateComparer.Default, out t);
        }

        /// <summary>
        /// Uses the first direction component that is not near zero to solve for t, then checks
        /// that the remaining components agree. Start (0,0,0), Direction (0,0.6,0.8) and point
        /// (0,3,4) give t = 3/0.6 = 5, then 0.8*5 = 4 matches, so the result is true with t = 5.
        /// </summary>
        public bool ContainsPoint(ref Vect3 point, ref ApproximateComparer apx, out double t)
        {
            Vect3 d0 = (point - Start);
            // t stays 0 on every early return, including the true results where the offset along
            // the solving axis is zero.
            t = 0;
            // Near-zero tests here use the default comparer, while the sign and equality checks on
            // t use the apx argument.
            if (ApproximateComparer.Default.IsZero(Direction.x))
            {
                if (!ApproximateComparer.Default.IsZero(d0.x))
                {
                    return false;
                }
                if (ApproximateComparer.Default.IsZero(Direction.y))
                {
                    if (!ApproximateComparer.Default.IsZero(d0.y))
                    {
                        return false;
                    }
                    if (ApproximateComparer.Default.IsZero(Direction.z))
                    {
                        return !ApproximateComparer.Default.IsZero(d0.z);
                    }
                    if (ApproximateComparer.Default.IsZero(d0.z))
                    {
                        return true;
                    }
                    t = d0.z / Direction.z;
                    return apx.IsPositive(t);
                }
                if (ApproximateComparer.Default.IsZero(d0.y))
                {
                    return ApproximateComparer.Default.IsZero(d0.z);
                }
                t = d0.y / Direction.y;
                return apx.IsPositive(t) && apx.Equals(Direction.z * t, d0.z);
            }
            // With a zero offset on the solving axis, the point can lie on the ray only if it
            // coincides with Start.
            if (ApproximateComparer.Default.IsZero(d0.x))
            {
                return ApproximateComparer.Default.IsZero(d0.y) && ApproximateComparer.Default.IsZero(d0.z);
            }
            t = d0.x / Direction.x;
            return apx.IsPositive(t) && apx.Equals(Direction.y * t, d0.y) && apx.Equals(Direction.z * t, d0.z);
        }
    }
}
