/*
 * Represents a 3D axis-aligned box by two corner vectors, Min and Max, which members read as
 * per-axis lower and upper bounds. Constructors take explicit corners or scan points for per-axis
 * extremes, and FixCoords restores Min ≤ Max on each axis after a transformation that may flip an
 * axis. Equality, == and the hash code use exact coordinate matches, while containment, the
 * tolerant intersection and ApproximateEquals go through an ApproximateComparer, either the
 * default one or one the caller passes by ref. Translate, UnionWith and TransformLocal mutate the
 * box, and since it is a struct they change only the copy they are called on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.MathUtils.Geometry
{
    /// <summary>
    /// Axis Aligned Bounding Box 3D
    /// </summary>
    public struct AABB3 : IBoundingBox3, IApproximateEquatable<AABB3>
    {
        /// <summary>
        /// Degenerate box collapsed to the origin; the enumerable Union returns it for an empty
        /// sequence.
        /// </summary>
        public static readonly AABB3 Zero = new AABB3(Vect3.Zero, Vect3.Zero);
        /// <summary>
        /// Inverted box with Min at +∞ and Max at -∞ on every axis, the same start values the Union
        /// methods fold from, so a per-axis min/max with any real box yields that box.
        /// </summary>
        public static readonly AABB3 Invalid = new AABB3(Vect3.PositiveInfinities, Vect3.NegativeInfinities);

        public Vect3 Min;
        public Vect3 Max;

        /// <summary>
        /// Point centred in X and Y but lying on the lower Z face, e.g. Min (0,0,0) and Max (2,4,6)
        /// give (1,2,0).
        /// </summary>
        public Vect3 BottomMiddle
        {
            get {
                return new Vect3(
                    (Min.x + Max.x) * 0.5,
                    (Min.y + Max.y) * 0.5,
                    Min.z
                );
            }
        }

        /// <summary>
        /// Difference of coord X between Max and Min
        /// </summary>
        public double SizeX { get { return Max.x - Min.x; } }

        /// <summary>
        /// Difference of coord Y between Max and Min
        /// </summary>
        public double SizeY { get { return Max.y - Min.y; } }

        /// <summary>
        /// Difference of coord Z between Max and Min
        /// </summary>
        public double SizeZ {get { return Max.z - Min.z; }}

        /// <summary>
        /// Per-axis extents; they come out negative on any axis where Min exceeds Max, so call
        /// FixCoords first if the corners may be swapped.
        /// </summary>
        public Vect3 Size { get { return new Vect3(SizeX, SizeY, SizeZ); } }

        /// <summary>
        /// Arithmetic mean of the three extents, e.g. sizes 1, 2 and 6 give 3.
        /// </summary>
        public double AverageSize
        {
            get {
                return (SizeX + SizeY + SizeZ) / 3.0; ;
            }
        }

        /// <summary>
        /// Length of the vector built from the three extents, so sizes (1,2,2) give 3.
        /// </summary>
        public double DiagonalLength
        {
            get
            {
                return new Vect3(SizeX, SizeY, SizeZ).Length;
            }
        }

        /// <summary>
        /// Sum of the six faces, two of each pair of extents, e.g. sizes (1,2,3) give 2·(2+3+6) =
        /// 22.
        /// </summary>
        public double SurfaceArea
        { get
            {
                return 2.0 * (SizeX * SizeY
                    + SizeX * SizeZ
                    + SizeY * SizeZ);
            }
        }

        /// <summary>
        /// Built from the three extents alone; the box position plays no part.
        /// </summary>
        public Matrix3x3 Orientation { get { return new Matrix3x3(SizeX, SizeY, SizeZ); } }

        /// <summary>
        /// If coordinates are finite numbers
        /// </summary>
        public bool IsValid { get { return Min.IsFinite && Max.IsFinite; } }

        /// <summary>
        /// True when the two corners match within the default comparer's tolerance, meaning the box
        /// has collapsed to a single point.
        /// </summary>
        public bool IsZeroSize { get { return ApproximateComparer.Default.Equals(ref Min, ref Max); } }

        /// <summary>
        /// Projections onto the coordinate planes, each keeping the two matching components of Min
        /// and Max.
        /// </summary>
        public AABB2 XY { get { return new AABB2(Min.XY, Max.XY); } }
        public AABB2 XZ { get { return new AABB2(Min.XZ, Max.XZ); } }
        public AABB2 YZ { get { return new AABB2(Min.YZ, Max.YZ); } }

        /// <summary>
        /// Takes the Coords of each vertex and defers to the enumerable constructor.
        /// </summary>
        public AABB3(IEnumerable<IVertex3> vertices) :
            this(vertices.Select(v => v.Coords))
        { }

        public AABB3(IEnumerable<Vect3> pVectors)
        {
            // Reuses the input when it is already an array; otherwise it copies the sequence once,
            // so both scans below walk the same items and a lazy sequence is enumerated only one
            // time.
            var vectors = pVectors as Vect3[] ?? pVectors.ToArray();
            Min = Vect3.MinCoords(vectors);
            Max = Vect3.MaxCoords(vectors);
        }

        public AABB3(params Vect3[] vectors)
        {
            // Starts at the extreme finite doubles so the first point replaces both corners; with
            // no points the box stays inverted (Min at double.MaxValue, Max at double.MinValue).
            Min = new Vect3(double.MaxValue, double.MaxValue, double.MaxValue);
            Max = new Vect3(double.MinValue, double.MinValue, double.MinValue);

            // Each axis is tested on its own, so Min and Max need not be input points; (1,5,0) and
            // (3,2,0) give Min (1,2,0) and Max (3,5,0).
            for (int i = 0; i < vectors.Length; i++)
            {
                if (vectors[i].x < Min.x)
                { Min.x = vectors[i].x; }

                if (vectors[i].y < Min.y)
                { Min.y = vectors[i].y; }

                if (vectors[i].z < Min.z)
                { Min.z = vectors[i].z; }

                if (vectors[i].x > Max.x)
                { Max.x = vectors[i].x; }

                if (vectors[i].y > Max.y)
                { Max.y = vectors[i].y; }

                if (vectors[i].z > Max.z)
                { Max.z = vectors[i].z; }
            }
        }

        /// <summary>
        /// Stores the corners as given, with no check or reordering; call FixCoords if they may be
        /// swapped.
        /// </summary>
        public AABB3(Vect3 min, Vect3 max)
        {
            Min = min;
            Max = max;
        }

        /// <summary>
        /// Returns false without writing when the buffer already reports an error; Min is written
        /// before Max, the order Read expects.
        /// </summary>
        public bool Write(BRANEREN_MemoryWriter buffer)
        {
            if (buffer.error()) return false;

            Min.Write(buffer);
            Max.Write(buffer);

            return !buffer.error();
        }

        /// <summary>
        /// Reads Min then Max, mirroring Write; a buffer already in error is left untouched.
        /// </summary>
        public bool Read(BRANEREN_MemoryReader buffer)
        {
            if (buffer.error()) return false;

            Min.Read(buffer);
            Max.Read(buffer);

            // Reports failure if either vector read left the buffer in an error state.
            return !buffer.error();
        }

        /// <summary>
        /// Exact coordinate match, in line with GetHashCode; boxes that are only approximately
        /// equal may hash differently.
        /// </summary>
        public bool Equals(AABB3 other)
        {
            return Min.EqualsExactly(ref other.Min) && Max.EqualsExactly(ref other.Max);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // A boxed value of another type, or null, never equals a box.
            return obj is AABB3 && Equals((AABB3) obj);
        }

        /// <summary>
        /// Approximate comparison
        /// </summary>
        public bool ApproximateEquals(AABB3 other)
        {
            return Min.ApproximateEquals(ref other.Min) && Max.ApproximateEquals(ref other.Max);
        }

        /// <summary>
        /// Same as the single-argument overload but with the caller's tolerance instead of the
        /// default.
        /// </summary>
        public bool ApproximateEquals(AABB3 other, ref ApproximateComparer apx)
        {
            return Min.ApproximateEquals(ref other.Min, ref apx) && Max.ApproximateEquals(ref other.Max, ref apx);
        }

        /// <summary>
        /// Approximate comparison
        /// </summary>
        public bool ApproximateEquals(ref AABB3 other)
        {
            return Min.ApproximateEquals(ref other.Min) && Max.ApproximateEquals(ref other.Max);
        }

        public bool ApproximateEquals(ref AABB3 other, ref ApproximateComparer apx)
        {
            return Min.ApproximateEquals(ref other.Min, ref apx) && Max.ApproximateEquals(ref other.Max, ref apx);
        }

        /// <summary>
        /// Exact match of coordinates
        /// </summary>
        [Obsolete("Use the one with 'ref' keyword!")]
        public bool EqualsExactly(AABB3 other)
        {
            return Min.EqualsExactly(ref other.Min) && Max.EqualsExactly(ref other.Max);
        }

        /// <summary>
        /// Exact match of coordinates
        /// </summary>
        public bool EqualsExactly(ref AABB3 other)
        {
            return Min.EqualsExactly(ref other.Min) && Max.EqualsExactly(ref other.Max);
        }

        public override int GetHashCode()
        {
            // The multiply by 397 before the XOR keeps swapped corners from hashing alike, so Min
            // and Max can't cancel when they are equal.
            return (Min.GetHashCode()*397) ^ Max.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("AABB3 Min: {0} Max: {1}", Min, Max);
        }

        /// <summary>
        /// Exact comparison
        /// </summary>
        public static bool operator ==(AABB3 bb1, AABB3 bb2)
        {
            return bb1.EqualsExactly(ref bb2);
        }

        /// <summary>
        /// Exact comparison
        /// </summary>
        public static bool operator !=(AABB3 bb1, AABB3 bb2)
        {
            return !(bb1 == bb2);
        }

        /// <summary>
        /// Gives the box extent along one axis; any value outside X, Y and Z throws.
        /// </summary>
        public Interval IntervalOnAxis(Axis axis)
        {
            switch (axis)
            {
                case Axis.X:
                    return new Interval(Min.x, Max.x);
                case Axis.Y:
                    return new Interval(Min.y, Max.y);
                case Axis.Z:
                    return new Interval(Min.z, Max.z);
                default:
                    throw new ArgumentOutOfRangeException("axis", axis, null);
            }
        }

        public bool Contains(Vect3 point)
        {
            return Contains(point, ref ApproximateComparer.Default);
        }

        /// <summary>
        /// Inclusive on both faces within the comparer's tolerance, so a point lying on a face
        /// counts as inside.
        /// </summary>
        public bool Contains(Vect3 point, ref ApproximateComparer apx)
        {
            return apx.IsGreaterOrEqual(point, Min) && apx.IsLessOrEqual(point, Max);
        }

        /// <summary>
        /// True when the other box lies within this one on every side, with touching faces allowed.
        /// </summary>
        public bool Contains(AABB3 other, ref ApproximateComparer apx)
        {
            return apx.IsGreaterOrEqual(other.Min, Min) &&
                   apx.IsLessOrEqual(other.Max, Max);
        }

        /// <summary>
        /// Stops at the first point outside the box; an empty sequence returns true.
        /// </summary>
        public bool ContainsAll(IEnumerable<Vect3> points)
        {
            foreach (var p in points)
            {
                if (!Contains(p))
                { return false; }
            }

            return true;
        }

        public bool ContainsAll(params Vect3[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                if (!Contains(points[i]))
                { return false; }
            }

            return true;
        }

        /// <summary>
        /// Closed-interval test: boxes that only touch on a face or edge count as intersecting,
        /// e.g. X ranges [0,1] and [1,2].
        /// </summary>
        public bool Intersect(AABB3 pbox)
        {
            return IntersectIntervals(pbox.Min.x, pbox.Max.x, this.Min.x, this.Max.x) 
                && IntersectIntervals(pbox.Min.y, pbox.Max.y, this.Min.y, this.Max.y)
                && IntersectIntervals(pbox.Min.z, pbox.Max.z, this.Min.z, this.Max.z);
        }

        public bool Intersect(AABB3 pbox, ref ApproximateComparer apx)
        {
            return IntersectIntervals(pbox.Min.x, pbox.Max.x, this.Min.x, this.Max.x, ref apx) 
                && IntersectIntervals(pbox.Min.y, pbox.Max.y, this.Min.y, this.Max.y, ref apx)
                && IntersectIntervals(pbox.Min.z, pbox.Max.z, this.Min.z, this.Max.z, ref apx);
        }

        /// <summary>
        /// https://stackoverflow.com/questions/3269434/whats-the-most-efficient-way-to-test-two-integer-ranges-for-overlap
        /// </summary>
        private static bool IntersectIntervals(double a_lo, double a_hi, double b_lo, double b_hi)
        {
            // Branches on which interval starts first; a=[0,2], b=[1,3] goes here and passes (0 ≤
            // 3, 2 ≥ 1), while a=[0,1], b=[2,3] fails on 1 ≥ 2.
            if (a_lo <= b_lo)
            {
                return (a_lo <= b_hi) && (a_hi >= b_lo);
            }
            else
            {
                return (b_lo <= a_hi) && (b_hi >= a_lo);
            }
        }

        /// <summary>
        /// Strict comparisons, unlike Intersect: X ranges [0,1] and [1,2] do not overlap here, so
        /// touching boxes return false.
        /// </summary>
        public bool IsOverlappingWith(AABB3 other)
        {
            var a = Min.x < other.Max.x && other.Min.x < Max.x;
            var b = Min.y < other.Max.y && other.Min.y < Max.y;
            var c = Min.z < other.Max.z && other.Min.z < Max.z;
            return a && b && c;
        }

        /// <summary>
        /// https://stackoverflow.com/questions/3269434/whats-the-most-efficient-way-to-test-two-integer-ranges-for-overlap
        /// </summary>
        private static bool IntersectIntervals(double a_lo, double a_hi, double b_lo, double b_hi, ref ApproximateComparer apx)
        {
            // Same branching as the exact overload, with each comparison made through the supplied
            // tolerance, so a gap smaller than it still counts as touching.
            if (apx.IsLessOrEqual(a_lo, b_lo))
            {
                return apx.IsLessOrEqual(a_lo, b_hi) && apx.IsGreaterOrEqual(a_hi, b_lo);
            }
            else
            {
                return apx.IsLessOrEqual(b_lo, a_hi) && apx.IsGreaterOrEqual(b_hi, a_lo);
            }
        }

        /// <summary>
        /// Shifts both corners by the same offset, so the size is unchanged.
        /// </summary>
        public void Translate(Vect3 pOffset)
        {
            Min += pOffset;
            Max += pOffset;
        }

        public void MoveToOrigin()
        {
            // Moves the box so its Center lands at the origin, e.g. Min (2,2,2) and Max (4,4,4)
            // become (-1,-1,-1) and (1,1,1).
            Translate(-Center);
        }

        /// <summary>
        /// Maps only the Min and Max corners and then reorders them per axis; the box itself is
        /// left unchanged and a new one is returned.
        /// </summary>
        public AABB3 Transform(ref Matrix4x4 t)
        {
            var min = Matrix4x4.HomogeneTransform(ref Min, ref t);
            var max = Matrix4x4.HomogeneTransform(ref Max, ref t);

            var box = new AABB3(min, max);
            // A transform that flips an axis swaps the corner order, e.g. scaling X by -1 turns
            // 1..3 into -1..-3, which this puts back as -3..-1.
            box.FixCoords();
            return box;
        }

        /// <summary>
        /// Grows this box to enclose the other by taking per-axis minima and maxima.
        /// </summary>
        public void UnionWith(ref AABB3 other)
        {
            Min = Vect3.MinCoords(ref Min, ref other.Min);
            Max = Vect3.MaxCoords(ref Max, ref other.Max);
        }

        public void UnionWith(AABB3 other)
        {
            Min = Vect3.MinCoords(ref Min, ref other.Min);
            Max = Vect3.MaxCoords(ref Max, ref other.Max);
        }

        /// <summary>
        /// In-place version of Transform, with the same corner mapping and reordering.
        /// </summary>
        public void TransformLocal(ref Matrix4x4 m)
        {
            Min = Matrix4x4.HomogeneTransform(ref Min, ref m);
            Max = Matrix4x4.HomogeneTransform(ref Max, ref m);
            FixCoords();
        }

        /// <summary>
        /// Make sure Min is smaller in all 3 coordinate axes than Max. If necessary, axes are swapped
        /// such that the semantic of the AABB is retained, i.e. it is still the same box. So it only 
        /// changes which axis is Max and which is min, not the position of the gravitational point of the box.
        /// </summary>
        public void FixCoords()
        {
            // Swap all min and max for coords where they are wrong
            double temp;

            if (Min.x > Max.x)
            {
                temp = Min.x;
                Min.x = Max.x;
                Max.x = temp;
            }

            if (Min.y > Max.y)
            {
                temp = Min.y;
                Min.y = Max.y;
                Max.y = temp;
            }

            if (Min.z > Max.z)
            {
                temp = Min.z;
                Min.z = Max.z;
                Max.z = temp;
            }
        }

        /// <summary>
        /// Creates a new AABB3 from a group of AABB3.
        /// The new AABB3 is the smallest one that encloses all elements in the group.
        /// </summary>
        public static AABB3 Union(IEnumerable<AABB3> boundingBoxes)
        {
            // Returns Zero for an empty sequence, whereas the array overload throws.
            if (!boundingBoxes.Any())
            { return AABB3.Zero; }

            var min = Vect3.PositiveInfinities;
            var max = Vect3.NegativeInfinities;

            // Each item is copied to a local so its Min and Max can be passed by ref; boxes
            // (0,0,0)-(1,1,1) and (-1,2,0)-(0,3,5) give (-1,0,0)-(1,3,5).
            foreach (var item in boundingBoxes)
            {
                var bbox = item;
                min = Vect3.MinCoords(ref min, ref bbox.Min);
                max = Vect3.MaxCoords(ref max, ref bbox.Max);
            }

            return new AABB3(min, max);
        }

        public static AABB3 Union(params AABB3[] boundingBoxes)
        {
            // An empty array is an error here, not Zero.
            if (boundingBoxes.Length == 0)
            {
                throw new ArgumentException("AABB3.Union(): input BB enumeration can't be empty!", "boundingBoxes");
            }

            var min = Vect3.PositiveInfinities;
            var max = Vect3.NegativeInfinities;

            for (int i = 0; i < boundingBoxes.Length; i++)
            {
                min = Vect3.MinCoords(ref min, ref boundingBoxes[i].Min);
                max = Vect3.MaxCoords(ref max, ref boundingBoxes[i].Max);
            }

            return new AABB3(min, max);
        }

        /// <summary>
        /// Center of the box. Same as its position in space
        /// </summary>
        public Vect3 Center { get{ return (Min + Max) * 0.5; } }

        /// <summary>
        /// Four corners of the Min.z face come first, then the same X/Y pattern on the Max.z face,
        /// so index i and i+4 differ only in Z.
        /// </summary>
        public Vect3[] Corners
        {
            get{
                return new[]
                {
                    new Vect3(Min.x, Min.y, Min.z),
                    new Vect3(Max.x, Min.y, Min.z),
                    new Vect3(Max.x, Max.y, Min.z),
                    new Vect3(Min.x, Max.y, Min.z),

                    new Vect3(Min.x, Min.y, Max.z),
                    new Vect3(Max.x, Min.y, Max.z),
                    new Vect3(Max.x, Max.y, Max.z),
                    new Vect3(Min.x, Max.y, Max.z)
                };
            }
        }

        /// <summary>
        /// Checks each axis with the default comparer's InInterval, passing the matching Min and
        /// Max components as bounds.
        /// </summary>
        public bool ContainsPoint(Vect3 p)
        {
            var exactComp = ApproximateComparer.Default;
            return 
                   exactComp.InInterval(p.x, Min.x, Max.x)
                && exactComp.InInterval(p.y, Min.y, Max.y)
                && exactComp.InInterval(p.z, Min.z, Max.z);
        }

        /// <summary>
        /// Explicit interface version; it returns the new box from Transform as an IBoundingBox3.
        /// </summary>
        IBoundingBox3 IBoundingBox3.Transform(ref Matrix4x4 m)
        {
            return Transform(ref m);
        }
    }
}
