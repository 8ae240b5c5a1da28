/*
 * Holds a 2D axis-aligned box in float coordinates as a Min and a Max corner, and answers size,
 * containment, overlap and equality queries on it. Construction from points and the static Union
 * both start from inverted extremes and widen them per coordinate, so Min and Max only form a
 * proper box once at least one input is seen. Overlap tests split into one interval test per axis
 * through the private IntersectIntervals helpers. Exact equality, the operators and the hash code
 * all compare coordinates bit-for-bit, while the ApproximateEquals and comparer-based overloads
 * apply a tolerance. Implicit conversions move boxes to and from the double-precision AABB2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;
// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Kernel.dotnet.MathUtils.Geometry {

    [Serializable]
    public struct AABB2F : IApproximateEquatableF<AABB2F> {

        /// <summary>
        /// Минимальный угол
        /// </summary>
        public Vect2F Min;

        /// <summary>
        /// Максимальный угол
        /// </summary>
        public Vect2F Max;

        /// <summary>
        /// TopLeft pairs Min.x with Max.y, so y is taken to grow upward; with Min (0,0) and Max
        /// (4,2) it is (0,2) and BottomRight is (4,0).
        /// </summary>
        public Vect2F TopLeft { get { return new Vect2F(Min.x, Max.y); } }
        public Vect2F BottomRight { get { return new Vect2F(Max.x, Min.y); } }

        public Vect2F Center { get { return (Min + Max) * 0.5f; } }

        public Vect2F Size { get { return new Vect2F(Width, Height); } }

        /// <summary>
        /// Ширина поля (OX)
        /// </summary>		
        public float Width {
            get { return Max.x - Min.x; }
        }

        /// <summary>
        /// Высота поля (OY)
        /// </summary>		
        public float Height {
            get { return Max.y - Min.y; }
        }

        /// <summary>
        /// Arithmetic mean of the two side lengths; a 4 by 2 box gives 3.
        /// </summary>
        public float AverageSize {
            get { return (Width + Height) / 2; }
        }

        public float DiagonalLength {
            get { return MathX.Sqrt(Width * Width + Height * Height); }
        }

        public float Area {
            get { return Width * Height; }
        }

        /// <summary>
        /// A new array on each read, counterclockwise from Min when y grows upward: (Min.x,Min.y),
        /// (Max.x,Min.y), (Max.x,Max.y), (Min.x,Max.y).
        /// </summary>
        public Vect2F[] Corners {
            get {
                return new Vect2F[4] {
                    new Vect2F(Min.x, Min.y),
                    new Vect2F(Max.x, Min.y),
                    new Vect2F(Max.x, Max.y),
                    new Vect2F(Min.x, Max.y)
                };
            }
        }

        public static readonly AABB2F Zero = new AABB2F(Vect2F.Zero, Vect2F.Zero);

        /// <summary>
        /// Min at +infinity and Max at -infinity, so MinCoords/MaxCoords against any real box
        /// return that box's coordinates; Union starts from this value.
        /// </summary>
        public static readonly AABB2F Invalid = new AABB2F(Vect2F.PositiveInfinities, Vect2F.NegativeInfinities);

        /// <summary>
        /// Создает прямоугольное поле из координат вершин
        /// </summary>
        public AABB2F(IEnumerable<Vect2F> vectors) {
            // Start inverted so the first point sets all four bounds; an empty sequence leaves Min
            // at float.MaxValue and Max at float.MinValue, a box with negative width and height.
            Min = new Vect2F(float.MaxValue, float.MaxValue);
            Max = new Vect2F(float.MinValue, float.MinValue);
            foreach (Vect2F a in vectors) {
                if (a.x < Min.x) {
                    Min.x = a.x;
                }
                if (a.y < Min.y) {
                    Min.y = a.y;
                }
                if (a.x > Max.x) {
                    Max.x = a.x;
                }
                if (a.y > Max.y) {
                    Max.y = a.y;
                }
            }
        }

        /// <summary>
        /// Создает прямоугольное поле из 2 векторов
        /// </summary>
        /// <param name="min">минимальный вектор</param>
        /// <param name="max">максимальный вектор</param>
        public AABB2F(Vect2F min, Vect2F max) {
            Min = min;
            Max = max;
        }

        /// <summary>
        /// Each vertex contributes only its Position to the bounds.
        /// </summary>
        public AABB2F(IEnumerable<IVertex2F> vertices) : this(vertices.Select(v => v.Position)) { }

        public AABB2F(params Vect2F[] vectors) : this((IEnumerable<Vect2F>)vectors) { }

        public AABB2F(params IVertex2F[] vertices) : this((IEnumerable<IVertex2F>)vertices) { }

        /// <summary>
        /// Exact coordinate comparison, matching == and GetHashCode so equal boxes hash equally.
        /// </summary>
        public bool Equals(AABB2F other) {
            return Min.EqualsExactly(ref other.Min) && Max.EqualsExactly(ref other.Max);
        }

        public override bool Equals(object obj) {
            if (obj is null) return false;
            return obj is AABB2F && Equals((AABB2F)obj);
        }

        /// <summary>
        /// 397 is an odd multiplier that spreads Min's hash before mixing in Max, so swapped Min
        /// and Max usually hash differently.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                return (Min.GetHashCode() * 397) ^ Max.GetHashCode();
            }
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool ApproximateEquals(AABB2F other) {
            unchecked {
                return Min.ApproximateEquals(ref other.Min) && Max.ApproximateEquals(ref other.Max);
            }
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool ApproximateEquals(AABB2F other, ref ApproximateComparerF apx) {
            unchecked {
                return apx.Equals(ref Min, ref other.Min)
                       && apx.Equals(ref Max, ref other.Max);
            }
        }

        public bool ApproximateEquals(ref AABB2F other) {
            unchecked {
                return Min.ApproximateEquals(ref other.Min) && Max.ApproximateEquals(ref other.Max);
            }
        }

        public bool ApproximateEquals(ref AABB2F other, ref ApproximateComparerF apx) {
            unchecked {
                return apx.Equals(ref Min, ref other.Min)
                       && apx.Equals(ref Max, ref other.Max);
            }
        }

        [Obsolete("Use the one with 'ref' keyword!")]
        public bool EqualsExactly(AABB2F other) {
            unchecked {
                return Min.EqualsExactly(ref other.Min) 
                       && Max.EqualsExactly(ref other.Max);
            }
        }

        public bool EqualsExactly(ref AABB2F other) {
            unchecked {
                return Min.EqualsExactly(ref other.Min)
                       && Max.EqualsExactly(ref other.Max);
            }
        }

        public override string ToString() {
            return string.Format("AABB2 Min: {0} Max: {1}", Min, Max);
        }

        public static bool operator ==(AABB2F bb1, AABB2F bb2) {
            return (bb1.EqualsExactly(ref bb2));
        }

        public static bool operator !=(AABB2F bb1, AABB2F bb2) {
            return !(bb1 == bb2);
        }

        public IntervalF IntervalOnAxis(Axis axis) {
            switch(axis) {
                case Axis.X:
                    return new IntervalF(Min.x, Max.x);
                case Axis.Y:
                    return new IntervalF(Min.y, Max.y);
                default:
                    throw new ArgumentOutOfRangeException("axis", axis, null);
            }
        }

        /// <summary>
        /// The box is grown by eps on every side and the test is strict, so with eps 0 a point on
        /// the boundary is outside; with Min (0,0), Max (1,1) and eps 0.1, (1.05,0.5) is inside.
        /// </summary>
        public bool Contains(Vect2F point, float eps) {
            var p = Min - new Vect2F(eps, eps);
            var pp = Max + new Vect2F(eps, eps);
            return point.x > p.x && point.x < pp.x && point.y > p.y && point.y < pp.y;
        }

        /// <summary>
        /// Boundary points count as inside within the comparer's tolerance.
        /// </summary>
        public bool Contains(Vect2F point, ref ApproximateComparerF apx) {
            return apx.IsGreaterOrEqual(point, Min) && apx.IsLessOrEqual(point, Max);
        }

        /// <summary>
        /// Boundary points, within tolerance, are excluded here, unlike Contains.
        /// </summary>
        public bool ContainsInside(Vect2F point, ref ApproximateComparerF apx) {
            return apx.IsGreater(point, Min) && apx.IsLess(point, Max);
        }

        public bool ContainsInside(Vect2F point) {
            return ContainsInside(point, ref ApproximateComparerF.Default);
        }

        /// <summary>
        /// Inclusive exact test; a box contains itself.
        /// </summary>
        public bool Contains(AABB2F pbox) {
            return pbox.Min.x >= Min.x && pbox.Max.x <= Max.x && pbox.Min.y >= Min.y && pbox.Max.y <= Max.y;
        }
        
        //Оставлен для обратной совместимости, не удалять
        [Obsolete("Use the one with 'ref' keyword!")]
        public bool Intersect(AABB2F pbox) {
            return IntersectIntervals(pbox.Min.x, pbox.Max.x, Min.x, Max.x)
                   && IntersectIntervals(pbox.Min.y, pbox.Max.y, Min.y, Max.y);
        }

        /// <summary>
        /// Touching boxes count as intersecting, because IntersectIntervals uses inclusive
        /// comparisons.
        /// </summary>
        public bool Intersect(ref AABB2F pbox) {
            return IntersectIntervals(pbox.Min.x, pbox.Max.x, Min.x, Max.x)
                   && IntersectIntervals(pbox.Min.y, pbox.Max.y, Min.y, Max.y);
        }

        public bool Intersect(ref AABB2F pbox, ref ApproximateComparerF apx) {
            return IntersectIntervals(pbox.Min.x, pbox.Max.x, Min.x, Max.x, ref apx)
                   && IntersectIntervals(pbox.Min.y, pbox.Max.y, Min.y, Max.y, ref apx);
        }

        public bool IntersectsContour(LineSegment2 segment) {
            return IntersectsContour(segment, ref ApproximateComparer.Default);
        }

        /// <summary>
        /// Checks whether the segment touches the box outline rather than its interior; uses the
        /// double-precision comparer, not ApproximateComparerF.
        /// </summary>
        public bool IntersectsContour(LineSegment2 segment, ref ApproximateComparer apx) {
            int prevOrientation = 0;
            var segmentDir = segment.DirectionVector;

            // A zero-length segment is a point, and it counts only if it lies on one of the four
            // edges.
            if (apx.IsZero(segmentDir)) {
                var point = segment.Start;
                if ((apx.Equals(point.x, Min.x) || apx.Equals(point.x, Max.x))
                    && new Interval(Min.y, Max.y).Contains(point.y)
                    || (apx.Equals(point.y, Min.y) || apx.Equals(point.y, Max.y))
                    && new Interval(Min.x, Max.x).Contains(point.x)) {
                    return true;
                }
                return false;
            }

            // The sign of the 2D cross product tells on which side of the segment's line each
            // corner lies; a change of sign between corners means the line passes through the box.
            foreach (var cp in Corners) {
                var orientation = Math.Sign(segmentDir.x * (cp.y - segment.Start.y) - segmentDir.y * (cp.x - segment.Start.x));
                // The first corner with a nonzero side sets prevOrientation; after that, any
                // corner with another sign, including 0 for a corner on the line, triggers the
                // axis checks.
                if (prevOrientation != 0) {
                    if (orientation != prevOrientation) {
                        var interval1 = new Interval(Min.x, Max.x);
                        var segmentInterval = segment.IntervalOnAxis(Axis.X);
                        // Even when the line crosses the box, the segment must reach the box on
                        // each axis and not lie strictly inside its span on both axes.
                        var interval2 = new Interval(Min.y, Max.y);
                        var segmentInterval2 = segment.IntervalOnAxis(Axis.Y);
                        if (!segmentInterval.DoesIntersect(interval1, ref apx)
                            || !segmentInterval2.DoesIntersect(interval2, ref apx)) {
                            return false;
                        }

                        // If the segment lies strictly inside the box span on both axes it sits in
                        // the interior without reaching the outline, so the result is false.
                        return !(segmentInterval.IsProperSubsetOf(interval1, ref apx)
                                 && segmentInterval2.IsProperSubsetOf(interval2, ref apx));
                    }
                } else {
                    prevOrientation = orientation;
                }
            }
            // All corners on one side of the line, or all on it, so the contour is not crossed.
            return false;
        }

        public bool ContainsSegment(LineSegment2 segment, ref ApproximateComparerF apx) {
            return Contains((Vect2F)segment.Start, ref apx) && Contains((Vect2F)segment.End, ref apx);
        }

        /// <summary>
        /// Axis.X mirrors across the x axis by negating the y range, swapping ends to keep Min
        /// below Max: Min.y 1, Max.y 3 become -3 and -1. Axis.Y does the same for x.
        /// </summary>
        public void Mirror(Axis axis) {
            float tmp;
            switch (axis) {
                case Axis.X:
                    tmp = Min.y;
                    Min.y = -Max.y;
                    Max.y = -tmp;
                    break;
                case Axis.Y:
                    tmp = Min.x;
                    Min.x = -Max.x;
                    Max.x = -tmp;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("axis", axis, null);
            }
        }

        /// <summary>
        /// Both corners move together, so size is unchanged.
        /// </summary>
        public void Translate(Vect2F pOffset) {
            Min += pOffset;
            Max += pOffset;
        }

        public void UnionWith(AABB2 other) {
            UnionWith(ref other);
        }

        /// <summary>
        /// Grows this box in place to cover other; its double coordinates are narrowed to float
        /// first.
        /// </summary>
        public void UnionWith(ref AABB2 other) {
            Min = Vect2F.MinCoords(Min, (Vect2F)other.Min);
            Max = Vect2F.MaxCoords(Max, (Vect2F)other.Max);
        }

        /// <summary>
        /// Меняет местами координаты x и y вершины (Max, Min), если координаты не корректны.
        /// </summary>
        public void FixCoords() {
            // Swaps each axis independently, so a box given by any two opposite corners becomes a
            // valid Min/Max pair.
            float tmp;
            if (Min.x > Max.x) {
                tmp = Min.x;
                Min.x = Max.x;
                Max.x = tmp;
            }
            if (Min.y > Max.y) {
                tmp = Min.y;
                Min.y = Max.y;
                Max.y = tmp;
            }
        }

        /// <summary>
        /// Располагает прямоугольник в центре координат.
        /// </summary>
        public void MoveToOrigin() {
            // Shifts by minus the center, so Min becomes -Size/2 and Max Size/2.
            Translate(-Center);
        }

        public static AABB2F Union(IEnumerable<AABB2F> boxes) {
            // An empty sequence returns Invalid unchanged.
            AABB2F aabb = Invalid;
            foreach (var box in boxes) {
                aabb.Min = Vect2F.MinCoords(box.Min, aabb.Min);
                aabb.Max = Vect2F.MaxCoords(box.Max, aabb.Max);
            }
            return aabb;
        }

        public static AABB2F Union(params AABB2F[] boxes) {
            return Union((IEnumerable<AABB2F>) boxes);
        }

        /// <summary>
        /// Inclusive overlap of [min1,max1] and [min2,max2]; the branch picks the interval that
        /// starts first. For [0,1] and [1,2]: 0 &lt;= 1, 0 &lt;= 2 and 1 &gt;= 1, so touching ends
        /// overlap.
        /// </summary>
        private static bool IntersectIntervals(float min1, float max1, float min2, float max2) {
            if (min1 <= min2) {
                return min1 <= max2 && max1 >= min2;
            }
            return min2 <= max1 && max2 >= min1;
        }

        /// <summary>
        /// Same branch logic with each comparison made through the tolerance comparer.
        /// </summary>
        private static bool IntersectIntervals(float min1, float max1, float min2, float max2, ref ApproximateComparerF apx) {
            if (apx.IsLessOrEqual(min1, min2)) {
                return apx.IsLessOrEqual(min1, max2) && apx.IsGreaterOrEqual(max1, min2);
            }
            return apx.IsLessOrEqual(min2, max1) && apx.IsGreaterOrEqual(max2, min1);
        }

        public static bool Intersect(ref AABB2F bb1, ref AABB2F bb2, ref ApproximateComparerF apx) {
            return IntersectIntervals(bb1.Min.x, bb1.Max.x, bb2.Min.x, bb2.Max.x, ref apx)
                   && IntersectIntervals(bb1.Min.y, bb1.Max.y, bb2.Min.y, bb2.Max.y, ref apx);
        }

        /// <summary>
        /// Polygon vertices follow the Corners order, converted to double precision.
        /// </summary>
        public SimplePolygon2 ToSimplePolygon2() {
            return new SimplePolygon2(Corners.Select(cp => cp.ToVect2()));
        }

        public IEnumerable<Intersection> IntersectContourWith(LineSegment2 segment) {
            var intersections = new List<Intersection>();
            foreach (var slab in ToSimplePolygon2().ContourLines) {
                var i = IntersectionUtil.Intersect(slab, segment);
                if (i == IntersectionType.Point) {
                    intersections.Add(i);
                }
            }
            return intersections;
        }

        public static implicit operator AABB2F(AABB2 bb) {
            return new AABB2F((Vect2F)bb.Min, (Vect2F)bb.Max);
        }

        /// <summary>
        /// Widening float to double, so no range is lost in this direction.
        /// </summary>
        public static implicit operator AABB2(AABB2F bb) {
            return new AABB2((Vect2)bb.Min, (Vect2)bb.Max);
        }
    }
}
