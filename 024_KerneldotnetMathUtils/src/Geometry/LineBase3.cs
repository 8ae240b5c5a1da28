/*
 * Shared base for 3D line-like objects: subclasses supply a direction and a point, and the base
 * derives an infinite Line3 plus horizontal, vertical, parallel, collinear and perpendicular tests
 * from them. Collinearity chains the parallel test with a point check on that derived line.
 */
using System.Runtime.CompilerServices;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils.Geometry
{
	/// -------------------------------------------------------------------------------	
	/// <summary>
	/// Common abstract class for line and edge
	/// </summary>

	public abstract class LineBase3  : AGeometricObject<Vect3>
	{
		public Line3 Line
		{
			// A new Line3 is built on each access, and its constructor stores the direction
			// normalized.
			get { return new Line3(PointOnLine, DirectionVector); }
		}
		public bool IsHorizontal()
		{
			return ApproximateComparer.Default.IsZero(DirectionVector.z);
		}

		public bool IsVertical()
		{
			return ApproximateComparer.Default.IsZero((DirectionVector.XY));
		}

		public bool IsParallelTo(LineBase3 other)
		{
			return IsParallelTo(other, ref ApproximateComparer.Default);
		}

		public bool IsParallelTo(LineBase3 other, ref ApproximateComparer apx)
		{
			Vect3 v1 = DirectionVector;
			// Both directions are normalized so the tolerance compares unit vectors; (0,0,5) and
			// (0,0,1) then match.
			v1 = v1.Normalized;
			return v1.IsParallelTo(other.DirectionVector.Normalized, ref apx);
		}

		public bool IsCollinearWith(LineBase3 other)
		{
			return IsCollinearWith(other, ref ApproximateComparer.Default);
		}

		public bool IsCollinearWith(LineBase3 other,
									ref ApproximateComparer commonPointApx)
		{
			// The parallel test uses the default tolerance; commonPointApx only governs whether
			// the other line's point lies on this line.
			return IsParallelTo(other) && 
				   Line.ContainsPoint(other.PointOnLine, ref commonPointApx);
		}

		public bool IsPerpendicularTo(LineBase3 other)
		{
			return IsPerpendicularTo(other, ref ApproximateComparer.Default);
		}

		public bool IsPerpendicularTo(LineBase3 other, ref ApproximateComparer apx)
		{
			// Directions are not normalized here, so the dot product, and the tolerance's effect,
			// scales with their lengths.
			return apx.IsZero(Vect3.Dot(DirectionVector, other.DirectionVector));
		}

		protected LineBase3() { }

		#region Properties
		
		public abstract Vect3 DirectionVector { get; }
		public abstract Vect3 PointOnLine { get; }

		#endregion
	}
}
