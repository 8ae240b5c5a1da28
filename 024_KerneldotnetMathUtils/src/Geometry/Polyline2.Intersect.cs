/*
 * Intersects a polyline with another curve by testing its segments in stored order. It returns the
 * first result that is not None, and later segments are not tested.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {

    public partial class Polyline2 {

        // The first segment, in order, that meets the other curve gives the intersection.
        public Intersection Intersect(ICurve2 other, ref ApproximateComparer apx) {
            foreach(var segment in _segments) {
                // The other curve computes the result. apx is passed by ref, so the same comparer
                // carries through every segment test.
                var intersection = other.Intersect(segment, ref apx);
                if(intersection.IntersectionType != IntersectionType.None) return intersection;
            }
            return Intersection.None;
        }

        /// <summary>
        /// The cast selects the ICurve2 overload above; without it, this call would resolve to
        /// itself.
        /// </summary>
        public Intersection Intersect(LineSegment2 segment, ref ApproximateComparer apx) => Intersect((ICurve2)segment, ref apx);
        public Intersection Intersect(Line2 line, ref ApproximateComparer apx) => Intersect((ICurve2)line, ref apx);
        public Intersection Intersect(Ray2 ray, ref ApproximateComparer apx) => Intersect((ICurve2)ray, ref apx);
        public Intersection Intersect(Circle circle, ref ApproximateComparer apx) => Intersect((ICurve2)circle, ref apx);
        public Intersection Intersect(Arc arc, ref ApproximateComparer apx) => Intersect((ICurve2)arc, ref apx);
    }
}
