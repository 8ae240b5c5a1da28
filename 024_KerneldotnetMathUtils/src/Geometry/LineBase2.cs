using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils.Geometry
{
	/// -------------------------------------------------------------------------------	
	/// <summary>
	/// Common abstract class for line, ray and segment.
	/// </summary>

	public abstract class LineBase2 : GeometricObject2,  ICurve2
	{
		#region Data hiding

		/// <summary>
		/// Tolerance of 0.01 that derived classes use for slope comparisons. It is much looser than
		/// ApproximateComparer.Default.
		/// </summary>
		protected static ApproximateComparer SlopeApx = new ApproximateComparer(0.01);
		#endregion
		#region Public Properties

		/// ---------------------------------------------------------------------**
		/// Slope of the line. Slope is the dependence of y upon x. Although we
		/// use Double.MaxValue instead of infinity, somehow, the Slope is ~ 1.79E+308
		/// The returned slope must be a number not equal to infinity, but still 
		/// maintain the features of an infinitely large number. The same approach is
		/// taken in ACIS.

		public abstract double Slope { get; }

		/// -------------------------------------------------------------------------------	
		/// <summary>
		/// Reverse slope which is actually x = slope * y
		/// </summary>

		public abstract double RevSlope { get; }

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Gets the angle of the line. Note that angle is between -pi and pi.
		/// </summary>

		public double Angle
		{
			get
			{
				double dx = DirectionVector.x;
				double dy = DirectionVector.y;
				// A zero-length direction has no defined angle, so 0 is returned instead of
				// Atan2(0,0).
				if (ApproximateComparer.Default.IsZero(dx) &&
					ApproximateComparer.Default.IsZero(dy))
					return 0;

				// Atan2 yields the range (-pi, pi]. For example, direction (0,-1) gives -pi/2.
				return Math.Atan2(dy, dx);
			}
		}

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Direction vector of the line
		/// </summary>

		public abstract Vect2 DirectionVector { get; }

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Normal vector of the line. This vector is perpendicular to
		/// the direction vector, and rotated counterclockwise 90 degree
		/// from DirectionVector.
		/// </summary>

		public abstract Vect2 NormalVector { get; }

		#endregion
		#region Public Methods
		internal abstract Vect2 GetAPoint();
		/// <summary>
		/// Reflects point across this line by translating it to a point on the line, mirroring
		/// about the direction there, and translating back. Mirroring about the direction alone
		/// would reflect across a line through the origin.
		/// </summary>
		public Vect2 Mirror(Vect2 point)
		{
			Vect2 p1 = GetAPoint();
			Vect2 p2 = point - p1;
			Vect2 p3 = p2.Mirror(DirectionVector);

			return p1 + p3;
		}

		/// ----------------------------------------------------------------------	
		/// <summary>
		/// Checks if lines are parallel. 
		/// </summary>
		/// <param name="other">Another line to test for parallelity.</param>
		/// <returns><value>true</value> if lines are parallel, 
		///	otherwise <value>false</value></returns>	

		public bool IsParallelTo(LineBase2 other)
		{
			return DirectionVector.IsParallelTo(other.DirectionVector);
		}

		public abstract bool CurveContainsPoint(Vect2 point, ref ApproximateComparer apx);

		public IComparer<Vect2> CreatePositionComparer(ref ApproximateComparer apx)
		{
			Vect2 rPoint = DirectionVector;
			// Orders points by x when the direction is mostly horizontal, otherwise by y, so the
			// chosen coordinate changes fastest along the line. The zero-y check runs first to
			// avoid dividing by zero. The magnitude of the x/y ratio is compared, so a direction
			// such as (-2,1) also uses the x comparer.
			if (apx.IsZero(rPoint.y) ||
				ApproximateComparer.Default.IsGreater(Math.Abs(rPoint.x / rPoint.y), 1))
				return new Vect2.XComparer(+1);

			return new Vect2.YComparer(+1);
		}

		
		public IComparer<TVertex> CreatePositionComparer<TVertex>(ref ApproximateComparer apx)
			where TVertex : IVertex2
		{
			Vect2 rPoint = DirectionVector;
			if (apx.IsZero(rPoint.y) ||
				ApproximateComparer.Default.IsGreater(Math.Abs(rPoint.x / rPoint.y), 1))
				return new Vect2.XComparer<TVertex>(+1);

			return new Vect2.YComparer<TVertex>(+1);
		}
		#endregion

		#region Intersect

		public abstract Intersection Intersect(ICurve2 other,
			ref ApproximateComparer apx);
		public abstract Intersection Intersect(LineSegment2 segment,
			ref ApproximateComparer apx);

		public abstract Intersection Intersect(Line2 line,
			ref ApproximateComparer apx);

		public abstract Intersection Intersect(Ray2 ray, ref ApproximateComparer apx);

		public abstract Intersection Intersect(Circle circle,
			ref ApproximateComparer apx);
		public abstract Intersection Intersect(Arc arc, ref ApproximateComparer apx);



		#endregion
		#region IApproximateEquatable<IGeometricObject> Members

		public abstract bool ApproximateEquals(ICurve2 other);
		public abstract bool ApproximateEquals(ICurve2 other, ref ApproximateComparer apx);

		#endregion
	}
}
