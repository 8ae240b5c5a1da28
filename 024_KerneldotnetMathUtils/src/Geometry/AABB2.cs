/*
 * Represents an axis-aligned 2D rectangle by its Min and Max corners and answers geometric queries
 * on it: whether it contains points, boxes or segments, whether boxes overlap, the gap between
 * boxes, and whether a segment crosses its border. Most queries come in an exact form and a form
 * taking an ApproximateComparer, and the shorter overloads pass ApproximateComparer.Default.
 * Translate, Mirror, UnionWith and FixCoords change the struct in place, so calling them on a
 * readonly field or a returned value changes only a copy. Queries assume Min is not greater than
 * Max on either axis, and FixCoords restores that when the corners were set in the wrong order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils.Geometry
{
	[Serializable]
	public struct AABB2 : IApproximateEquatable<AABB2>
	{
		public static readonly AABB2 Zero = new AABB2(Vect2.Zero, Vect2.Zero);

		/// <summary>
		/// Empty box with Min at positive infinity and Max at negative infinity, so the first merge
		/// in Union replaces both corners with the merged box's values.
		/// </summary>
		public static readonly AABB2 Invalid = new AABB2(Vect2.PositiveInfinities, Vect2.NegativeInfinities);

		/// <summary>
		/// Bounding box maximum corner.
		/// </summary>
		public Vect2 Max;

		/// <summary>
		/// Bounding box minimum corner.
		/// </summary>
		public Vect2 Min;

		public Vect2 TopLeft => new Vect2(Min.x, Max.y);
		public Vect2 BottomRight => new Vect2(Max.x, Min.y);
		public Vect2 Center => (Min + Max) * 0.5;
		public Vect2 Size => new Vect2(Width, Height);
		public double Width => Max.x - Min.x;
		public double Height => Max.y - Min.y;
		public double AverageSize => (Width + Height) / 2.0;
		public double DiagonalLength => Math.Sqrt(Width * Width + Height * Height);
		public double Area => Width * Height;

		/// <summary>
		/// Corners in order Min, (Max.x, Min.y), Max, (Min.x, Max.y), so each pair of neighbours,
		/// including the last and the first, shares a border edge, which ToPolygon relies on. A new
		/// array is built on every read.
		/// </summary>
		public Vect2[] Corners => new Vect2[]
								  {
									  new Vect2(Min.x, Min.y),
									  new Vect2(Max.x, Min.y),
									  new Vect2(Max.x, Max.y),
									  new Vect2(Min.x, Max.y)
								  };

		/// <summary>
		/// True when the width or the height is zero within the default comparer's tolerance, that
		/// is, the box has collapsed to a segment or a point.
		/// </summary>
		public bool InfinitesimallyThin => ApproximateComparer.Default.Equals(Min.x, Max.x) || ApproximateComparer.Default.Equals(Min.y, Max.y);

		/// <summary>
		/// Makes the box surround the specified points.
		/// </summary>
		public AABB2(IEnumerable<Vect2> vectors)
		{
			// Starts from inverted float extremes so the first point sets both corners; with no
			// points the box stays inverted, Min above Max on both axes. Example: points (1,5) and
			// (3,2) give Min (1,2) and Max (3,5).
			Min = new Vect2(Single.MaxValue, Single.MaxValue);
			Max = new Vect2(-Single.MaxValue, -Single.MaxValue);

			foreach (Vect2 v in vectors)
			{
				if (v.x < Min.x)
				{
					Min.x = v.x;
				}
				if (v.y < Min.y)
				{
					Min.y = v.y;
				}

				if (v.x > Max.x)
				{
					Max.x = v.x;
				}
				if (v.y > Max.y)
				{
					Max.y = v.y;
				}
			}
		}

		public static AABB2 Calculate(params Vect2[] points)
		{
			return new AABB2(points);
		}

		/// <summary>
		/// Sets the box to given minimum and maximum values.
		/// </summary>
		/// <param name="min">Box's minimum corner</param>
		/// <param name="max">Box's maximum corner</param>
		public AABB2(Vect2 min, Vect2 max)
		{
			Min = min;
			Max = max;
		}

		public AABB2(IEnumerable<IVertex2> vertices) : this(vertices.Select(v => v.Position))
		{
		}

		public AABB2(params Vect2[] vectors) : this((IEnumerable<Vect2>)vectors)
		{
		}

		public AABB2(params IVertex2[] vertices) : this((IEnumerable<IVertex2>)vertices)
		{
		}

		public AABB2(double minX, double minY, double maxX, double maxY) : this(new Vect2(minX, minY), new Vect2(maxX, maxY))
		{
		}

		public bool Equals(AABB2 other)
		{
			// Exact component equality, consistent with == and GetHashCode; ApproximateEquals is
			// the tolerant form.
			return Min.EqualsExactly(ref other.Min) && Max.EqualsExactly(ref other.Max);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is AABB2 && Equals((AABB2)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Multiplying Min's hash before the XOR keeps a box and the same box with Min and
				// Max swapped from always hashing alike; unchecked lets the product wrap instead
				// of throwing.
				return (Min.GetHashCode() * 397) ^ Max.GetHashCode();
			}
		}

		public bool ApproximateEquals(AABB2 other)
		{
			return Min.ApproximateEquals(ref other.Min) && Max.ApproximateEquals(ref other.Max);
		}

		public bool ApproximateEquals(AABB2 other, ref ApproximateComparer apx)
		{
			return apx.Equals(ref Min, ref other.Min) && apx.Equals(ref Max, ref other.Max);
		}

		public bool ApproximateEquals(ref AABB2 other)
		{
			return Min.ApproximateEquals(ref other.Min) && Max.ApproximateEquals(ref other.Max);
		}

		public bool ApproximateEquals(ref AABB2 other, ref ApproximateComparer apx)
		{
			return apx.Equals(ref Min, ref other.Min) && apx.Equals(ref Max, ref other.Max);
		}

		public bool EqualsExactly(AABB2 other)
		{
			return Min.EqualsExactly(ref other.Min) && Max.EqualsExactly(ref other.Max);
		}

		public bool EqualsExactly(ref AABB2 other)
		{
			return Min.EqualsExactly(ref other.Min) && Max.EqualsExactly(ref other.Max);
		}

		public override string ToString()
		{
			return $"AABB2 Min: {Min} Max: {Max}";
		}

		public static bool operator ==(AABB2 bb1, AABB2 bb2)
		{
			return bb1.EqualsExactly(ref bb2);
		}

		public static bool operator !=(AABB2 bb1, AABB2 bb2)
		{
			return !(bb1 == bb2);
		}

		public Interval IntervalOnAxis(Axis axis)
		{
			switch (axis)
			{
				case Axis.X:
					return new Interval(Min.x, Max.x);
				case Axis.Y:
					return new Interval(Min.y, Max.y);
				default:
					throw new ArgumentOutOfRangeException(nameof(axis), axis, null);
			}
		}

		public bool Contains(Vect2 point, double eps)
		{
			// Grows the box by eps on every side and then tests with strict comparisons, so a
			// point exactly eps outside a side is rejected. Example: for box (0,0)-(1,1) with eps
			// 0.1, x = 1.05 passes and x = 1.1 does not.
			Vect2 min = Min - new Vect2(eps, eps);
			Vect2 max = Max + new Vect2(eps, eps);

			return (point.x > min.x && point.x < max.x && point.y > min.y && point.y < max.y);
		}

		public bool Contains(Vect2 point, ref ApproximateComparer apx)
		{
			// Closed test in which points on the border count as inside within the comparer's
			// tolerance; ContainsInside is the open variant that excludes the border.
			return apx.IsGreaterOrEqual(point, Min) && apx.IsLessOrEqual(point, Max);
		}

		public bool Contains(Vect2 point)
		{
			return Contains(point, ref ApproximateComparer.Default);
		}

		public bool ContainsInside(Vect2 point, ref ApproximateComparer apx)
		{
			return apx.IsGreater(point, Min) && apx.IsLess(point, Max);
		}

		public bool ContainsInside(Vect2 point)
		{
			return ContainsInside(point, ref ApproximateComparer.Default);
		}

		public bool Contains(AABB2 other, ref ApproximateComparer apx)
		{
			// Testing only the other box's two corners is enough because both boxes are
			// axis-aligned: if its Min and Max lie inside, every point between them does too.
			return Contains(other.Min, ref apx) && Contains(other.Max, ref apx);
		}

		public bool Contains(AABB2 other)
		{
			return Contains(other, ref ApproximateComparer.Default);
		}

		public bool ContainsAll(IEnumerable<Vect2> points)
		{
			foreach (Vect2 p in points)
			{
				if (!Contains(p))
				{
					return false;
				}
			}
			return true;
		}

		public bool ContainsAll(params Vect2[] points)
		{
			for (int i = 0; i < points.Length; i++)
			{
				if (!Contains(points[i]))
				{
					return false;
				}
			}
			return true;
		}

		public bool Intersect(AABB2 pbox)
		{
			// Boxes overlap only if their intervals overlap on both axes; touching edges count as
			// overlap.
			return IntersectIntervals(pbox.Min.x, pbox.Max.x, Min.x, Max.x) && IntersectIntervals(pbox.Min.y, pbox.Max.y, Min.y, Max.y);
		}

		public bool Intersect(ref AABB2 pbox)
		{
			return IntersectIntervals(pbox.Min.x, pbox.Max.x, Min.x, Max.x) && IntersectIntervals(pbox.Min.y, pbox.Max.y, Min.y, Max.y);
		}

		public bool Intersect(ref AABB2 pbox, ref ApproximateComparer apx)
		{
			return IntersectIntervals(pbox.Min.x, pbox.Max.x, Min.x, Max.x, ref apx)
				   && IntersectIntervals(pbox.Min.y, pbox.Max.y, Min.y, Max.y, ref apx);
		}

		public bool IntersectsContour(LineSegment2 segment)
		{
			return IntersectsContour(segment, ref ApproximateComparer.Default);
		}

		public bool IntersectsContour(LineSegment2 segment, ref ApproximateComparer apx)
		{
			// Holds the side of the segment's line on which the first corner off that line lies; 0
			// means no such corner has been seen yet.
			var cs = 0;
			var vec = segment.DirectionVector;
			if (apx.IsZero(vec))
			{
				var v = segment.Start;
				return (apx.Equals(v.x, Min.x) || apx.Equals(v.x, Max.x)) && new Interval(Min.y, Max.y).Contains(v.y)
					   || (apx.Equals(v.y, Min.y) || apx.Equals(v.y, Max.y)) && new Interval(Min.x, Max.x).Contains(v.x);
			}

			foreach (var corner in Corners)
			{
				// Sign of the 2D cross product of the direction with the vector from Start to the
				// corner: +1 on one side of the line, -1 on the other, 0 on it.
				var csprime = Math.Sign(vec.x * (corner.y - segment.Start.y) - vec.y * (corner.x - segment.Start.x));

				// Once a side is known, a later corner lying on the line (sign 0) also counts as a
				// change of side.
				if (cs != 0)
				{
					// Corners on different sides mean the line crosses the box; the segment still
					// misses the border if it lies wholly strictly inside the box on both axes.
					if (csprime != cs)
					{
						var aabbox_x = new Interval(Min.x, Max.x);
						var seg_x = segment.IntervalOnAxis(Axis.X);
						if (!seg_x.DoesIntersect(aabbox_x, ref apx))
						{
							return false;
						}

						var aabbox_y = new Interval(Min.y, Max.y);
						var seg_y = segment.IntervalOnAxis(Axis.Y);
						// The segment must reach the box on both axes, and if it lies strictly
						// inside on both it cannot touch the border.
						return seg_y.DoesIntersect(aabbox_y, ref apx)
							   && !(seg_x.IsProperSubsetOf(aabbox_x, ref apx) && seg_y.IsProperSubsetOf(aabbox_y, ref apx));
					}
				}
				else
				{
					cs = csprime;
				}
			}
			// All corners lie on the same side, so the line, and with it the segment, misses the
			// box.
			return false;
		}

		public bool ContainsSegment(LineSegment2 segment, ref ApproximateComparer apx)
		{
			// Both endpoints inside are enough, since a box is convex.
			return Contains(segment.Start, ref apx) && Contains(segment.End, ref apx);
		}

		public void Mirror(Axis axis)
		{
			double temp;
			switch (axis)
			{
				case Axis.X:
					// Axis.X mirrors across the x axis by negating y, and Min and Max swap so Min
					// stays the lower bound. Example: y range 1..3 becomes -3..-1.
					temp = Min.y;
					Min.y = -Max.y;
					Max.y = -temp;
					break;
				case Axis.Y:
					temp = Min.x;
					Min.x = -Max.x;
					Max.x = -temp;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(axis), axis, null);
			}
		}

		public void Translate(Vect2 pOffset)
		{
			Min += pOffset;
			Max += pOffset;
		}

		public void UnionWith(AABB2 other)
		{
			UnionWith(ref other);
		}

		public void UnionWith(ref AABB2 other)
		{
			// Grows the box to cover other; applied to Invalid it yields other itself.
			Min = Vect2.MinCoords(Min, other.Min);
			Max = Vect2.MaxCoords(Max, other.Max);
		}

		public void UnionWith(ref Vect2 v)
		{
			Min = Vect2.MinCoords(Min, v);
			Max = Vect2.MaxCoords(Max, v);
		}

		public void FixCoords()
		{
			double temp;
			// Swaps any reversed axis so Min holds the smaller value; an already ordered box is
			// unchanged.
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
		}

		public void MoveToOrigin()
		{
			// Shifts by minus the center, leaving the box centred on (0,0) with the same size.
			Translate(-Center);
		}

		public static AABB2 Union(IEnumerable<AABB2> boxes)
		{
			// An empty sequence yields Zero rather than Invalid; a non-empty one is enumerated a
			// second time below.
			if (!boxes.Any())
			{
				return Zero;
			}
			var box = Invalid;
			foreach (var boundsBox in boxes)
			{
				box.Min = Vect2.MinCoords(boundsBox.Min, box.Min);
				box.Max = Vect2.MaxCoords(boundsBox.Max, box.Max);
			}
			return box;
		}

		public static AABB2 Union(params AABB2[] boxes)
		{
			return Union((IEnumerable<AABB2>)boxes);
		}

		private static bool IntersectIntervals(double min1, double max1, double min2, double max2)
		{
			// Closed interval overlap: whichever interval starts first must end at or after the
			// other's start. Example: [0,2] and [2,5] overlap at 2, while [0,2] and [3,5] do not.
			return min1 <= min2 ? min1 <= max2 && max1 >= min2 : min2 <= max1 && max2 >= min1;
		}

		private static bool IntersectIntervals(double min1, double max1, double min2, double max2, ref ApproximateComparer apx)
		{
			return apx.IsLessOrEqual(min1, min2) ? apx.IsLessOrEqual(min1, max2) && apx.IsGreaterOrEqual(max1, min2) : apx.IsLessOrEqual(min2, max1) && apx.IsGreaterOrEqual(max2, min1);
		}

		public static bool Intersect(ref AABB2 bb1, ref AABB2 bb2, ref ApproximateComparer apx)
		{
			return IntersectIntervals(bb1.Min.x, bb1.Max.x, bb2.Min.x, bb2.Max.x, ref apx) && IntersectIntervals(bb1.Min.y, bb1.Max.y, bb2.Min.y, bb2.Max.y, ref apx);
		}

		public static Vect2 Distance(ref AABB2 rect1, ref AABB2 rect2, ref ApproximateComparer apx)
		{
			// Overlapping or touching boxes are at distance zero on both axes.
			if (Intersect(ref rect1, ref rect2, ref apx))
			{
				return Vect2.Zero;
			}
			// On each axis the box starting first is the min box and the other the max box; equal
			// starts select rect2 for both, which the zero branch below handles.
			var xmin = rect1.Min.x < rect2.Min.x ? rect1 : rect2;
			var xmax = rect2.Min.x < rect1.Min.x ? rect1 : rect2;

			// Gap is the later box's start minus the earlier box's end, clamped to zero when the
			// boxes overlap on this axis. Example: x ranges [0,2] and [5,7] give dx 3, while [0,4]
			// and [3,7] give -1, clamped to 0.
			var dx = xmin.Min.x == xmax.Min.x ? 0 : xmax.Min.x - (xmin.Min.x + xmin.Width);
			dx = Math.Max(0.0, dx);

			var ymin = rect1.Min.y < rect2.Min.y ? rect1 : rect2;
			var ymax = rect2.Min.y < rect1.Min.y ? rect1 : rect2;


			var dy = ymin.Min.y == ymax.Min.y ? 0 : ymax.Min.y - (ymin.Min.y + ymin.Height);
			dy = Math.Max(0.0, dy);

			return new Vect2(dx, dy);
		}

		public static Vect2 Distance(ref AABB2 rect1, ref AABB2 rect2)
		{
			return Distance(ref rect1, ref rect2, ref ApproximateComparer.Default);
		}

		public SimplePolygon2 ToPolygon()
		{
			return new SimplePolygon2(Corners);
		}
	}
}
