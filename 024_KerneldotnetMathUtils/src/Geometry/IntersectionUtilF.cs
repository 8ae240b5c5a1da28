/*
 * Finds where a ray meets a 3D line segment, either as a range of ray parameters
 * (IntersectInterval) or as a classified Intersection (Intersect). Both solve P + r·Dir = S + t·(T
 * − S) for the ray parameter r and the segment parameter t. A hit needs r not negative and t
 * within [0, 1], both within tolerance. A degenerate segment goes to a point test, and a segment
 * parallel to the ray goes to a collinear-overlap routine that works on the direction's major
 * axis. The two public methods repeat the same case analysis step for step, so a change to one
 * must be mirrored in the other.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using static Kernel.dotnet.MathUtils.Geometry.IntersectionUtilF;

namespace Kernel.dotnet.MathUtils.Geometry
{
	public static class IntersectionUtilF
	{
		/// <summary>
		/// Default distance tolerance used by the overloads that take no comparer.
		/// </summary>
		public static readonly float SegmentIntersectionEps = .01f;

		/// <summary>
		/// Passed by ref into the comparer-taking overloads, so those overloads share this
		/// instance.
		/// </summary>
		public static ApproximateComparerF SegmentIntersectionApx = new ApproximateComparerF(SegmentIntersectionEps);

		public static IntervalF IntersectInterval(this RayF ray, Vect3F S, Vect3F T)
		{
			return IntersectInterval(ray, S, T, ref SegmentIntersectionApx);
		}

		/// <summary>
		/// Returns an empty interval, a single r for a point hit, or a range of r for a collinear
		/// overlap.
		/// </summary>
		public static IntervalF IntersectInterval(this RayF ray, Vect3F S, Vect3F T, ref ApproximateComparerF apx)
		{
			float r;
			
			// A segment whose ends coincide within tolerance is treated as a point, and the
			// point's parameter on the ray becomes the result.
			if (apx.Equals(S, T))
			{
				if (!ray.ContainsPoint(ref S, ref apx, out r))
				{
					return IntervalF.Empty;
				}

				return new IntervalF(r);
			}

			var P = ray.Start;
			var Dir = ray.Direction;
			// With PS = P − S, the system becomes t·ST = PS + r·Dir, one equation per coordinate
			// with only two unknowns.
			var ST = T - S;

			// Parallel directions make every 2×2 determinant below near zero, so they go to the
			// overlap routine instead.
			if (Dir.IsParallelTo(ST, ref ApproximateComparerF.Default))
			{
				return ParallelInterval(ref ray, ref S, ref T, ref Dir, ref apx);
			}

			var PS = P - S;
			float t;
			// The distance tolerance is turned into a tolerance on t. For example, Eps 0.01 and a
			// segment of length 10 give 0.001, and a length of 1e6 would give 1e-8, which is
			// raised to the 1e-7 floor.
			var apxT = new LWApproximateComparerF(Math.Max(1e-07f, apx.Eps / ST.Length));

			// Segment flat in x means its x equation is 0 = PS.x + r·Dir.x. If Dir.x is also near
			// zero and PS.x is near zero, nothing returns here and the later blocks solve the
			// problem in y and z.
			if (ApproximateComparerF.Default.IsZero(ST.x))
			{
				if (ApproximateComparerF.Default.IsZero(Dir.x))
				{
					if (!apx.IsZero(PS.x))
					{
						return IntervalF.Empty;
					}
				}
				else
				{
					// The x equation alone fixes r, because ST.x is near zero.
					r = -PS.x / Dir.x;

					// Negative r means the line crosses behind the ray's start.
					if (apx.IsNegative(r))
					{
						return IntervalF.Empty;
					}

					// With both ST.x and ST.y near zero, only z can give t, and the y equation is
					// left as the check.
					if (ApproximateComparerF.Default.IsZero(ST.y))
					{
						t = (PS.z + Dir.z * r) / ST.z;

						// Two unknowns and three equations: the unused coordinate must also agree,
						// otherwise the lines pass each other without meeting.
						if (!apx.Equals(ST.y * t, PS.y + Dir.y * r) || IsOutOfBounds(t, ref apxT))
						{
							return IntervalF.Empty;
						}
					}
					else
					{
						// t is taken from the larger of the two remaining components to limit
						// rounding, and the smaller one becomes the check.
						if (Math.Abs(ST.z) > Math.Abs(ST.y))
						{
							t = (PS.z + Dir.z * r) / ST.z;

							if (!apx.Equals(ST.y * t, PS.y + Dir.y * r) || IsOutOfBounds(t, ref apxT))
							{
								return IntervalF.Empty;
							}
						}
						else
						{
							t = (PS.y + Dir.y * r) / ST.y;

							if (!apx.Equals(ST.z * t, PS.z + Dir.z * r) || IsOutOfBounds(t, ref apxT))
							{
								return IntervalF.Empty;
							}
						}
					}

					// Single-value interval holding the ray parameter of the hit.
					return new IntervalF(r);
				}
			}

			// Same scheme as the x block, with y as the flat coordinate.
			if (ApproximateComparerF.Default.IsZero(ST.y))
			{
				if (ApproximateComparerF.Default.IsZero(Dir.y))
				{
					if (!apx.IsZero(PS.y))
					{
						return IntervalF.Empty;
					}
				}
				else
				{
					r = -PS.y / Dir.y;

					if (apx.IsNegative(r))
					{
						return IntervalF.Empty;
					}

					if (ApproximateComparerF.Default.IsZero(ST.x))
					{
						t = (PS.z + Dir.z * r) / ST.z;

						if (!apx.Equals(ST.x * t, PS.x + Dir.x * r) || IsOutOfBounds(t, ref apxT))
						{
							return IntervalF.Empty;
						}
					}
					else
					{
						if (Math.Abs(ST.z) > Math.Abs(ST.x))
						{
							t = (PS.z + Dir.z * r) / ST.z;

							if (!apx.Equals(ST.x * t, PS.x + Dir.x * r) || IsOutOfBounds(t, ref apxT))
							{
								return IntervalF.Empty;
							}
						}
						else
						{
							t = (PS.x + Dir.x * r) / ST.x;

							if (!apx.Equals(ST.z * t, PS.z + Dir.z * r) || IsOutOfBounds(t, ref apxT))
							{
								return IntervalF.Empty;
							}
						}
					}
					return new IntervalF(r);
				}
			}

			// Same scheme again, with z as the flat coordinate.
			if (ApproximateComparerF.Default.IsZero(ST.z))
			{
				if (ApproximateComparerF.Default.IsZero(Dir.z))
				{
					if (!apx.IsZero(PS.z))
					{
						return IntervalF.Empty;
					}
				}
				else
				{
					r = -PS.z / Dir.z;

					if (apx.IsNegative(r))
					{
						return IntervalF.Empty;
					}

					if (ApproximateComparerF.Default.IsZero(ST.x))
					{
						t = (PS.y + Dir.y * r) / ST.y;

						if (!apx.Equals(ST.x * t, PS.x + Dir.x * r) || IsOutOfBounds(t, ref apxT))
						{
							return IntervalF.Empty;
						}
					}
					else
					{
						if (Math.Abs(ST.y) > Math.Abs(ST.x))
						{
							t = (PS.y + Dir.y * r) / ST.y;

							if (!apx.Equals(ST.x * t, PS.x + Dir.x * r) || IsOutOfBounds(t, ref apxT))
							{
								return IntervalF.Empty;
							}
						}
						else
						{
							t = (PS.x + Dir.x * r) / ST.x;

							if (!apx.Equals(ST.y * t, PS.y + Dir.y * r) || IsOutOfBounds(t, ref apxT))
							{
								return IntervalF.Empty;
							}
						}
					}

					return new IntervalF(r);
				}
			}

			float denum;

			// Reached only when ST.x, Dir.x and PS.x are all near zero, since the x block returns
			// otherwise. The x equation then holds for any r, and r comes from the y/z pair by
			// Cramer's rule with no third check needed.
			if (ApproximateComparerF.Default.IsZero(ST.x))
			{
				denum = ST.y * Dir.z - ST.z * Dir.y;
			    r = (ST.z * PS.y - ST.y * PS.z) / denum;

				if (apx.IsNegative(r))
				{
					return IntervalF.Empty;
				}

				t = (PS.y + Dir.y * r) / ST.y;

				if (IsOutOfBounds(t, ref apxT))
				{
					return IntervalF.Empty;
				}

				return new IntervalF(r);
			}

			// Reached only when ST.y, Dir.y and PS.y are near zero, so only x and z need solving.
			if (ApproximateComparerF.Default.IsZero(ST.y))
			{
				denum = ST.x * Dir.z - ST.z * Dir.x;
                r = (ST.z * PS.x - ST.x * PS.z) / denum;

				if (apx.IsNegative(r))
				{
					return IntervalF.Empty;
				}

				t = (PS.x + Dir.x * r) / ST.x;

				if (IsOutOfBounds(t, ref apxT))
				{
					return IntervalF.Empty;
				}

				return new IntervalF(r);
			}

			// Reached only when ST.z, Dir.z and PS.z are near zero, so only x and y need solving.
			if (ApproximateComparerF.Default.IsZero(ST.z))
			{
				denum = ST.y * Dir.x - ST.x * Dir.y;
			    r = (ST.x * PS.y - ST.y * PS.x) / denum;

				if (apx.IsNegative(r))
				{
					return IntervalF.Empty;
				}

				t = (PS.x + Dir.x * r) / ST.x;

				if (IsOutOfBounds(t, ref apxT))
				{
					return IntervalF.Empty;
				}

				return new IntervalF(r);
			}

			// All three ST components are non-zero from here on. r is solved in the xy projection,
			// and z is verified afterwards.
			denum = ST.y * Dir.x - ST.x * Dir.y;

			// A near-zero xy determinant means the projections are parallel, so the xz projection
			// is used and y is checked instead.
			if (ApproximateComparerF.Default.IsZero(denum))
			{
				denum = ST.z * Dir.x - ST.x * Dir.z;
                r = (ST.x * PS.z - ST.z * PS.x) / denum;

				if (apx.IsNegative(r))
				{
					return IntervalF.Empty;
				}

				t = (PS.x + Dir.x * r) / ST.x;

				if (!apx.Equals(ST.y * t, PS.y + Dir.y * r) || IsOutOfBounds(t, ref apxT))
				{
					return IntervalF.Empty;
				}

				return new IntervalF(r);
			}

			// Example: P=(0,0,0), Dir=(1,1,1), S=(1,0,0), T=(−1,2,2) give ST=(−2,2,2),
			// PS=(−1,0,0), denum=4 and r=2/4=0.5. Then t=(−1+0.5)/−2=0.25, and z checks as
			// 2·0.25=0.5, so the hit is (0.5,0.5,0.5).
			r = (ST.x * PS.y - ST.y * PS.x) / denum;

			if (apx.IsNegative(r))
			{
				return IntervalF.Empty;
			}

			t = (PS.x + Dir.x * r) / ST.x;

			if (!apx.Equals(ST.z * t, PS.z + Dir.z * r) || IsOutOfBounds(t, ref apxT))
			{
				return IntervalF.Empty;
			}

			return new IntervalF(r);
		}
		
		/// <summary>
		/// Uses the shared default comparer.
		/// </summary>
		public static Intersection Intersect(this RayF ray, Vect3F S, Vect3F T)
		{
			return Intersect(ray, S, T, ref SegmentIntersectionApx);
		}

		/// <summary>
		/// Runs the same case analysis as IntersectInterval, but returns the hit point and whether
		/// it lies on the ray start or a segment end.
		/// </summary>
		public static Intersection Intersect(this RayF ray, Vect3F S, Vect3F T, ref ApproximateComparerF apx)
		{
			if (apx.Equals(S, T))
			{
				return RayAndPoint(ref ray, ref S, ref apx);
			}

			var P = ray.Start;
			var Dir = ray.Direction;
			var ST = T - S;

			if (Dir.IsParallelTo(ST, ref ApproximateComparerF.Default))
			{
				return Parallel(ref ray, ref S, ref T, ref Dir, ref apx);
			}

			var PS = P - S;
			float r, t;
			var apxT = new LWApproximateComparerF(Math.Max(1e-07f, apx.Eps / ST.Length));

			if (ApproximateComparerF.Default.IsZero(ST.x))
			{
				if (ApproximateComparerF.Default.IsZero(Dir.x))
				{
					if (!apx.IsZero(PS.x))
					{
						return Intersection.None;
					}
				}
				else
				{
					r = -PS.x / Dir.x;

					if (apx.IsNegative(r))
					{
						return Intersection.None;
					}

					if (ApproximateComparerF.Default.IsZero(ST.y))
					{
						t = (PS.z + Dir.z * r) / ST.z;

						if (!apx.Equals(ST.y * t, PS.y + Dir.y * r) || IsOutOfBounds(t, ref apxT))
						{
							return Intersection.None;
						}
					}
					else
					{
						if (Math.Abs(ST.z) > Math.Abs(ST.y))
						{
							t = (PS.z + Dir.z * r) / ST.z;

							if (!apx.Equals(ST.y * t, PS.y + Dir.y * r) || IsOutOfBounds(t, ref apxT))
							{
								return Intersection.None;
							}
						}
						else
						{
							t = (PS.y + Dir.y * r) / ST.y;

							if (!apx.Equals(ST.z * t, PS.z + Dir.z * r) || IsOutOfBounds(t, ref apxT))
							{
								return Intersection.None;
							}
						}
					}

					// Every path reaching here has assigned both r and t.
					return IntersectsInPoint(ref P, ref Dir, r, t, ref apx, ref apxT);
				}
			}

			if (ApproximateComparerF.Default.IsZero(ST.y))
			{
				if (ApproximateComparerF.Default.IsZero(Dir.y))
				{
					if (!apx.IsZero(PS.y))
					{
						return Intersection.None;
					}
				}
				else
				{
					r = -PS.y / Dir.y;

					if (apx.IsNegative(r))
					{
						return Intersection.None;
					}

					if (ApproximateComparerF.Default.IsZero(ST.x))
					{
						t = (PS.z + Dir.z * r) / ST.z;

						if (!apx.Equals(ST.x * t, PS.x + Dir.x * r) || IsOutOfBounds(t, ref apxT))
						{
							return Intersection.None;
						}
					}
					else
					{
						if (Math.Abs(ST.z) > Math.Abs(ST.x))
						{
							t = (PS.z + Dir.z * r) / ST.z;

							if (!apx.Equals(ST.x * t, PS.x + Dir.x * r) || IsOutOfBounds(t, ref apxT))
							{
								return Intersection.None;
							}
						}
						else
						{
							t = (PS.x + Dir.x * r) / ST.x;

							if (!apx.Equals(ST.z * t, PS.z + Dir.z * r) || IsOutOfBounds(t, ref apxT))
							{
								return Intersection.None;
							}
						}
					}
					return IntersectsInPoint(ref P, ref Dir, r, t, ref apx, ref apxT);
				}
			}

			if (ApproximateComparerF.Default.IsZero(ST.z))
			{
				if (ApproximateComparerF.Default.IsZero(Dir.z))
				{
					if (!apx.IsZero(PS.z))
					{
						return Intersection.None;
					}
				}
				else
				{
					r = -PS.z / Dir.z;

					if (apx.IsNegative(r))
					{
						return Intersection.None;
					}

					if (ApproximateComparerF.Default.IsZero(ST.x))
					{
						t = (PS.y + Dir.y * r) / ST.y;

						if (!apx.Equals(ST.x * t, PS.x + Dir.x * r) || IsOutOfBounds(t, ref apxT))
						{
							return Intersection.None;
						}
					}
					else
					{
						if (Math.Abs(ST.y) > Math.Abs(ST.x))
						{
							t = (PS.y + Dir.y * r) / ST.y;

							if (!apx.Equals(ST.x * t, PS.x + Dir.x * r) || IsOutOfBounds(t, ref apxT))
							{
								return Intersection.None;
							}
						}
						else
						{
							t = (PS.x + Dir.x * r) / ST.x;

							if (!apx.Equals(ST.y * t, PS.y + Dir.y * r) || IsOutOfBounds(t, ref apxT))
							{
								return Intersection.None;
							}
						}
					}

					return IntersectsInPoint(ref P, ref Dir, r, t, ref apx, ref apxT);
				}
			}

			float denum;

			if (ApproximateComparerF.Default.IsZero(ST.x))
			{
				denum = ST.y * Dir.z - ST.z * Dir.y;
			    r = (ST.z * PS.y - ST.y * PS.z) / denum;

				if (apx.IsNegative(r))
				{
					return Intersection.None;
				}

				t = (PS.y + Dir.y * r) / ST.y;

				if (IsOutOfBounds(t, ref apxT))
				{
					return Intersection.None;
				}

				return IntersectsInPoint(ref P, ref Dir, r, t, ref apx, ref apxT);
			}

			if (ApproximateComparerF.Default.IsZero(ST.y))
			{
				denum = ST.x * Dir.z - ST.z * Dir.x;
                r = (ST.z * PS.x - ST.x * PS.z) / denum;

				if (apx.IsNegative(r))
				{
					return Intersection.None;
				}

				t = (PS.x + Dir.x * r) / ST.x;

				if (IsOutOfBounds(t, ref apxT))
				{
					return Intersection.None;
				}

				return IntersectsInPoint(ref P, ref Dir, r, t, ref apx, ref apxT);
			}

			if (ApproximateComparerF.Default.IsZero(ST.z))
			{
				denum = ST.y * Dir.x - ST.x * Dir.y;
			    r = (ST.x * PS.y - ST.y * PS.x) / denum;

				if (apx.IsNegative(r))
				{
					return Intersection.None;
				}

				t = (PS.x + Dir.x * r) / ST.x;

				if (IsOutOfBounds(t, ref apxT))
				{
					return Intersection.None;
				}

				return IntersectsInPoint(ref P, ref Dir, r, t, ref apx, ref apxT);
			}

			denum = ST.y * Dir.x - ST.x * Dir.y;

			if (ApproximateComparerF.Default.IsZero(denum))
			{
				denum = ST.z * Dir.x - ST.x * Dir.z;
                r = (ST.x * PS.z - ST.z * PS.x) / denum;

				if (apx.IsNegative(r))
				{
					return Intersection.None;
				}

				t = (PS.x + Dir.x * r) / ST.x;

				if (!apx.Equals(ST.y * t, PS.y + Dir.y * r) || IsOutOfBounds(t, ref apxT))
				{
					return Intersection.None;
				}

				return IntersectsInPoint(ref P, ref Dir, r, t, ref apx, ref apxT);
			}

			r = (ST.x * PS.y - ST.y * PS.x) / denum;

			if (apx.IsNegative(r))
			{
				return Intersection.None;
			}

			t = (PS.x + Dir.x * r) / ST.x;

			if (!apx.Equals(ST.z * t, PS.z + Dir.z * r) || IsOutOfBounds(t, ref apxT))
			{
				return Intersection.None;
			}

			return IntersectsInPoint(ref P, ref Dir, r, t, ref apx, ref apxT);
		}

		/// <summary>
		/// Rejects t only when it is clearly below 0 or above 1, so values within tolerance of the
		/// ends still count as hits.
		/// </summary>
		private static bool IsOutOfBounds(this float parameter, ref LWApproximateComparerF apx)
		{
			return apx.IsLess(parameter, 0) || apx.IsGreater(parameter, 1);
		}

		/// <summary>
		/// True when t lies within tolerance of either segment end.
		/// </summary>
		private static bool IsOnBounds(this float parameter, ref LWApproximateComparerF apx)
		{
			return apx.IsZero(parameter) || apx.Equals(1f, parameter);
		}
		
		/// <summary>
		/// The first word of each info flag describes the ray's point and the second the segment's
		/// point. A degenerate segment is all endpoint, so only the ray side varies here.
		/// </summary>
		private static Intersection RayAndPoint(ref RayF ray, ref Vect3F singularPoint, ref ApproximateComparerF apx)
		{
			if (ray.ContainsPoint(ref singularPoint, ref apx, out _))
			{
				if (!apx.Equals(singularPoint, ray.Start))
				{
					return new Intersection(
						IntersectionType.Point,
						singularPoint,
						IntersectionInfo.InnerPointOnEndPoint
					);
				}
				else
				{
					return new Intersection(
						IntersectionType.Point,
						singularPoint,
						IntersectionInfo.EndPointOnEndPoint
					);
				}
			}
			else
			{
				return Intersection.None;
			}
		}

		/// <summary>
		/// Handles a segment parallel to the ray: either collinear, giving an overlap, or offset,
		/// giving no hit.
		/// </summary>
		private static Intersection Parallel(ref RayF ray, ref Vect3F start, ref Vect3F end, ref Vect3F commonDir, ref ApproximateComparerF apx)
		{
			// Collinearity test: the vector from the ray start to the segment start must also run
			// along the ray.
			if (ray.Direction.IsParallelTo(start - ray.Start))
			{
				// The axis where the direction is largest is used so that dividing by its
				// coordinate below stays well conditioned.
				var axis = commonDir.MajorAxis;
				var rayInterval = ray.IntervalOnAxis(axis);
				var segmentInterval = IntervalOnAxis(axis, ref start, ref end);
				var intersectInterval = IntervalF.Intersect(rayInterval, segmentInterval, ref ApproximateComparerF.Default);

				// Collinear but not overlapping still reports CommonLine, so callers can tell this
				// apart from Intersection.None.
				if (intersectInterval.IsEmpty())
				{
					return new Intersection(
						IntersectionType.None,
						null,
						IntersectionInfo.CommonLine
					);
				}
				else
				{
					var P = ray.Start;
					var p = P.GetCoord(axis);
					// Dir is scaled so its axis coordinate is 1, so P + Dir·(c − p) is the point
					// on the line whose axis coordinate is c.
					var Dir = commonDir / commonDir.GetCoord(axis);
					
					// An overlap shorter than the tolerance collapses to one touching point, which
					// can only be a ray start meeting a segment end.
					if (intersectInterval.IsZeroInterval(ref apx))
					{
						var t = intersectInterval.Min - p;

						return new Intersection(
							IntersectionType.Point,
							P + Dir * t,
							IntersectionInfo.EndPointOnEndPoint | IntersectionInfo.CommonLine
						);
					}
					else
					{
						var t1 = intersectInterval.Min - p;
						var t2 = intersectInterval.Max - p;
						var intersect1 = P + t1 * Dir;
						var intersect2 = P + t2 * Dir;

						// Float points are cast to the Vect3 type that LineSegment3 takes.
						return new Intersection(
							IntersectionType.LineSegment,
							new LineSegment3((Vect3)intersect1, (Vect3)intersect2),
							IntersectionInfo.CommonLine
						);
					}
				}
			}
			else
			{
				return Intersection.None;
			}
		}


		/// <summary>
		/// Mirrors Parallel but returns ray parameters instead of points.
		/// </summary>
		private static IntervalF ParallelInterval(ref RayF ray, ref Vect3F start, ref Vect3F end, ref Vect3F commonDir, ref ApproximateComparerF apx)
		{
			if (ray.Direction.IsParallelTo(start - ray.Start))
			{
				var axis = commonDir.MajorAxis;
				var rayInterval = ray.IntervalOnAxis(axis);
				var segmentInterval = IntervalOnAxis(axis, ref start, ref end);
				var intersectInterval = IntervalF.Intersect(rayInterval, segmentInterval, ref ApproximateComparerF.Default);

				if (intersectInterval.IsEmpty())
				{
					return IntervalF.Empty;
				}
				else
				{
					var P = ray.Start;
					var pcoord = P.GetCoord(axis);
					// Dividing the axis offset by Dir's axis coordinate gives r. For example,
					// Dir=(0,2,0), P.y=1 and overlap [3,5] on Y give r from (3−1)·0.5=1 to
					// (5−1)·0.5=2.
					var dircoord = 1f / commonDir.GetCoord(axis);
					
					if (intersectInterval.IsZeroInterval(ref apx))
					{
						var t = (intersectInterval.Min - pcoord) * dircoord;
						
						return new IntervalF(t);
					}
					else
					{
						var t1 = (intersectInterval.Min - pcoord) * dircoord;
						var t2 = (intersectInterval.Max - pcoord) * dircoord;

						return new IntervalF(t1, t2);
					}
				}
			}
			else
			{
				return IntervalF.Empty;
			}
		}

		/// <summary>
		/// Classifies a single hit by whether r sits at the ray start and whether t sits at a
		/// segment end.
		/// </summary>
		private static Intersection IntersectsInPoint(
			ref Vect3F P, ref Vect3F Dir, float r, float t, ref ApproximateComparerF apxR, ref LWApproximateComparerF apxT
		)
		{
			var intersect = P + r * Dir;

			// r near zero means the hit is at the ray's start point.
			if (apxR.IsZero(r))
			{
				if (!t.IsOnBounds(ref apxT))
				{
					return new Intersection(
						IntersectionType.Point,
						intersect,
						IntersectionInfo.EndPointOnInnerPoint
					);
				}
				else
				{
					return new Intersection(
						IntersectionType.Point,
						intersect,
						IntersectionInfo.EndPointOnEndPoint
					);
				}
			}
			else
			{
				// An inner point of the ray meeting an inner point of the segment carries no extra
				// info flag.
				if (!t.IsOnBounds(ref apxT))
				{
					return new Intersection(
						IntersectionType.Point,
						intersect
					);
				}
				else
				{
					return new Intersection(
						IntersectionType.Point,
						intersect,
						IntersectionInfo.InnerPointOnEndPoint
					);
				}
			}
		}

		/// <summary>
		/// Projects the segment onto one axis as the range between its end coordinates.
		/// </summary>
		private static IntervalF IntervalOnAxis(Axis axis, ref Vect3F start, ref Vect3F end)
		{
			switch (axis)
			{
				case Axis.X:
					return new IntervalF(start.x, end.x);
				case Axis.Y:
					return new IntervalF(start.y, end.y);
				case Axis.Z:
					return new IntervalF(start.z, end.z);
				// Only X, Y and Z are handled; any other Axis value throws.
				default:
					throw new ArgumentOutOfRangeException(nameof(axis), axis, null);
			}
		}
	}
}
