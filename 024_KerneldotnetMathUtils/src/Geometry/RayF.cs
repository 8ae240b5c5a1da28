using System;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
	/// <summary>
	/// A mathematical ray.
	/// </summary>
	/// <remarks>
	/// <para>
	/// A ray in math is considered a vector with a starting point (or origin) and infinite direction, meaning it doesn't have an end point.
	/// </para>
	/// </remarks>
	public struct RayF : IEquatable<RayF>
	{
		/// <summary>
		/// The start of the ray, whose direction is specified by the Direction field.
		/// </summary>
		public Vect3F Start;

		/// <summary>
		/// The direction of the ray.
		/// </summary>
		public Vect3F Direction;

		/// <summary>
		/// The inverse direction of the ray.
		/// </summary>
		public Vect3F InverseDirection;

		/// <summary>
		/// Gets the reversed line.
		/// </summary>
		public RayF Reversed
		{
			// The constructor normalises Direction again and recomputes InverseDirection for the
			// reversed ray.
			get { return new RayF( Start, -Direction ); }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RayF"/> class.
		/// </summary>
		/// <param name="start">The start.</param>
		/// <param name="dir">The dir.</param>
		public RayF( Vect3F start, Vect3F dir )
		{
			// InverseDirection is derived from Direction; assigning Direction later leaves it
			// stale, so use the constructor.
			Start = start;
			// Direction is always unit length after construction, so parameters along the ray are
			// distances.
			Direction = Vect3F.Normalize( dir );
		    // The safe inverse with the default tolerance guards axes where Direction is near
		    // zero, which the slab test divides by.
		    InverseDirection = Vect3F.InverseSafe(Direction, ref ApproximateComparerF.Default);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="Ray3"/> to <see cref="RayF"/>.
		/// </summary>
		/// <param name="r">The ray3.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator RayF( Ray3 r )
		{
			return new RayF( ( Vect3F ) r.Start, ( Vect3F ) r.Direction );
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="RayF"/> to <see cref="Ray3"/>.
		/// </summary>
		/// <param name="r">The ray.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator Ray3( RayF r )
		{
			return new Ray3( ( Vect3 ) r.Start, ( Vect3 ) r.Direction );
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals( RayF other )
		{
			// Tolerant on both fields, and no matching GetHashCode is declared, so use in
			// hash-based collections is not consistent with this equality.
			return ApproximateComparerF.Default.Equals( ref Direction, ref other.Direction ) && Start.ApproximateEquals( ref other.Start );
		}

        /// <summary>
        /// Returns a <see cref="string"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return String.Format( "Start: {0}; Dir: {1}", Start, Direction );
        }

		/// <summary>
		/// Calculates the parameter so that it fits the equation start + t*dir = p
		/// </summary>
		/// <param name="p">The p.</param>
		/// <returns>The parameter t</returns>
		public float GetParameterFromPoint( Vect3F p )
		{
			// Because Direction is unit length, distance from Start equals t for points on the
			// ray, e.g. Start (1,0,0) and p (4,4,0) give 5; points behind the start yield a
			// negative value.
			Vect3F diff = p - Start;
			return diff.x * Direction.x + diff.y * Direction.y + diff.z * Direction.z;
		}

		/// <summary>
		/// Calculates the specific point along this ray
		/// </summary>
		/// <param name="t">The t.</param>
		/// <returns></returns>
		public Vect3F GetPointFromParameter( float t )
		{
			return Start + t * Direction;
		}

		/// <summary>
		/// Gets the interval of this ray over the specified <see cref="Axis"/>.
		/// </summary>
		/// <param name="axis">The <see cref="Axis"/>.</param>
		/// <returns></returns>
		public IntervalF IntervalOnAxis( Axis axis )
		{
			float s;
			int sign;
			switch( axis )
			{
				case Axis.X:
					// A direction component of zero makes the ray constant on that axis, giving
					// the degenerate interval [s,s].
					sign = Math.Sign( Direction.x );
					s = Start.x;
					break;
				case Axis.Y:
					sign = Math.Sign( Direction.y );
					s = Start.y;
					break;
				case Axis.Z:
					sign = Math.Sign( Direction.z );
					s = Start.z;
					break;
				default:
					throw new ArgumentOutOfRangeException( "axis", axis, null );
			}

			switch( sign )
			{
				case -1:
					return new IntervalF( float.NegativeInfinity, s );
				case 0:
					return new IntervalF( s, s );
				case 1:
					return new IntervalF( s, float.PositiveInfinity );
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Determines whether this instance [intersects] the specified box.
		/// </summary>
		/// <returns>
		///   <c>true</c> if [intersects] the specified box; otherwise, <c>false</c>.
		/// </returns>
		public bool Intersects( ref AABB3F box, ref ApproximateComparerF apx )
		{
		    // Slab test: t1..t6 are the parameters where the ray crosses each pair of axis planes;
		    // the entry is the largest near value, the exit the smallest far value.
		    float t1 = (box.Min.x - Start.x) * InverseDirection.x;
		    float t2 = (box.Max.x - Start.x) * InverseDirection.x;

		    float tmin = Math.Min( t1, t2 );
		    float tmax = Math.Max( t1, t2 );

		    float t3 = (box.Min.y - Start.y) * InverseDirection.y;
		    float t4 = (box.Max.y - Start.y) * InverseDirection.y;

		    tmin = Math.Max( tmin, Math.Min( t3, t4 ) );
		    tmax = Math.Min( tmax, Math.Max( t3, t4 ) );

		    float t5 = (box.Min.z - Start.z) * InverseDirection.z;
		    float t6 = (box.Max.z - Start.z) * InverseDirection.z;

		    tmin = Math.Max( tmin, Math.Min( t5, t6 ) );
		    tmax = Math.Min( tmax, Math.Max( t5, t6 ) );

		    // A hit needs the exit to lie ahead of the start and not before the entry; a start
		    // inside the box gives a negative tmin and still hits.
		    return !apx.IsNegative( tmax ) && apx.IsGreaterOrEqual( tmax, tmin );
		}

		/// <summary>
		/// Determines whether this instance [intersects] the specified box.
		/// </summary>
		/// <returns>
		///   <c>true</c> if [intersects] the specified box; otherwise, <c>false</c>.
		/// </returns>
		public bool Intersects( AABB3F box, ref ApproximateComparerF apx )
		{
			return Intersects( ref box, ref apx );
		}

		/// <summary>
		/// Determines whether the specified point lies on the ray
		/// </summary>
		/// <param name="point">The point.</param>
		public bool ContainsPoint( Vect3F point )
		{
			return ContainsPoint( ref point );
		}

		/// <summary>
		/// Determines whether the specified point lies on the ray
		/// </summary>
		/// <param name="point">The point.</param>
		/// <param name="t">the value that multiplied with the direction and added to the start position will result in the point.</param>
		public bool ContainsPoint( Vect3F point, out float t )
		{
			return ContainsPoint( ref point, out t );
		}

		/// <summary>
		/// Determines whether the specified point lies on the ray
		/// </summary>
		/// <param name="point">The point.</param>
		public bool ContainsPoint( ref Vect3F point )
		{
			float t;
			return ContainsPoint( ref point, ref ApproximateComparerF.Default, out t );
		}

		/// <summary>
		/// Determines whether the specified point lies on the ray
		/// </summary>
		/// <param name="point">The point.</param>
		/// <param name="t">the value that multiplied with the direction and added to the start position will result in the point.</param>
		public bool ContainsPoint( ref Vect3F point, out float t )
		{
			return ContainsPoint( ref point, ref ApproximateComparerF.Default, out t );
		}

		/// <summary>
		/// Determines whether the specified point lies on the ray
		/// </summary>
		/// <param name="point">The point.</param>
		/// <param name="apx">Over what epsilon value the approximations are based on.</param>
		/// <param name="t">the value that multiplied with the direction and added to the start position will result in the point.</param>
		public bool ContainsPoint( ref Vect3F point, ref ApproximateComparerF apx, out float t )
		{
			Vect3F diff = point - Start;

			t = 0;

			// Zero tests on Direction and diff always use the default comparer; apx only governs
			// the sign of t and the final component matches.
			if( ApproximateComparerF.Default.IsZero( Direction.x ) )
			{
				if( !ApproximateComparerF.Default.IsZero( diff.x ) ) // x constant => ray lies in plane x-dir x-point
				{
					return false;
				}

				if( ApproximateComparerF.Default.IsZero( Direction.y ) )
				{
					if( !ApproximateComparerF.Default.IsZero( diff.y ) ) // y constant => ray lies in plane y-dir and y-point
					{
						return false;
					}

					if( ApproximateComparerF.Default.IsZero( Direction.z ) )
					{
						// Reached only when Direction is near zero on every axis, which a
						// normalised direction cannot be.
						return !ApproximateComparerF.Default.IsZero( diff.z );
					} // else ray is line

					if( ApproximateComparerF.Default.IsZero( diff.z ) )
					{
						return true; // start position is the point
					}

					// Only z varies here, so t is that axis's ratio, e.g. diff.z 3 with
					// Direction.z 1 gives 3.
					t = diff.z / Direction.z;

					return apx.IsPositive( t );
				} // else ray is plane or line

				// With diff.y zero and Direction.y nonzero, the point can only be on the ray at t
				// = 0, so diff.z must also be zero.
				if( ApproximateComparerF.Default.IsZero( diff.y ) )
				{
					return ApproximateComparerF.Default.IsZero( diff.z );
				}

				t = diff.y / Direction.y;

				// t comes from y, so z must agree at the same t for the point to lie on the ray.
				return apx.IsPositive( t ) && apx.Equals( Direction.z * t, diff.z );
			}

			// With diff.x zero and Direction.x nonzero, only the start point itself qualifies.
			if( ApproximateComparerF.Default.IsZero( diff.x ) )
			{
				return ApproximateComparerF.Default.IsZero( diff.y ) && ApproximateComparerF.Default.IsZero( diff.z );
			}

			// x is the dominant non-zero axis here; y and z must match the same t, e.g. Direction
			// (1,0,0), diff (2,0,0) gives t = 2.
			t = diff.x / Direction.x;

			return apx.IsPositive( t ) && apx.Equals( Direction.y * t, diff.y ) && apx.Equals( Direction.z * t, diff.z );
		}
	}
}
