using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils.Geometry
{
	/// -------------------------------------------------------------------------------	
	/// <summary>
	/// Represents an infinite line in 3D space parameterized by
	/// r = r0 + beta * d
	/// </summary>
	public class Line3 : LineBase3, IEquatable<Line3>
	{
		#region Data hiding

		/// <summary>
		/// Stored normalized, so every Line3 holds a unit direction; Project, SquaredDistance and
		/// DiffOfClosestPoints still divide by its squared length rather than assume 1.
		/// </summary>
		private readonly Vect3 mDirection;

		#endregion

		#region Static members

		public static readonly Line3 AxisX = new Line3(Vect3.Zero, Vect3.UnitX);
		public static readonly Line3 AxisY = new Line3(Vect3.Zero, Vect3.UnitY);
		public static readonly Line3 AxisZ = new Line3(Vect3.Zero, Vect3.UnitZ);

		#endregion
		#region Constructors

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Construct a 3D line.
		/// </summary>
		/// <param name="p0">Point on line</param>
		/// <param name="dir">Direction of the line. Must be a non-zero vector.</param>

		public Line3(Vect3 p0, Vect3 dir)
		{
			PointOnLine = p0;
			// A zero dir gives no usable direction, so the constructor's non-zero precondition is
			// what keeps the distance and projection math finite.
			mDirection = Vect3.Normalize(dir);
		}

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Copy ctor from LineSegment3
		/// </summary>
		public Line3(LineSegment3 segment)
			: this(segment.Start, segment.End - segment.Start)
		{
		}

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Construct from 3D edge.
		/// </summary>
		/// <param name="edge">Edge between two vertices</param>

		public Line3(IEdge3 edge)
			: this(edge.StartVertex.Coords, edge.EndVertex.Coords - edge.StartVertex.Coords)
		{ }

		#endregion

		#region Factory methods

		/// <summary>
		/// p1 and p2 must differ, since p2 - p1 becomes the direction and is normalized.
		/// </summary>
		public static Line3 From2Points(Vect3 p1, Vect3 p2)
		{
			return new Line3(p1, p2-p1);
		}

		#endregion

		#region Public Properties

		public override Vect3 DirectionVector { get { return mDirection; } }

		public override Vect3 PointOnLine { get; }

		#endregion

		#region Methods

		public override double Distance(Vect3 point)
		{
			return Math.Sqrt(SquaredDistance(ref point));
		}

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Return square of distance between line and a point. The method
		/// is faster than Distance() since it avoids square root calculation.
		/// </summary>
		/// <param name="point">A point</param>
		/// <returns>Square of distance</returns>
		/// <remarks>This code has been taken from 
		/// http://www.softsurfer.com/Archive/algorithm_0102/algorithm_0102.htm#Distance%20to%20Ray%20or%20Segment 
		/// and adapted for our Line3 data structure.</remarks>

		public override double SquaredDistance(Vect3 point)
		{
			return SquaredDistance(ref point);
		}

		/// <summary>
		/// Point-to-line distance squared is |v x w|^2 / |v|^2, where v spans the line and w runs
		/// from the point to it. For a unit v, a point at (0,3,0) against AxisX gives |(1,0,0) x
		/// (0,-3,0)|^2 / 1 = 9.
		/// </summary>
		public double SquaredDistance(ref Vect3 point)
		{
			Vect3 cw = PointOnLine;
			// d is one direction length along the line from cw, so d - cw rebuilds the direction
			// and the divisor equals its squared length.
			Vect3 d = PointOnLine + mDirection;

			Vect3 v = d - cw;
			Vect3 w = cw - point;

			return (Vect3.Cross(v, w)).LengthSquared / Vect3.SquaredDistance(ref d, ref cw);
		}

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Projection of a given point on this line
		/// </summary>
		/// <param name="p">Point to project on this line.</param>
		/// <returns>Projected point on the line</returns>

		public Vect3 Project(Vect3 p)
		{
			// Dividing by |d|^2 keeps the projection right for any direction length. Example:
			// AxisX projects (2,5,1) to (2,0,0).
			var denom = mDirection.LengthSquared;
			var w = p - PointOnLine;
			return PointOnLine + ((w * mDirection) / denom) * mDirection;
		}

		public override bool Snap(Vect3 point, double eps, out Vect3 snapPoint)
		{
			Vect3 projection = Project(point);
			bool snapped = Vect3.Distance(ref projection, ref point) <= eps;
			snapPoint = snapped ? projection : point;
			return snapped;
		}

		public override bool ContainsPoint(Vect3 point)
		{
			// The largest tolerance is used here, so the plain overload accepts points farther off
			// the line than the overloads that take a comparer.
			return ContainsPoint(ref point, ref ApproximateComparer.LargestTolerance);
		}

		public bool ContainsPoint(ref Vect3 point, ref ApproximateComparer apx)
		{
			// IsZero2 is applied to a squared distance, so its threshold is compared against
			// distance squared, not distance.
			return apx.IsZero2(SquaredDistance(ref point));
		}
		public bool ContainsPoint(Vect3 point, ref ApproximateComparer apx)
		{
			return apx.IsZero2(SquaredDistance(ref point));
		}
		#endregion

		#region Static Methods

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Calculate distance between two 3D lines.
		/// </summary>
		/// <param name="line1">First 3D line</param>
		/// <param name="line2">Second 3D line</param>
		/// <returns>Distance between two lines.</returns>
		/// <remarks> This code is taken from 
		/// http://geomalgorithms.com/a07-_distance.html#dist3D_Line_to_Line();
		/// </remarks>

		public static double Distance(Line3 line1, Line3 line2)
		{
			return DiffOfClosestPoints(line1, line2).Length;
		}

		public static double SquaredDistance(Line3 line1, Line3 line2)
		{
			return DiffOfClosestPoints(line1, line2).LengthSquared;
		}

		/// <summary>
		/// Returns the vector between the closest points of the two lines, line1's point minus
		/// line2's point; its length is the line-to-line distance.
		/// </summary>
		private static Vect3 DiffOfClosestPoints(Line3 line1, Line3 line2)
		{
			Vect3 dirA = line1.DirectionVector;
			Vect3 dirB = line2.DirectionVector;
			Vect3 diff = line1.PointOnLine - line2.PointOnLine;

			double a = dirA * dirA;
			double b = dirB * dirB;
			double c = dirA * dirB;
			double d = dirA * diff;
			double e = dirB * diff;
			// denom = |A|^2|B|^2 - (A.B)^2 = |A x B|^2. It is zero for parallel directions and
			// near 1 when unit directions are perpendicular.
			double denom = a * b - c * c;

			double tc, sc;
			// For near-parallel lines the parameters are not unique. Fixing tc at 0 and solving sc
			// alone gives a valid closest pair, so the result is the gap between the parallel
			// lines.
			if (denom < 1e-7)
			{
				tc = 0;
				sc = (c > b ? d / c : e / b);
				// use largest denominator
			}
			else
			{
				tc = (c * e - b * d) / denom;
				sc = (a * e - c * d) / denom;
			}
			return diff + tc * dirA - sc * dirB;
		}

		#endregion

		#region Object overrides

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "[Line3 point: {0} direction: {1}]",
								 PointOnLine, mDirection);
		}
		#endregion

		#region IEquatable<Line3> Members

		public bool Equals(Line3 other)
		{
			// Equality is geometric: a point of this line lies on other, using the largest
			// tolerance, and the directions are parallel. Two lines built from different points or
			// opposite directions can compare equal.
			return other.ContainsPoint(PointOnLine) &&
				   other.IsParallelTo(this);
		}

		#endregion

		#region IEqualityComparer<Line3> Implementation

		/// <summary>
		/// Comparer which compares two lines based on given approximate comparer
		/// and the point on line criterria.
		/// </summary>
		public class CollinearApxComparer : IEqualityComparer<Line3>
		{
			private ApproximateComparer _apx;

			public CollinearApxComparer()
				: this(ref ApproximateComparer.Default)
			{}

			public CollinearApxComparer(ref ApproximateComparer apx)
			{
				_apx = apx;
			}

			#region IEqualityComparer<Line3> Members

			public bool Equals(Line3 x, Line3 y)
			{
				return x.IsCollinearWith(y, ref _apx);
			}

			public int GetHashCode(Line3 obj)
			{
				// A constant hash is needed because tolerance-based equality is not transitive and
				// cannot map equal lines to equal buckets. Every lookup therefore degrades to a
				// linear scan.
				return 0; // means that all lines have a chance to be the same
			}

			#endregion
		}

		#endregion
	}
}
