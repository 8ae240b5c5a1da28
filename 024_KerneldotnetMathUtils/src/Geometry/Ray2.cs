using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {

    // should not be derived from LineSegment as passing around a ray can accidentally be handled as a line segment, but we cannot restrict opearations
    public class Ray2 : LineSegment2 {

        /// <summary>
        /// Componentwise inverse of the unit direction, cached for the slab test; an axis-parallel
        /// ray has an infinite component here.
        /// </summary>
        public Vect2 InverseDirection;
            
        /// <exception cref="ArgumentException">when start.ApproximateEquals(end)</exception>
        public Ray2(Vect2 start, Vect2 anyPointOtherThanStart) : base(start, anyPointOtherThanStart) {
            // The base constructor runs first, so this check follows creating the segment and
            // rejects a ray with no direction.
            if(ApproximateComparer.Default.Equals(start, anyPointOtherThanStart))
                throw new ArgumentException("Can not create a ray from a single point! Need at least two different points", nameof(anyPointOtherThanStart));
            InverseDirection = NormalizedDirectionVector.Inverse;
        }
        public Ray2(IBoundedCurve2 boundedCurve) : this(boundedCurve.Start, boundedCurve.End) { }

        public static Ray2 FromStartDir(Vect2 start, Vect2 dir) => new Ray2(start, start + dir);

        public override bool ContainsPoint(Vect2 pPoint) => CurveContainsPoint(pPoint, ref ApproximateComparer.Default);

        public override bool CurveContainsPoint(Vect2 point, ref ApproximateComparer apx) => CurveContainsPoint(point, ref apx, out _);

        public bool CurveContainsPoint(Vect2 point, ref ApproximateComparer apx, out double t) {
            Vect2 delta = point - Start;
            t = 0;
            // contains point?
            if(ApproximateComparer.Default.IsZero(DirectionVector.x)) {
                // With vertical direction, the x offset alone decides: any horizontal offset
                // cannot lie on the ray.
                if(!ApproximateComparer.Default.IsZero(delta.x)) { // 1. ray is vertical and different x => not vertical line
                    return false;
                } else {
                    if(ApproximateComparer.Default.IsZero(DirectionVector.y)) { // 2. ray is point at start
                        // Only reached when both direction components are about zero; as written
                        // it returns true when the offsets differ in y.
                        return !ApproximateComparer.Default.IsZero(delta.y);
                    } else if(ApproximateComparer.Default.IsZero(delta.y)) { // 3. ray is vertical through point
                        return true;
                    } else {
                        t = delta.y / DirectionVector.y;
                        // The parameter t must be positive for the point to lie ahead of Start,
                        // not behind it.
                        return apx.IsPositive(t);
                    }
                }
            } else if(ApproximateComparer.Default.IsZero(delta.x)) { // check if delta is zero vector
                // A non-vertical ray meets the line x = Start.x only at Start itself.
                return ApproximateComparer.Default.IsZero(delta.y);
            } else { // general case
            
                // t scales the direction to reach the point's x; the y check then confirms the
                // point is on the line, e.g. direction (2,1), delta (4,2) gives t = 2 and y 1*2 =
                // 2.
                t = delta.x / DirectionVector.x;
                return apx.IsPositive(t) && apx.Equals(DirectionVector.y * t, delta.y);
            }
        }

        public override string ToString() => $"[{nameof(Ray2)} {Start} -- {End} ---> INF]";

        #region IIntersectable

        /// <summary>
        /// Double dispatch: the other curve calls back its overload for Ray2, so the pairing is
        /// picked by both concrete types.
        /// </summary>
        public override Intersection Intersect(ICurve2 other, ref ApproximateComparer apx) => other.Intersect(this, ref apx);

        #endregion

        #region Visitor

        public override Intersection Intersect(Arc arc, ref ApproximateComparer apx) => IntersectionUtil.Intersect(this, arc);
        public override Intersection Intersect(LineSegment2 segment, ref ApproximateComparer apx) => IntersectionUtil.Intersect(this, segment, ref apx);
        public override Intersection Intersect(Line2 line, ref ApproximateComparer apx) => IntersectionUtil.Intersect(this, line, ref apx);
        /// <summary>
        /// The other ray is passed as a segment, so it is intersected only as its bounded part
        /// rather than as an unbounded ray.
        /// </summary>
        public override Intersection Intersect(Ray2 ray, ref ApproximateComparer apx) => IntersectionUtil.Intersect(this, ray, ref apx);
        public override Intersection Intersect(Circle circle, ref ApproximateComparer apx) => IntersectionUtil.Intersect(this, circle);

        #endregion
        #region AABB

        /// <summary>
        /// Ref variant avoids copying the box struct; its body matches the by-value overload and
        /// both need to stay the same.
        /// </summary>
        public bool Intersects(ref AABB2 box, ref ApproximateComparer apx) { // Slab algorithm
            double intervalXDimA = (box.Min.x - Start.x) * InverseDirection.x; // signed parameter t where the ray first crosses the x-dimension of the box
            double intervalXDimB = (box.Max.x - Start.x) * InverseDirection.x;
            double interMin = Math.Min(intervalXDimA, intervalXDimB);
            double interMax = Math.Max(intervalXDimA, intervalXDimB);
            double intervalYDimA = (box.Min.y - Start.y) * InverseDirection.y; // signed parameter t where the ray crosses the y-dimension of the box
            double intervalYDimB = (box.Max.y - Start.y) * InverseDirection.y;
            // Entry is the later of the x- and y-slab entries and exit the earlier of the exits;
            // the box is hit when entry is not after exit.
            interMin = Math.Max(interMin, Math.Min(intervalYDimA, intervalYDimB)); // y-dir contribution to half-open interval with beginning of new x-dim interval is greater of previous value and y-min value
            interMax = Math.Min(interMax, Math.Max(intervalYDimA, intervalYDimB));
            // result for line intersection = !(max < t1 || min > t2), we know line intersection exists => check if t1 = trueMax >= min = t2
            // result for ray intersection: ray direction matters -> t is positive
            return !apx.IsNegative(interMax) && apx.IsGreaterOrEqual(interMax, interMin);
        }
        public bool Intersects(AABB2 box, ref ApproximateComparer apx) { // Slab algorithm
            double intervalXDimA = (box.Min.x - Start.x) * InverseDirection.x; // signed parameter t where the ray first crosses the x-dimension of the box
            double intervalXDimB = (box.Max.x - Start.x) * InverseDirection.x;
            double interMin = Math.Min(intervalXDimA, intervalXDimB);
            double interMax = Math.Max(intervalXDimA, intervalXDimB);
            double intervalYDimA = (box.Min.y - Start.y) * InverseDirection.y; // signed parameter t where the ray crosses the y-dimension of the box
            double intervalYDimB = (box.Max.y - Start.y) * InverseDirection.y;
            interMin = Math.Max(interMin, Math.Min(intervalYDimA, intervalYDimB)); // y-dir contribution to half-open interval with beginning of new x-dim interval is greater of previous value and y-min value
            interMax = Math.Min(interMax, Math.Max(intervalYDimA, intervalYDimB));
            // result for line intersection = !(max < t1 || min > t2), we know line intersection exists => check if t1 = trueMax >= min = t2
            // result for ray intersection: ray direction matters -> t is positive
            return !apx.IsNegative(interMax) && apx.IsGreaterOrEqual(interMax, interMin);
        }

        #endregion
    }

}
