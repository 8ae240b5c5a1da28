using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
	/// <summary>
	/// An Axis-Aligned bounding box
	/// </summary>
	[Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1815:Override equals and operator equals on value types" )]
	public struct AABB3F : IBoundingBox3F, IApproximateEquatableF<AABB3F>
	{
		/// <summary>
		/// Min and Max are mutable public fields, so callers can leave Min above Max on some axis;
		/// FixCoords restores the per-axis ordering.
		/// </summary>
		public Vect3F Min;
		public Vect3F Max;

		/// <summary>
		/// Gets the center point at the bottom (min-z) of this bounding box
		/// </summary>
		public Vect3F BottomMiddle
		{
			// Uses the x/y centre but keeps Min.z, so the point sits on the lower z face, e.g. Min
			// (0,0,2) and Max (4,6,8) give (2,3,2).
			get { return new Vect3F( ( Min.x + Max.x ) * 0.5f, ( Min.y + Max.y ) * 0.5f, Min.z ); }
		}

		/// <summary>
		/// Gets the size in X
		/// </summary>
		public float SizeX
		{
			get { return Max.x - Min.x; }
		}

		/// <summary>
		/// Gets the size in Y
		/// </summary>
		public float SizeY
		{
			get { return Max.y - Min.y; }
		}

		/// <summary>
		/// Gets the size in Z
		/// </summary>
		public float SizeZ
		{
			get { return Max.z - Min.z; }
		}

		/// <summary>
		/// Gets the triplet (SizeX, SizeY, SizeZ)
		/// </summary>
		public Vect3F Size
		{
			get { return new Vect3F( SizeX, SizeY, SizeZ ); }
		}

		/// <summary>
		/// The average size of the bounding box
		/// </summary>
		public float AverageSize
		{
			// Arithmetic mean of the three extents, e.g. sizes 2, 4 and 6 give 4.
			get { return ( SizeX + SizeY + SizeZ ) / 3; }
		}

		/// <summary>
		/// Gets the length of the diagonal of this bounding volume
		/// </summary>
		public float DiagonalLength
		{
			get { return new Vect3F( SizeX, SizeY, SizeZ ).Length; }
		}

		/// <summary>
		/// Gets the surface area of this bounding box
		/// </summary>
		public float SurfaceArea
		{
			// Sum of the three face pairs, e.g. a 1x2x3 box gives 2*(2+3+6) = 22.
			get { return 2 * ( SizeX * SizeY + SizeX * SizeZ + SizeY * SizeZ ); }
		}

		/// <summary>
		/// Gets the matrix representing the orientation of a box with the specified dimension
		/// </summary>
		public Matrix3F Orientation
		{
			get { return new Matrix3F( SizeX, SizeY, SizeZ ); }
		}

		/// <summary>
		/// Gets whether this bounding box contains valid values.
		/// </summary>
		public bool IsValid
		{
			// Finiteness is the only check, so a box with Min above Max on some axis still counts
			// as valid, while Invalid, with its infinite corners, does not.
			get { return Min.IsFinite && Max.IsFinite; }
		}

		/// <summary>
		/// Is this boundingbox zero sized
		/// </summary>
		public bool IsZeroSize
		{
			// Uses the default tolerance, so a box whose extents all fall within that tolerance
			// counts as zero-sized.
			get { return ApproximateComparerF.Default.Equals( ref Min, ref Max ); }
		}


		/// <summary>
		/// Returns the 2D bounding box that this 3D bounding box has on the xy-plane
		/// </summary>
		public AABB2F XY
		{
			get { return new AABB2F( Min.XY, Max.XY ); }
		}

		/// <summary>
		/// Returns the 2D bounding box that this 3D bounding box has on the xz-plane
		/// </summary>
		public AABB2F XZ
		{
			get { return new AABB2F( Min.XZ, Max.XZ ); }
		}

		/// <summary>
		/// Returns the 2D bounding box that this 3D bounding box has on the yz-plane
		/// </summary>
		public AABB2F YZ
		{
			get { return new AABB2F( Min.YZ, Max.YZ ); }
		}

		/// <summary>
		/// A zero bounding box
		/// </summary>
		public static readonly AABB3F Zero = new AABB3F( Vect3F.Zero, Vect3F.Zero );

		/// <summary>
		/// A bounding box, such that every other bounding box is contained in it.
		/// But intersections with this bounding box will always fail
		/// </summary>
		public static readonly AABB3F Invalid = new AABB3F( Vect3F.PositiveInfinities, Vect3F.NegativeInfinities );

		/// <summary>
		/// Initializes a new instance of the <see cref="AABB3F"/> struct.
		/// </summary>
		/// <param name="pVectors">The points to compute the bounding box from</param>
		public AABB3F( IEnumerable<Vect3F> pVectors )
		{
			// Reuses the sequence when it is already a list, so it is not copied; otherwise it is
			// materialised once, because both MinCoords and MaxCoords read it.
			IList<Vect3F> l = pVectors as IList<Vect3F> ?? pVectors.ToList<Vect3F>( );

			Min = Vect3F.MinCoords( l );
			Max = Vect3F.MaxCoords( l );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AABB3F"/> struct.
		/// </summary>
		/// <param name="vectors">The points to compute the bounding box from.</param>
		public AABB3F( params Vect3F[] vectors )
		{
			// Starting at the extreme float values lets the first point replace both corners; an
			// empty array leaves Min at MaxValue and Max at MinValue, an inverted box.
			Min = new Vect3F( Single.MaxValue, Single.MaxValue, Single.MaxValue );
			Max = new Vect3F( Single.MinValue, Single.MinValue, Single.MinValue );

			for( int i = 0; i < vectors.Length; i++ )
			{
				Vect3F v = vectors[ i ];

				if( v.x < Min.x )
					Min.x = v.x;
				if( v.y < Min.y )
					Min.y = v.y;
				if( v.z < Min.z )
					Min.z = v.z;

				if( v.x > Max.x )
					Max.x = v.x;
				if( v.y > Max.y )
					Max.y = v.y;
				if( v.z > Max.z )
					Max.z = v.z;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AABB3F"/> struct.
		/// </summary>
		/// <param name="vertices">The vertices.</param>
		public AABB3F( VertexPNT[] vertices )
		{
			// Same seeding as the point constructor; only vertex positions count, and an empty
			// array gives the same inverted box.
			Min = new Vect3F( Single.MaxValue, Single.MaxValue, Single.MaxValue );
			Max = new Vect3F( Single.MinValue, Single.MinValue, Single.MinValue );

			for( int i = 0; i < vertices.Length; i++ )
			{
				Vect3F v = vertices[ i ].Position;

				if( v.x < Min.x )
					Min.x = v.x;
				if( v.y < Min.y )
					Min.y = v.y;
				if( v.z < Min.z )
					Min.z = v.z;

				if( v.x > Max.x )
					Max.x = v.x;
				if( v.y > Max.y )
					Max.y = v.y;
				if( v.z > Max.z )
					Max.z = v.z;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AABB3F"/> struct.
		/// </summary>
		/// <param name="min">The minimum.</param>
		/// <param name="max">The maximum.</param>
		public AABB3F( Vect3F min, Vect3F max )
		{
			Min = min;
			Max = max;
		}

        /// <summary>
		/// Returns the center point of this bounding box.
		/// </summary>
		public Vect3F Center
		{
			get { return ( Min + Max ) * 0.5f; }
		}

		/// <summary>
		/// Gets all with this bounding box collidable corners
		/// </summary>
		public Vect3F[] Corners
		{
			get
			{
				// Order is the four min-z corners counter-clockwise from Min, then the same four
				// at max-z; callers indexing into this array rely on that order.
				return new[] { new Vect3F( Min.x, Min.y, Min.z ), new Vect3F( Max.x, Min.y, Min.z ), new Vect3F( Max.x, Max.y, Min.z ), new Vect3F( Min.x, Max.y, Min.z ), new Vect3F( Min.x, Min.y, Max.z ), new Vect3F( Max.x, Min.y, Max.z ), new Vect3F( Max.x, Max.y, Max.z ), new Vect3F( Min.x, Max.y, Max.z ), };
			}
		}

		/// <summary>
		/// Determines whether [contains] [the specified p].
		/// </summary>
		/// <param name="p">The point.</param>
		/// <returns>
		///   <c>true</c> if [contains] [the specified p]; otherwise, <c>false</c>.
		/// </returns>
		public bool ContainsPoint( Vect3F p )
		{
			// Each axis is tested with the default comparer's interval check, so points just
			// outside a face may still count as contained.
			return ApproximateComparerF.Default.InInterval( p.x, Min.x, Max.x ) && ApproximateComparerF.Default.InInterval( p.y, Min.y, Max.y ) && ApproximateComparerF.Default.InInterval( p.z, Min.z, Max.z );
		}

		/// <summary>
		/// Determines whether this instance equals another AABB3F exactly.
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns>
		///   <c>true</c> if the vectors of <i>this</i> are equal to the vectors of <paramref name="other"/>; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals( AABB3F other )
		{
			// Exact comparison, unlike operator ==, which is tolerant; Equals and GetHashCode stay
			// consistent with each other, but == does not.
			return Min.EqualsExactly( ref other.Min ) && Max.EqualsExactly( ref other.Max );
		}

		/// <summary>
		/// Determines whether the specified <see cref="object"/> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals( object obj )
		{
			if( obj == null )
			{
				return false;
			}
			return obj is AABB3F && Equals( ( AABB3F ) obj );
		}

		/// <summary>
		/// Approximately equals
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns></returns>
		public bool ApproximateEquals( AABB3F other )
		{
			return Min.ApproximateEquals( ref other.Min ) && Max.ApproximateEquals( ref other.Max );
		}

		/// <summary>
		/// Approximately equals
		/// </summary>
		/// <param name="other">The other.</param>
		/// <param name="apx"></param>
		/// <returns></returns>
		public bool ApproximateEquals( AABB3F other, ref ApproximateComparerF apx )
		{
			return Min.ApproximateEquals( ref other.Min, ref apx ) && Max.ApproximateEquals( ref other.Max, ref apx );
		}

		/// <summary>
		/// Approximately equals
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns></returns>
		public bool ApproximateEquals( ref AABB3F other )
		{
			return Min.ApproximateEquals( ref other.Min ) && Max.ApproximateEquals( ref other.Max );
		}

		/// <summary>
		/// Approximately equals
		/// </summary>
		/// <param name="other">The other.</param>
		/// <param name="apx"></param>
		/// <returns></returns>
		public bool ApproximateEquals( ref AABB3F other, ref ApproximateComparerF apx )
		{
			return Min.ApproximateEquals( ref other.Min, ref apx ) && Max.ApproximateEquals( ref other.Max, ref apx );
		}

		/// <summary>
		/// Equals exactly
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns></returns>
		[Obsolete( "Use the one with 'ref' keyword!" )]
		public bool EqualsExactly( AABB3F other )
		{
			return Min.EqualsExactly( ref other.Min ) && Max.EqualsExactly( ref other.Max );
		}

		/// <summary>
		/// Equals exactly
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns></returns>
		public bool EqualsExactly( ref AABB3F other )
		{
			return Min.EqualsExactly( ref other.Min ) && Max.EqualsExactly( ref other.Max );
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			unchecked
				{
					// unchecked lets the multiply-by-397 wrap around instead of throwing when
					// overflow checking is on.
					return ( Min.GetHashCode() * 397 ) ^ ( Max.GetHashCode() );
				}
		}

		/// <summary>
		/// Returns a <see cref="string"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return String.Format( "AABB3F Min: {0} Max: {1}", Min, Max );
		}

		/// <summary>
		/// Implements the operator ==. Uses the <see cref="ApproximateComparerF.Default"/>.
		/// </summary>
		/// <param name="bb1">The first AABB3F.</param>
		/// <param name="bb2">The second AABB3F.</param>
		/// <returns>
		/// The result of the operator.
		/// </returns>
		public static bool operator ==( AABB3F bb1, AABB3F bb2 )
		{
			// Tolerant equality is not transitive, so == can be true for a-b and b-c but false for
			// a-c.
			return bb1.ApproximateEquals( ref bb2 );
		}

		/// <summary>
		/// Implements the operator !=. Uses the <see cref="ApproximateComparerF.Default"/>.
		/// </summary>
		/// <param name="bb1">The first AABB3F.</param>
		/// <param name="bb2">The second AABB3F.</param>
		/// <returns>
		/// The result of the operator.
		/// </returns>
		public static bool operator !=( AABB3F bb1, AABB3F bb2 )
		{
			return !( bb1 == bb2 );
		}

		/// <summary>
		/// Gets the interval on the specified <see cref="Axis"/>.
		/// </summary>
		/// <param name="axis">The <see cref="Axis"/>.</param>
		/// <returns></returns>
		public IntervalF IntervalOnAxis( Axis axis )
		{
			switch( axis )
			{
				case Axis.X:
					return new IntervalF( Min.x, Max.x );
				case Axis.Y:
					return new IntervalF( Min.y, Max.y );
				case Axis.Z:
					return new IntervalF( Min.z, Max.z );
				default:
					throw new ArgumentOutOfRangeException( "axis", axis, null );
			}
		}

		/// <summary>
		/// Whether this bounding box contains the given point.
		/// </summary>
		/// <param name="pPoint">The point to check</param>
		/// <param name="apx"></param>
		/// <returns>
		/// True, if the given point is in total inside this bounding box.
		/// </returns>
		public bool Contains( Vect3F pPoint, ref ApproximateComparerF apx )
		{
			// Whole-vector comparisons: the point must be at or above Min and at or below Max,
			// within apx.
			return apx.IsGreaterOrEqual( pPoint, Min ) && apx.IsLessOrEqual( pPoint, Max );
		}

		/// <summary>
		/// Determines whether this instance contains the specified p box.
		/// </summary>
		/// <param name="pbox">The p box.</param>
		/// <returns>
		///   <c>true</c> if [contains] [the specified p box]; otherwise, <c>false</c>.
		/// </returns>
		public bool Contains( AABB3F pbox, ref ApproximateComparerF apx )
		{
			// The other box is contained when its Min is at or above this Min and its Max at or
			// below this Max; touching faces count.
			return apx.IsGreaterOrEqual( pbox.Min, Min ) && apx.IsLessOrEqual( pbox.Max, Max );
		}

		/// <summary>
		/// Whether the testbox intersects with this bounding box.
		/// </summary>
		/// <param name="pbox">The box to test with.</param>
		/// <remarks>
		/// This is an incomplete test when it comes to the orientation of the bounding boxes.
		/// </remarks>
		/// <returns>
		/// Whether the two bounding boxes intersect.
		/// </returns>
		public bool Intersect( AABB3F pbox )
		{
			// Boxes overlap only when their intervals overlap on all three axes; shared faces
			// count as touching.
			return IntersectIntervals( pbox.Min.x, pbox.Max.x, Min.x, Max.x ) && IntersectIntervals( pbox.Min.y, pbox.Max.y, Min.y, Max.y ) && IntersectIntervals( pbox.Min.z, pbox.Max.z, Min.z, Max.z );
		}

		/// <summary>
		/// Whether the testbox intersects with this bounding box.
		/// </summary>
		/// <param name="pbox">The box to test with.</param>
		/// <param name="apx"></param>
		/// <remarks>
		/// This is an incomplete test when it comes to the orientation of the bounding boxes.
		/// </remarks>
		/// <returns>
		/// Whether the two bounding boxes intersect.
		/// </returns>
		public bool Intersect( AABB3F pbox, ref ApproximateComparerF apx )
		{
			return IntersectIntervals( pbox.Min.x, pbox.Max.x, Min.x, Max.x, ref apx ) && IntersectIntervals( pbox.Min.y, pbox.Max.y, Min.y, Max.y, ref apx ) && IntersectIntervals( pbox.Min.z, pbox.Max.z, Min.z, Max.z, ref apx );
		}

		private static Boolean IntersectIntervals( float a_lo, float a_hi, float b_lo, float b_hi )
		{
			// Orders the two intervals by their lower bound, then checks that the later one starts
			// before the earlier one ends, e.g. [0,2] and [2,5] touch.
			if( a_lo <= b_lo )
			{
				return a_lo <= b_hi && a_hi >= b_lo;
			}
			else
			{
				return b_lo <= a_hi && b_hi >= a_lo;
			}
		}

		private static Boolean IntersectIntervals( float a_lo, float a_hi, float b_lo, float b_hi, ref ApproximateComparerF apx )
		{
			if( apx.IsLessOrEqual( a_lo, b_lo ) )
			{
				return apx.IsLessOrEqual( a_lo, b_hi ) && apx.IsGreaterOrEqual( a_hi, b_lo );
			}
			else
			{
				return apx.IsLessOrEqual( b_lo, a_hi ) && apx.IsGreaterOrEqual( b_hi, a_lo );
			}
		}

		/// <summary>
		/// Translates the box by the given offset.
		/// </summary>
		/// <param name="pOffset">The offset</param>
		public void Translate( Vect3F pOffset )
		{
			Min += pOffset;
			Max += pOffset;
		}

		/// <summary>
		/// Transforms this bounding box by the specified matrix. 
		/// </summary>
		/// <param name="t">The matrix to transform wit.</param>
		/// <returns>
		/// A new bounding box, transformed.
		/// </returns>
		public AABB3F Transform( ref Matrix4F t )
		{
			// Only the two stored corners are transformed, so under a rotation the result need not
			// enclose the original box's other six corners.
			Vect3F nMin = Matrix4F.HomogeneTransform( ref Min, ref t );
			Vect3F nMax = Matrix4F.HomogeneTransform( ref Max, ref t );

			AABB3F nba = new AABB3F( nMin, nMax );
			// A transform such as a mirror can push the new Min past the new Max on an axis, so
			// the per-axis order is restored.
			nba.FixCoords( );

			return nba;
		}

		/// <summary>
		/// Translates the bounding box to the origin.
		/// </summary>
		public void MoveToOrigin()
		{
			// Centres the box on the origin, keeping its size.
			Translate( -Center );
		}

		/// <summary>
		/// Extends this bounding box to enclose the other.
		/// </summary>
		/// <param name="other">the other with which to union with.</param>
		public void UnionWith( ref AABB3F other )
		{
			Min = Vect3F.MinCoords( ref Min, ref other.Min );
			Max = Vect3F.MaxCoords( ref Max, ref other.Max );
		}

		/// <summary>
		/// Extends this bounding box to enclose the other.
		/// </summary>
		/// <param name="other">the other with which to union with.</param>
		public void UnionWith( AABB3F other )
		{
			Min = Vect3F.MinCoords( ref Min, ref other.Min );
			Max = Vect3F.MaxCoords( ref Max, ref other.Max );
		}

		/// <summary>
		/// Transforms this bounding box, altering its values.
		/// </summary>
		/// <param name="m">the transformation to use.</param>
		public void TransformLocal( ref Matrix4F m )
		{
			Min = Matrix4F.HomogeneTransform( ref Min, ref m );
			Max = Matrix4F.HomogeneTransform( ref Max, ref m );

			// Restores Min <= Max per axis after transforming, as in Transform.
			FixCoords( );
		}

		/// <summary>
		/// Fixes the coordinate ranges.
		/// </summary>
		public void FixCoords()
		{
			float t;
			// Swaps each axis independently; an axis already in order is left untouched.
			if( Min.x > Max.x )
			{
				t = Min.x;
				Min.x = Max.x;
				Max.x = t;
			}
			if( Min.y > Max.y )
			{
				t = Min.y;
				Min.y = Max.y;
				Max.y = t;
			}
			if( Min.z > Max.z )
			{
				t = Min.z;
				Min.z = Max.z;
				Max.z = t;
			}
		}

		/// <summary>
		/// Creates the union of the specified bounding boxes.
		/// </summary>
		/// <param name="boundingBoxes">The boundingBoxes.</param>
		/// <returns></returns>
		public static AABB3F Union( IEnumerable<AABB3F> boundingBoxes )
		{
			// An empty sequence gives Zero, whereas the array overload gives Invalid; callers see
			// different results for empty input.
			if( !boundingBoxes.Any() )
			{
				return AABB3F.Zero;
			}

			// Seeded with the infinite Invalid corners so the first box sets both bounds.
			Vect3F min = Vect3F.PositiveInfinities, max = Vect3F.NegativeInfinities;

			foreach( AABB3F bb in boundingBoxes )
			{
				// A local copy is needed because the foreach variable cannot be passed by ref.
				AABB3F localBox = bb;

				min = Vect3F.MinCoords( ref min, ref localBox.Min );
				max = Vect3F.MaxCoords( ref max, ref localBox.Max );
			}

			return new AABB3F( min, max );
		}
		/// <summary>
		/// Creates the union of the specified bounding boxes.
		/// </summary>
		/// <param name="boundingBoxes">The boundingBoxes.</param>
		/// <returns></returns>
		public static AABB3F Union( params AABB3F[] boundingBoxes )
		{
			if( boundingBoxes.Length == 0 )
			{
				// An empty array gives Invalid, not Zero as the IEnumerable overload does.
				return AABB3F.Invalid;
			}

			Vect3F min = Vect3F.PositiveInfinities, max = Vect3F.NegativeInfinities;

			for( int i = 0; i < boundingBoxes.Length; i++ )
			{
				// Array elements can be passed by ref directly, so no copy is made here.
				min = Vect3F.MinCoords( ref min, ref boundingBoxes[ i ].Min );
				max = Vect3F.MaxCoords( ref max, ref boundingBoxes[ i ].Max );
			}

			return new AABB3F( min, max );
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="AABB3F"/> to <see cref="AABB3"/>.
		/// </summary>
		/// <param name="bb">The bounding box.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator AABB3( AABB3F bb )
		{
			// Widening to double, so AABB3F to AABB3 to AABB3F returns the same values.
			return new AABB3( ( Vect3 ) bb.Min, ( Vect3 ) bb.Max );
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="AABB3"/> to <see cref="AABB3F"/>.
		/// </summary>
		/// <param name="bb">The bounding box.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator AABB3F( AABB3 bb )
		{
			// Narrowing from double to float can round coordinates or overflow them to infinity,
			// which then fails IsValid.
			return new AABB3F( ( Vect3F ) bb.Min, ( Vect3F ) bb.Max );
		}

				#region IBoundingBox3F Members

				IBoundingBox3F IBoundingBox3F.Transform( ref Matrix4F m )
				{
					return Transform(ref m);
				}

				#endregion
	}
}
