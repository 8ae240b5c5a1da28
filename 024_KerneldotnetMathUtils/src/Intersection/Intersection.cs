/*
 * Classifies a segment or a triangle against a plane from the signed distances of its vertices,
 * which an approximate comparer turns into -1, 0 or +1 so that near-zero distances count as on the
 * plane. Line2Plane returns the case and, when the ends fall on different sides, the crossing
 * point found by linear interpolation; otherwise the point is NaN. Triangle2Plane passes its case
 * to a handler through a short-lived struct that caches the distances and signs. When a vertex
 * lies on the plane, the struct is rotated so that vertex comes first, and the original vertex
 * indices still reach the handler.
 */
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;


namespace Kernel.dotnet.MathUtils.Intersection
{
	public static class Intersection
	{
		#region Line2Plane
		/// <summary>
		/// Takes the endpoints by value and forwards them by reference to the internal overload, so
		/// callers can pass values that are not variables.
		/// </summary>
		public static Line2PlaneIntersectionType Line2Plane(
		    Vect3F v0, Vect3F v1,
			ref PlaneF plane,
			out Vect3F ip,
			ref ApproximateComparerF apx)
		{
			return Line2Plane(ref v0, ref v1, ref plane, out ip, ref apx);
		}

		internal static Line2PlaneIntersectionType Line2Plane(
			ref Vect3F v0, ref Vect3F v1,
			ref PlaneF plane,
			out Vect3F ip,
			ref ApproximateComparerF apx)
		{
			float d0 = plane.SignedDistance(ref v0);
			float d1 = plane.SignedDistance(ref v1);

			int s0 = apx.Sign(d0);
			int s1 = apx.Sign(d1);

			// Equal signs mean the segment does not cross: both ends on the plane, both in front
			// or both behind; ip must still be assigned because it is an out parameter.
			if (s0 == s1)
			{
				ip = Vect3F.NaN;

				if (s0 == 0)
					return Line2PlaneIntersectionType.LineOnPlane;
				else if (s0 >= 0)
					return Line2PlaneIntersectionType.NoIntersectionLineInFront;
				else
					return Line2PlaneIntersectionType
						.NoIntersectionLineBehind;
			}
			else
			{
				// If one end counts as on the plane, the computed point lies at or very near that
				// end; for example, d0 = 0 gives k = 0 and ip = v0.
				ip = GetLine2PlaneIntersectionPoint(ref v0, ref v1, d0, d1);

				// The signs differ here; the end with the lower sign counts as behind, also when
				// the other end lies on the plane.
				return (s0 > s1) ?
					  Line2PlaneIntersectionType.PointApex1Behind
					: Line2PlaneIntersectionType.PointApex0Behind;
			}
		}

		private static Vect3F GetLine2PlaneIntersectionPoint(
			ref Vect3F v0
			, ref Vect3F v1
			, float d0
			, float d1)
		{
			Vect3F vd = v1 - v0;
			// k is the fraction of the way from v0 to v1 where the distance reaches zero; for
			// example, d0 = 2 and d1 = -6 give k = 2 / 8 = 0.25. Every caller in this file passes
			// two points whose signs differ.
			float k = d0 / (d0 - d1);

			float x = vd.x * k + v0.x;
			float y = vd.y * k + v0.y;
			float z = vd.z * k + v0.z;

			return new Vect3F(x, y, z);
		}

		#endregion

		#region Triangle2Plane
		public static void Triangle2Plane(
			Vect3F v0, Vect3F v1, Vect3F v2,
			ref PlaneF plane,
			ITriangle2PlaneIntersectionHandler handler,
			ref ApproximateComparerF apx)
		{
			var executor = new Triangle2PlaneExecutor(
				ref v0, ref v1, ref v2,
				ref plane,
				handler,
				ref apx);

			executor.Execute();
		}
		/// <summary>
		/// Holds the triangle, the plane, the handler and the per-vertex distances and signs, so
		/// that Execute and HandleApex0IsOnPlane read them without computing them again.
		/// </summary>
		private struct Triangle2PlaneExecutor
		{
			private PlaneF plane;
			private Vect3F v0;
			private Vect3F v1;
			private Vect3F v2;
			private readonly float d0;
			private readonly float d1;
			private readonly float d2;
			private readonly int s0;
			private readonly int s1;
			private readonly int s2;
			private readonly ITriangle2PlaneIntersectionHandler handler;
			private ApproximateComparerF apx;

			public Triangle2PlaneExecutor(
				ref Vect3F v0, ref Vect3F v1, ref Vect3F v2,
				ref PlaneF plane,
				ITriangle2PlaneIntersectionHandler handler,
				ref ApproximateComparerF apx)
			{
				this.apx = apx;
				this.plane = plane;
				this.v0 = v0; this.v1 = v1; this.v2 = v2;
				this.handler = handler;

				this.d0 = plane.SignedDistance(ref v0);
				this.d1 = plane.SignedDistance(ref v1);
				this.d2 = plane.SignedDistance(ref v2);

				this.s0 = apx.Sign(d0);
				this.s1 = apx.Sign(d1);
				this.s2 = apx.Sign(d2);
			}
			/// <summary>
			/// Builds a rotated view of the same triangle from distances and signs already
			/// computed; the distances and signs must be rotated in the same order as the vertices.
			/// </summary>
			private Triangle2PlaneExecutor(
				ref Vect3F v0, ref Vect3F v1, ref Vect3F v2,
				float d0, float d1, float d2,
				int s0, int s1, int s2,
				ref PlaneF plane,
				ITriangle2PlaneIntersectionHandler handler,
				ref ApproximateComparerF apx)
			{
				this.apx = apx;
				this.plane = plane;
				this.v0 = v0; this.v1 = v1; this.v2 = v2;
				this.handler = handler;

				this.d0 = d0;
				this.d1 = d1;
				this.d2 = d2;

				this.s0 = s0;
				this.s1 = s1;
				this.s2 = s2;
			}
			public void Execute()
			{
				// All three vertices are on the same side or all are on the plane; NoIntersection
				// receives true when the triangle is behind.
				if (s0 == s1 && s1 == s2)
				{
					if (s0 == 0) handler.Coplanar();
					else handler.NoIntersection(s0 < 0);
				}
				else if (s0 == 0)
				{
					HandleApex0IsOnPlane(0, 1, 2);
				}
				else if (s1 == 0)
				{
					// Vertex 0 is known to be off the plane here, so the view is rotated to put
					// vertex 1 first, and the indices 1, 2, 0 keep the handler's vertex numbers
					// original.
					var executor =
						new Triangle2PlaneExecutor(
							ref v1, ref v2, ref v0,
							d1, d2, d0,
							s1, s2, s0,
							ref plane,
							handler,
							ref apx);
					executor.HandleApex0IsOnPlane(1, 2, 0);
				}
				else if (s2 == 0)
				{
					var executor =
					   new Triangle2PlaneExecutor(
						   ref v2, ref v0, ref v1,
						   d2, d0, d1,
						   s2, s0, s1,
						   ref plane,
						   handler,
						   ref apx);
					executor.HandleApex0IsOnPlane(2, 0, 1);
				}
				else
				{
					// No vertex lies on the plane and the signs are not all equal, so one vertex
					// is alone on its side. Its index is passed, and the two crossing points lie
					// on the two edges that meet at it: OneApexBehind when it is behind,
					// TwoApexesBehind when it is in front.
					Vect3F pl0, pl1;

					if (s0 > 0)
					{
						// For example, the signs (+, +, -) leave vertex 2 alone behind, with
						// crossings on edges 1-2 and 0-2.
						if (s1 > 0)
						{
							pl0 = Intersection.GetLine2PlaneIntersectionPoint(ref v1, ref v2, d1, d2);
							pl1 = Intersection.GetLine2PlaneIntersectionPoint(ref v0, ref v2, d0, d2);
							handler.LineOneApexBehind(pl0, pl1, 2);
						}
						else if (s2 > 0)
						{
							pl0 = Intersection.GetLine2PlaneIntersectionPoint(ref v0, ref v1, d0, d1);
							pl1 = Intersection.GetLine2PlaneIntersectionPoint(ref v1, ref v2, d1, d2);
							handler.LineOneApexBehind(pl0, pl1, 1);
						}
						else
						{
							pl0 = Intersection.GetLine2PlaneIntersectionPoint(ref v0, ref v2, d0, d2);
							pl1 = Intersection.GetLine2PlaneIntersectionPoint(ref v0, ref v1, d0, d1);
							handler.LineTwoApexesBehind(pl0, pl1, 0);
						}
					}
					else
					{
						Vect3F p0, p1;
						if (s1 > 0)
						{
							if (s2 > 0)
							{
								p0 = Intersection.GetLine2PlaneIntersectionPoint(ref v0, ref v2, d0, d2);
								p1 = Intersection.GetLine2PlaneIntersectionPoint(ref v0, ref v1, d0, d1);
								handler.LineOneApexBehind(p0, p1, 0);
							}
							else
							{
								p0 = Intersection.GetLine2PlaneIntersectionPoint(ref v0, ref v1, d0, d1);
								p1 = Intersection.GetLine2PlaneIntersectionPoint(ref v1, ref v2, d1, d2);
								handler.LineTwoApexesBehind(p0, p1, 1);
							}
						}
						else
						{
							p0 = Intersection.GetLine2PlaneIntersectionPoint(ref v1, ref v2, d1, d2);
							p1 = Intersection.GetLine2PlaneIntersectionPoint(ref v0, ref v2, d0, d2);
							handler.LineTwoApexesBehind(p0, p1, 2);
						}
					}
				}
			}
			/// <summary>
			/// Expects this view's vertex 0 to be on the plane; i0, i1 and i2 are the original
			/// indices of this view's vertices 0, 1 and 2. An edge on the plane is named by the
			/// index of the vertex not on it, with a flag telling whether that vertex is behind.
			/// </summary>
			private void HandleApex0IsOnPlane(int i0, int i1, int i2)
			{
				if (s1 == 0)
				{
					if (s2 == 0)
					{
						handler.Coplanar();
					}
					else
					{
						handler.EdgeIsOnPlane(i2, s2 < 0);
					}
				}
				else if (s1 > 0)
				{
					if (s2 == 0) handler.EdgeIsOnPlane(i1, false);
					else if (s2 > 0)
					{
						handler.Apex(i0, false);
					}
					else
					{
						// Vertices 1 and 2 lie on opposite sides, so the line runs from vertex 0
						// to the crossing on edge 1-2; the flag is true when vertex 1 is in front.
						Vect3F ip = Intersection.GetLine2PlaneIntersectionPoint(ref v2, ref v1, d2, d1);
						handler.LineThroughApex(ip, i0, true);
					}
				}
				else
				{
					if (s2 == 0) handler.EdgeIsOnPlane(i1, true);
					else if (s2 <= 0)
					{
						handler.Apex(i0, true);
					}
					else
					{
						Vect3F ip = Intersection.GetLine2PlaneIntersectionPoint(ref v1, ref v2, d1, d2);
						handler.LineThroughApex(ip, i0, false);
					}
				}
			}
		}
		#endregion

	}
}
