/*
 * Stores a closed 2D polygon as a vertex list whose last entry repeats the first, and computes
 * area, orientation, convexity, point containment, clipping, offsetting and convex hulls from it.
 * Every constructor sets up the closing repeat, and the instance methods depend on it: loops run
 * to Count - 1, so each index i and i + 1 form one edge, and the number of distinct corners is
 * Count - 1. Containment uses a winding number built on the private IsRight orientation test. The
 * clipping methods sort intersection points along the clip and keep the pieces whose midpoint
 * passes ContainsStrict. Mutating members change the stored list in place, and that list is the
 * caller's own when it was wrapped by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils.Geometry
{
	/// <summary>
	/// Instances are mutable: Transform, Mirror and ReverseVertices rewrite the vertex list, while
	/// ContourLines, BoundingBox and the area properties are recomputed from it on each access.
	/// </summary>
	public class SimplePolygon2 : GeometricObject2, IEquatable<SimplePolygon2>
	{
		#region Vertices and Edges

		/// <summary>
		/// Closed vertex list: entry Count - 1 matches entry 0 when the polygon is built, so a
		/// triangle is stored as four entries. It is the caller's own list when built through
		/// WrapVertexList.
		/// </summary>
		private IList<Vect2> _vertices;

		/// <summary>
		/// Exposes the stored list itself, closing repeat included; writing to it changes this
		/// polygon with no check of the closing rule.
		/// </summary>
		public IList<Vect2> Vertices
		{
			get { return _vertices; }
		}

		/// <summary>
		/// the edges, averted since the first vertex is repeated
		/// </summary>
		public IEnumerable<LineSegment2> ContourLines
		{
			// Lazy: segments are built from the current list on each enumeration, giving Count - 1
			// edges.
			get { return EnumerateEdgeSegments(_vertices); }
		}

		/// <summary>
		/// Number of distinct corners, e.g. 4 for a square stored as five entries.
		/// </summary>
		public int VertexCountFirstNotRepeated
		{
			get { return _vertices.Count - 1; }
		}

		#endregion

		#region Simple Properties

		public double Area
		{
			get { return Math.Abs(SignedArea); }
		}

		public double SignedArea
		{
			get
			{
				// Shoelace sum over each edge (i, i + 1), with the closing repeat supplying the
				// last edge. The unit square (0,0),(1,0),(1,1),(0,1),(0,0) gives terms 0, 1, 1, 0,
				// so the result is 2 / 2 = 1, and the positive sign marks counterclockwise order
				// in a y-up frame.
				double result = 0;
				for (int i = 0; i < _vertices.Count - 1; i++)
				{                
					result += _vertices[i].x * _vertices[i + 1].y - _vertices[i + 1].x * _vertices[i].y;
				}

				return result / 2;
			}
		}

		/// <summary>
		///  Berechnet den Schwerpunkt der Vertices des Polygons. 
		/// </summary>
		/// <returns>Aufaddierung der Vertices dividiert durch die Anzahl der Vertices</returns>
		public Vect2 Centroid
		{
			get
			{
				// Skips the closing repeat so it is not counted twice; the result is the mean of
				// the corners, not the area centroid.
				Vect2 result = Vect2.Zero;
				for (int i = 0; i < _vertices.Count - 1; i++)
				{
					result += _vertices[i];
				}
				result *= 1d / (_vertices.Count - 1d);
				return result;
			}
		}

		public bool IsClockwise
		{
			// A zero area, e.g. all vertices collinear, is not clockwise and so reports
			// counterclockwise.
			get { return SignedArea < 0; }
		}

		public bool IsCounterClockwise
		{
			get { return !IsClockwise; }
		}

		public bool IsConvex
		{
			get { return IsPolygonConvex(_vertices); }
		}

		#endregion

		/// <summary>
		/// With pStoreListByRef the caller's list is kept, and later mutations pass through to it,
		/// so that list must already end with a copy of its first vertex. Otherwise the list is
		/// copied and closed by appending the first vertex. Both paths demand three corners: at
		/// least 3 entries when open and 4 when closed.
		/// </summary>
		public SimplePolygon2(IList<Vect2> pVertices, bool pStoreListByRef)
		{
			_vertices = pStoreListByRef ? pVertices : new List<Vect2>(pVertices);
			// The closing repeat is detected with ApproximateEquals, so a last vertex that is
			// merely close to the first is treated as the repeat and nothing is appended.
			if (!_vertices[0].ApproximateEquals(_vertices[_vertices.Count - 1]))
			{
				if (_vertices.Count < 3)
					throw new ArgumentOutOfRangeException("pVertices", "You need at least 3 non-colinear vertices to define a simple polygon!");

				// An open list passed by reference is rejected instead of being appended to.
				if (pStoreListByRef)
					throw new Exception("When pStoreListByRef == true, first vertex must be repeated!");

				_vertices.Add(_vertices[0]);
			}
			else
			{
				if (_vertices.Count < 4)
					throw new ArgumentOutOfRangeException("pVertices", "You need at least 3 non-colinear vertices to define a simple polygon!");
			}
		}

		/// <summary>
		/// Copies the input, so the caller's sequence is not shared.
		/// </summary>
		public SimplePolygon2(IEnumerable<Vect2> pVertices)
		{
			_vertices = new List<Vect2>(pVertices);

			RepeatFirstOnNeed();
		}

		/// <summary>
		/// Copies the array before closing it, so the caller's array is never extended.
		/// </summary>
		public SimplePolygon2(params Vect2[] pVertices)
		{
			_vertices = new List<Vect2>(pVertices);

			RepeatFirstOnNeed();
		}

		/// <summary>
		/// Pairs consecutive numbers into points: (0,0, 1,0, 1,1) becomes a triangle, which is then
		/// closed.
		/// </summary>
		public SimplePolygon2(params double[] coords) : this(Coords2Points(coords)) { }

		/// <summary>
		/// Shares the given list instead of copying it; the list must already be closed.
		/// </summary>
		public static SimplePolygon2 WrapVertexList(IList<Vect2> vertices)
		{
			return new SimplePolygon2(vertices, true);
		}

		public static Vect2[] Coords2Points(params double[] coords)
		{
			// Integer division drops a trailing odd coordinate, so 7 numbers give 3 points.
			Vect2[] result = new Vect2[coords.Length / 2];
			for (int i = 0; i < result.Length; i++)
			{
				int j = i * 2;
				result[i] = new Vect2(coords[j], coords[j + 1]);
			}
			return result;
		}

		public SimplePolygon2(IEnumerable<IVertex2> pVertices)
		{
			// Only each vertex's Position is kept; the IVertex2 objects are not referenced
			// afterwards.
			_vertices = new List<Vect2>();
			foreach (IVertex2 vertex in pVertices)
				_vertices.Add(vertex.Position);

			RepeatFirstOnNeed();
		}

		/// <summary>
		/// Closing step shared by the copying constructors; it must run after _vertices is filled.
		/// Three entries pass only if the last differs from the first, because a closed list of 3
		/// entries has just two corners.
		/// </summary>
		private void RepeatFirstOnNeed()
		{
			if (_vertices.Count < 3)
				throw new InvalidOperationException("You need at least 3 non-colinear vertices to define a simple polygon!");

			if (!_vertices[0].ApproximateEquals(_vertices[_vertices.Count - 1]))
				_vertices.Add(_vertices[0]);
			else
			{
				if (_vertices.Count < 4)
					throw new InvalidOperationException("You need at least 3 non-colinear vertices to define a simple polygon!");
			}
		}

		#region BoundingBox

		public override AABB2 BoundingBox
		{
			get
			{
				// Built from all entries; the closing repeat adds no new extent.
				return new AABB2(_vertices);
			}
		}

		#endregion

		#region Transformation

		public override void Transform(ref Matrix3x3 trans)
		{
			// The closing repeat is transformed as well, so the last entry still matches the first
			// afterwards.
			for (int i = 0; i < _vertices.Count; i++)
				_vertices[i] = trans.HomogeneTransform(_vertices[i]);
		}

		#endregion

		#region Distance and Snap

		/// <summary>
		/// Zero for a point inside or on the contour, otherwise the distance to the nearest edge.
		/// </summary>
		public override double Distance(Vect2 point)
		{
			// Points inside or on the contour return 0 at once; only outside points scan the
			// edges.
			if (ContainsPoint(point)) return 0;
			return ContourLines.Min(edge => edge.Distance(point));
		}

		/// <summary>
		/// Snaps to the nearest point of the contour when it lies within eps.
		/// </summary>
		public override bool Snap(Vect2 point, double eps, out Vect2 snapPoint)
		{
			snapPoint = point;
			// best holds the edge distance of the chosen snap, and MaxValue marks that none has
			// been found yet.
			double best = double.MaxValue;
			foreach (var edge in ContourLines)
			{
				Vect2 p;
				double d = edge.Distance(point);
				// An edge replaces the current choice only when it is closer and its own Snap
				// succeeds within eps; if no edge snaps, snapPoint stays the input point.
				if (d < best && edge.Snap(point, eps, out p))
				{
					best = d;
					snapPoint = p;
				}
			}
			// True exactly when at least one edge snapped.
			return best != double.MaxValue;
		}

		public int FindNearestApexIndex(Vect2 p)
		{
			int result = -1;
			double sqrDist = double.MaxValue;
			// Skips the closing repeat, so the result is a corner index from 0 to Count - 2;
			// strict < keeps the lower index on ties. The result stays -1 only if no squared
			// distance is below MaxValue.
			for (int i = 0; i < Vertices.Count - 1; i++)
			{
				Vect2 apex = Vertices[i];
				double sqrTmpDist = Vect2.SquaredDistance(ref p, ref apex);
				if (sqrTmpDist < sqrDist)
				{
					sqrDist = sqrTmpDist;
					result = i;
				}
			}
			return result;
		}

		#endregion

		#region Contains

		public static bool IsPolygonConvex(IList<Vect2> verticesFirstRepeated)
		{
			// Every corner must turn to the same side as the first triple. For a square stored as
			// 5 entries, the loop checks the triples (1,2,3) and (2,3,4), and the return checks
			// (3,4,1), which is the corner at vertex 0 via its repeat. A collinear triple counts
			// as not right, so it only matches a counterclockwise polygon.
			bool firstBool = IsRight(verticesFirstRepeated[0], verticesFirstRepeated[1], verticesFirstRepeated[2]);
			for (int i = 1; i < verticesFirstRepeated.Count - 2; i++)
			{
				if (IsRight(verticesFirstRepeated[i], verticesFirstRepeated[i + 1], verticesFirstRepeated[i + 2]) != firstBool)
					return false;
			}

			return IsRight(verticesFirstRepeated[verticesFirstRepeated.Count - 2], verticesFirstRepeated[verticesFirstRepeated.Count - 1], verticesFirstRepeated[1]) == firstBool;
		}

		public static bool IsPolygonConvexFirstNotRepeated(IList<Vect2> verticesFirstNotRepeated)
		{
			// Same test for an open list of n entries: the loop covers corners 1 to n - 2, and the
			// two final checks wrap around to corners n - 1 and 0 through indices 0 and 1.
			bool firstBool = IsRight(verticesFirstNotRepeated[0], verticesFirstNotRepeated[1], verticesFirstNotRepeated[2]);
			for (int i = 1; i < verticesFirstNotRepeated.Count - 2; i++)
			{
				if (IsRight(verticesFirstNotRepeated[i], verticesFirstNotRepeated[i + 1], verticesFirstNotRepeated[i + 2]) != firstBool)
					return false;
			}

			return IsRight(verticesFirstNotRepeated[verticesFirstNotRepeated.Count - 2], verticesFirstNotRepeated[verticesFirstNotRepeated.Count - 1], verticesFirstNotRepeated[0]) == firstBool
				&& IsRight(verticesFirstNotRepeated[verticesFirstNotRepeated.Count - 1], verticesFirstNotRepeated[0], verticesFirstNotRepeated[1]) == firstBool;
		}

		/// <summary>
		/// Determines whether [contains point] [the specified point] ->Inside and Contour
		/// </summary>
		/// <param name="point">The point.</param>
		/// <returns>
		/// 	<c>true</c> if [contains point] [the specified point]; otherwise, <c>false</c>.
		/// </returns>
		public override bool ContainsPoint(Vect2 point)
		{
			// The stored list is already closed, as the static overloads require.
			return ContainsPoint(_vertices, point, ref ApproximateComparer.Default);
		}

		/// <summary>
		/// Liegt der Punkt im Polygon - point in Polygon Berechnung.
		////http://www.geometry.net/detection/lib_Polygon/insidePolygon.html
		/// </summary>
		/// <param name="polygon">The basis of the contour.</param>
		/// <param name="point">The referencing point.</param>
		public static bool ContainsPoint(IList<Vect2> polygon, Vect2 point)
		{
			return ContainsPoint(polygon, point, ref ApproximateComparer.Default);
		}

		/// <summary>
		/// Liegt der Punkt im Polygon - point in Polygon Berechnung - NEU.
		////http://www.geometry.net/detection/lib_Polygon/insidePolygon.html
		/// </summary>
		/// <param name="polygon">The basis of the contour.</param>
		/// <param name="point">The referencing point.</param>
		/// <param name="apx">The eps for comparing.</param>
		public static bool ContainsPoint(IList<Vect2> polygon, Vect2 point, ref ApproximateComparer apx)
		{
			// Expects a closed list: endIndex is the closing repeat, so the edges run from i to i
			// + 1 for each i < endIndex.
			int endIndex = polygon.Count - 1;
			int windingCount = 0;

		
			for (int i = 0; i < endIndex; i++)
			{
				#region point on line
				// A point on any edge counts as contained and ends the scan before the winding
				// count is complete.
				if (new LineSegment2(polygon[i], polygon[i + 1]).CurveContainsPoint(point, ref apx))
					return true;
				#endregion

				#region calculate winding number
				// An edge that starts at or below the point and ends above it crosses upward and
				// adds one when the point is not right of it. An edge going from above to at or
				// below subtracts one when the point is right of it. The half-open y test counts a
				// vertex at the point's height for only one of its two edges. For the unit square,
				// point (0.5,0.5) gets +1 from edge (1,0)-(1,1) and nothing from (0,1)-(0,0), so
				// it is inside; point (2,0.5) lies right of the upward edge and stays at 0.
				if (polygon[i].y <= point.y)
				{
					if (polygon[i + 1].y > point.y) //upward crossing
					{
						if (!IsRight(polygon[i], polygon[i + 1], point))
							windingCount++;
					}
				}
				else
				{
					if (polygon[i + 1].y <= point.y) //downward crossing
					{
						if (IsRight(polygon[i], polygon[i + 1], point))
							windingCount--;
					}
				}
				#endregion
			}

			//when the last point has an y-value equal to <point>, the for-synchronous-verification cannot find out whether the point is inside.
			if (windingCount == 0)
				return polygon[endIndex].ApproximateEquals(point);

			return true;
		}

		/// <summary>
		/// Interior-only version: a point on the contour returns false, and there is no final check
		/// of the last vertex, so the result is just whether the winding count is non-zero.
		/// </summary>
		public static bool ContainsPointInside(IList<Vect2> polygon, Vect2 point, ref ApproximateComparer apx)
		{
			int endIndex = polygon.Count - 1;
			int windingCount = 0;

			for (int i = 0; i < endIndex; i++)
			{
				#region point on line
				if (new LineSegment2(polygon[i], polygon[i + 1]).CurveContainsPoint(point, ref apx))
					return false;
				#endregion

				#region calculate winding number
				if (polygon[i].y <= point.y)
				{
					if (polygon[i + 1].y > point.y) //upward crossing
					{
						if (!IsRight(polygon[i], polygon[i + 1], point))
							windingCount++;
					}
				}
				else
				{
					if (polygon[i + 1].y <= point.y) //downward crossing
					{
						if (IsRight(polygon[i], polygon[i + 1], point))
							windingCount--;
					}
				}
				#endregion
			}

			return windingCount != 0;
		}

		public static bool ContainsPoint(IList<Vect2> polygon, Vect2 point, ref ApproximateComparer apx, out IntersectionInfo intersectionInfo)
		{
			// Stays Nothing when the point is outside.
			intersectionInfo = IntersectionInfo.Nothing;

			int endIndex = polygon.Count - 1;
			int windingCount = 0;

			for (int i = 0; i < endIndex; i++)
			{
				#region point on line
				// Corners are tested before the edge test, so a point on a corner reports
				// EndPointOnEndPoint rather than EndPointOnInnerPoint. The closing repeat is
				// covered by entry 0.
				if (apx.Equals(ref point, polygon[i]))
				{
					intersectionInfo = IntersectionInfo.EndPointOnEndPoint;
					return true;
				}
				if (new LineSegment2(polygon[i], polygon[i + 1]).CurveContainsPoint(point, ref apx))
				{
					intersectionInfo = IntersectionInfo.EndPointOnInnerPoint;
					return true;
				}
				#endregion

				#region calculate winding number
				if (polygon[i].y <= point.y)
				{
					if (polygon[i + 1].y > point.y) //upward crossing
					{
						if (!IsRight(polygon[i], polygon[i + 1], point))
							windingCount++;
					}
				}
				else
				{
					if (polygon[i + 1].y <= point.y) //downward crossing
					{
						if (IsRight(polygon[i], polygon[i + 1], point))
							windingCount--;
					}
				}
				#endregion
			}

			//when the last point has an y-value equal to <point>, the for-synchronous-verification cannot find out whether the point is inside.
			if (windingCount == 0)
			{
				if (!polygon[endIndex].ApproximateEquals(point))
					return false;
			}
			// Interior points and the last-vertex case both report EndPointOnInnerPoint, the same
			// value used for a point on an edge.
			intersectionInfo = IntersectionInfo.EndPointOnInnerPoint;
			return true;
		}

		/// <summary>
		/// Liegt der Punkt im Polygon mit nummerischer Genauigkeit eps.
		/// </summary>
		public bool ContainsStrict(Vect2 point, double contourEps)
		{
			// Uses a distance band of contourEps around each edge instead of a comparer, and
			// rejects points inside that band, so only points clear of the contour are accepted.
			int endIndex = _vertices.Count - 1;
			int windingCount = 0;
			for (int i = 0; i < endIndex; i++)
			{
				#region point on line
				LineSegment2 ls = new LineSegment2(_vertices[i], _vertices[i + 1]);
				if (ls.ContainsPoint(point, contourEps))
					return false;
				#endregion

				#region calculate winding number
				if (_vertices[i].y <= point.y)
				{
					if (_vertices[i + 1].y > point.y) //upward crossing
					{
						if (!IsRight(_vertices[i], _vertices[i + 1], point))
							windingCount++;
					}
					else if (_vertices[i].y == _vertices[i + 1].y && _vertices[i].y == point.y)
					{
						//horizontale linie mit y-Wert = point 
						if ((_vertices[i].x <= point.x && point.x <= _vertices[i + 1].x) || (_vertices[i + 1].x <= point.x && point.x <= _vertices[i].x))
							return true;
					}
				}
				else
				{
					if (_vertices[i + 1].y <= point.y) //downward crossing
					{
						if (IsRight(_vertices[i], _vertices[i + 1], point))
							windingCount--;
					}
				}
				#endregion
			}

			//when the last point has an y-value equal to <point>, the for-synchronous-verification cannot find out whether the point is inside.
			if (windingCount == 0)
				return _vertices[endIndex].ApproximateEquals(point);

			return true;
		}

		public void SetVerticesToClockwise()
		{
			// Reversing flips the sign of SignedArea. A zero-area polygon counts as
			// counterclockwise, so SetVerticesToClockwise reverses it and
			// SetVerticesToCounterClockwise leaves it unchanged.
			if (IsCounterClockwise)
				ReverseVertices();
		}

		public void SetVerticesToCounterClockwise()
		{
			if (IsClockwise)
				ReverseVertices();
		}

		#endregion

		#region private utils functions

		//informative but not efficient since it can be replaced by a positive check of the combinations p0p1 p1p2 and p2p0
		/// <summary>
		/// Returns true if p2 lies right of the line p0p1, i.e. the triangle p0p1p2 is clockwise explored.
		/// </summary>
		private static bool IsRight(Vect2 p0, Vect2 p1, Vect2 p2)
		{
			// Sign of the cross product of p1 - p0 and p2 - p0; collinear points give 0 and so are
			// not right. Example: p0 (0,0), p1 (1,0) and p2 (0.5,-1) give 1 * (-1) - 0.5 * 0 = -1,
			// which is right of the line.
			return (p1.x - p0.x) * (p2.y - p0.y) - (p2.x - p0.x) * (p1.y - p0.y) < 0;
		}

		#endregion

		#region Intersect

		public List<Vect2> ContourIntersecions(LineBase2 line, bool sortVertices)
		{
			// Uses the default tolerance for both the intersection test and the duplicate test.
			return ContourIntersecions(line, sortVertices, ref ApproximateComparer.Default);
		}

		/// <summary>
		/// Calculates the intersection-points of the polygon-contour with <paramref name="line"/>
		/// </summary>
		/// <param name="line"></param>
		/// <param name="sortVertices">Determines whether the list of vertices should be sorted. 
		/// Runtime reduction!</param>
		/// <param name="apx">Die Toleranz der Funktion.</param>
		/// <returns>List of Vect2</returns>
		public List<Vect2> ContourIntersecions(LineBase2 line, bool sortVertices, ref ApproximateComparer apx)
		{
			List<Vect2> result = new List<Vect2>();
			foreach (LineSegment2 ls in ContourLines)
			{
				Intersection isect = line.Intersect(ls, ref apx);
				// Only single-point hits are collected, and an edge overlapping the line adds
				// nothing. A line through a corner can meet both adjacent edges there; comparing
				// each hit only with the last kept point removes such neighbouring copies, but not
				// copies that are apart in the list.
				if (isect == IntersectionType.Point)
				{
					Vect2 v = isect.GetVect2();
					if (result.Count == 0)
					{
						result.Add(v);
					}
					//always adds point to the list, even if it is nearly equal 
					//(but not approximate equal) to the previous one
					else if (!apx.Equals(ref v, result.Last()))
					{
						result.Add(v);
					}
				}
			}

			// Sorting is skipped for fewer than two points, so their order follows the contour.
			// SortOnLine takes the first point and one step along the direction as its reference
			// line.
			if (result.Count >= 2 & sortVertices)
				return Vect2.SortOnLine(result[0], result[0] + line.DirectionVector, result);

			return result;
		}

		public List<LineSegment2> CutByContour(LineBase2 line)
		{
			// The short overloads default to strict filtering with the larger tolerance.
			return CutByContour(line, true, ref ApproximateComparer.LargeTolerance);
		}

		public List<LineSegment2> CutByContour(LineBase2 line, bool strict)
		{
			return CutByContour(line, strict, ref ApproximateComparer.LargeTolerance);
		}

		public List<LineSegment2> CutByContour(LineBase2 line, bool strict, ref ApproximateComparer apx)
		{
			var intersections = new List<Vect2>();

			// A segment used as the clip adds its own endpoints, so the pieces stop at the segment
			// ends instead of running on to the contour; an infinite line contributes only contour
			// hits.
			var lineSegment = line as LineSegment2; //if clip is line segment

			if (lineSegment != null)
			{
				intersections.Add(lineSegment.Start);

				// A Ray2 adds only its start, and a degenerate segment adds its start just once.
				if (!(lineSegment is Ray2) && !lineSegment.IsNullSegment(ref apx))
					intersections.Add(lineSegment.End);
			}

			foreach (var ls in ContourLines)
			{
				Intersection isect = line.Intersect(ls, ref apx);
				if (isect == IntersectionType.Point)
				{
					Vect2 v = isect.GetVect2();
					if (intersections.Count == 0)
					{
						intersections.Add(v);
					}
					else if (!intersections[intersections.Count - 1].ApproximateEquals(v))
					{
						intersections.Add(v);
					}
				}
			}

			var result = new List<LineSegment2>();

			// With fewer than two points no piece can form, e.g. when the line misses the polygon.
			if (intersections.Count < 2)
				return result;

			//sorting apex by second coordinate of line
			intersections = Vect2.SortOnLine(intersections[0], intersections[0] + line.DirectionVector, intersections);

			// Consecutive sorted points bound the candidate pieces. For the unit square and the
			// segment from (-1,0.5) to (2,0.5), the points sit at x = -1, 0, 1 and 2, giving
			// midpoints at x = -0.5, 0.5 and 1.5; in strict mode only the piece (0,0.5)-(1,0.5) is
			// kept.
			for (int i = 0, l = 1; l < intersections.Count; l++)
			{
				var mid = (intersections[i] + intersections[l]) * 0.5;

				// ContainsStrict rejects midpoints on the contour, so in strict mode a piece
				// running along an edge is dropped.
				if (!strict || ContainsStrict(mid, apx.Eps))
					result.Add(new LineSegment2(intersections[i], intersections[l]));

				// i trails l by one, so each pair is adjacent in the sorted order.
				i++;
			}

			return result;
		}

		public List<LineSegment2> CutByContour(LineBase2 line, ref ApproximateComparer apx)
		{
			return CutByContour(line, true, ref apx);
		}

		public IEnumerable<LineSegment2> CutAll(IEnumerable<LineBase2> lines, ref ApproximateComparer apx)
		{
			// apx is copied to a local, since a ref parameter cannot be used inside the lambda.
			var localApx = apx;
			// Lazy: each line is cut only when the result is enumerated, and each line's pieces
			// follow in the order of the lines.
			return lines.SelectMany(line => CutByContour(line, ref localApx));
		}

		public IEnumerable<LineSegment2> CutAll(IEnumerable<LineBase2> lines)
		{
			// Default tolerance, strict filtering.
			return CutAll(lines, ref ApproximateComparer.Default);
		}

		public IEnumerable<LineSegment2> CutAll(LineBase2[] lines)
		{
			return CutAll(lines.ToList());
		}

		public List<Arc> CutByContour(Arc arc)
		{
			// The arc's endpoints are added first, so the first and last pieces end at the arc's
			// ends.
			var points = new List<Vect2>() { arc.StartVect, arc.EndVect };
			//check according to intersection-count type
			var intersections = ContourLines.Select( ls => IntersectionUtil.Intersect(ls, arc));

			foreach (Intersection isect in intersections)
			{
				if (isect == IntersectionType.Point)
				{
					var v = isect.GetVect2();
					// TryAdd relies on the collection's Contains, with no tolerance passed.
					TryAdd(points, v);
				}
				else if(isect == IntersectionType.LineSegment)
				{
					// An overlap along an edge adds both of its endpoints, so the overlap becomes
					// a candidate piece of its own.
					var l = isect.GetLineSegment2();
					TryAdd(points, l.Start);
					TryAdd(points, l.End);
				}
			}

			var result = new List<Arc>();

			if (points.Count < 2)
				return result;

			//sorting apex by angle on arc
			points = arc.SortPointsOnArc(points);

			// Each sub-arc between neighbouring sorted points is tested at its angular middle,
			// StartAngle plus half of SweepAngle, against a fixed contour band of 1e-5. Sub-arcs
			// whose middle lies on the contour or outside are dropped.
			for (int i = 0, k = 1; k < points.Count; k++)
			{
				var midArc = arc.SubArc(points[i], points[k]);

				var midMidArcPoint = arc.PointAtAngle(midArc.StartAngle + midArc.SweepAngle * 0.5);

				if (ContainsStrict(midMidArcPoint, 1e-5))
					result.Add(midArc);

				i++;
			}

			return result;
		}

		static void TryAdd(ICollection<Vect2> points, Vect2 act)
		{
			if (!points.Contains(act))
				points.Add(act);
		}

		#endregion

		#region Modifying

		public void ReverseVertices()
		{
			// A list that is not a List<Vect2>, e.g. an array wrapped by reference, is replaced by
			// a copy, which ends sharing with the caller. A wrapped List<Vect2> is reversed in
			// place, so the caller sees the change. The closing repeat stays at both ends after
			// reversing.
			if (!(_vertices is List<Vect2>))
				_vertices = new List<Vect2>(_vertices); //exchanging internal list!
			((List<Vect2>)_vertices).Reverse();
		}

		public void Mirror(Line2 pAxis)
		{
			// Every entry, the closing repeat included, is mirrored; a reflection reverses
			// orientation, so IsClockwise flips.
			for (int i = 0; i < _vertices.Count; i++)
				_vertices[i] = pAxis.Mirror(_vertices[i]);
		}

		public SimplePolygon2 CutByLineTakeLeft(LineSegment2 pLine)
		{
			// Walks each edge once and keeps the vertices for which pLine.IsRight is false. Where
			// an edge passes between the two sides, its crossing with the infinite line through
			// pLine is inserted after the kept part.
			var result = new List<Vect2>();
			for (int i = 0; i < _vertices.Count - 1; i++)
			{
				Vect2 actu = _vertices[i];

				if (!pLine.IsRight(actu)) //if current point is left
				{
					result.Add(actu);
					if (pLine.IsRight(_vertices[i + 1]))
					{
						var isect = IntersectionUtil.Intersect(new Line2(pLine), new LineSegment2(actu, _vertices[i + 1]));
						if (isect.IntersectionType == IntersectionType.Point)
							result.Add(isect.GetVect2());
					}
				}
				else
				{
					if (!pLine.IsRight(_vertices[i + 1]))
					{
						var isect = IntersectionUtil.Intersect(new Line2(pLine), new LineSegment2(actu, _vertices[i + 1]));
						if (isect.IntersectionType == IntersectionType.Point)
							result.Add(isect.GetVect2());
					}
				}
			}

			// The IEnumerable constructor closes the result. Fewer than three kept points throw
			// InvalidOperationException, e.g. when pLine.IsRight holds for every vertex.
			return new SimplePolygon2(result);
		}

		public static SimplePolygon2 SetOriginToCentroid(SimplePolygon2 polygon)
		{
			// Builds a new polygon from the corners minus their mean and leaves the input
			// unchanged.
			Vect2 c = polygon.Centroid;
			int count = polygon.Vertices.Count - 1;
			Vect2[] relVertices = new Vect2[count];
			for (int i = 0; i < count; i++)
			{
				//subtercion of centroid is correct
				relVertices[i] = polygon.Vertices[i] - c;
			}
			return new SimplePolygon2(relVertices);
		}

		[Obsolete]
		public SimplePolygon2 OffsetedPolygon(double pOffset)
		{
			// One entry per edge, all equal to pOffset.
			double[] offsets = new double[_vertices.Count - 1];
			for (int i = 0; i < offsets.Length; i++)
				offsets[i] = pOffset;

			return OffsetedPolygon(offsets);
		}

		[Obsolete]
		public SimplePolygon2 OffsetedPolygon(params double[] pOffsets)
		{
			List<LineSegment2> offsetedEdges = new List<LineSegment2>();
			// Edge i is moved by pOffsets[i]; edges beyond the end of the array stay where they
			// are.
			for (int i = 0; i < _vertices.Count - 1; i++)
				offsetedEdges.Add(i < pOffsets.Length ? LineSegment2.Offseted(new LineSegment2(_vertices[i], _vertices[i + 1]), pOffsets[i]) : new LineSegment2(_vertices[i], _vertices[i + 1]));

			List<Vect2> offsetedVertices = new List<Vect2>();
			// i runs from n to 2n inclusive so that (i - 1) % n never goes negative. Each new
			// vertex is where the lines of edges i % n and (i - 1) % n meet, and the last step
			// repeats the first vertex, which closes the list. Parallel neighbours give no point,
			// and that vertex is simply left out.
			for (int i = offsetedEdges.Count; i < 2 * offsetedEdges.Count + 1; i++)
			{
				var x = IntersectionUtil.Intersect(new Line2(offsetedEdges[i % offsetedEdges.Count]), new Line2(offsetedEdges[(i - 1) % offsetedEdges.Count]));
				if (x.IntersectionType == IntersectionType.Point)
					offsetedVertices.Add(x.GetVect2());
			}

			return new SimplePolygon2(offsetedVertices);
		}

		public List<SimplePolygon2> OffsetedPolygons(double pOffset)
		{
			double[] offsets = new double[_vertices.Count - 1];
			for (int i = 0; i < offsets.Length; i++)
				offsets[i] = pOffset;

			return OffsetedPolygons(offsets);
		}

		public List<SimplePolygon2> OffsetedPolygons(params double[] pOffsets)
		{
			return OffsetedPolygons((IList<double>)pOffsets);
		}

		public List<SimplePolygon2> OffsetedPolygons(IList<double> pOffsets)
		{
			List<LineSegment2> offsetedEdges = new List<LineSegment2>();
			for (int i = 0; i < _vertices.Count - 1; i++)
				offsetedEdges.Add(i < pOffsets.Count ? LineSegment2.Offseted(new LineSegment2(_vertices[i], _vertices[i + 1]), pOffsets[i]) : new LineSegment2(_vertices[i], _vertices[i + 1]));

			List<Vect2> offsetedVertices = new List<Vect2>();
			for (int i = offsetedEdges.Count; i < 2 * offsetedEdges.Count + 1; i++)
			{
				var x = IntersectionUtil.Intersect(new Line2(offsetedEdges[i % offsetedEdges.Count]), new Line2(offsetedEdges[(i - 1) % offsetedEdges.Count]));
				// Neighbouring edges whose lines coincide are retried as segments, which can still
				// meet in one point, e.g. collinear edges sharing a corner; any result other than
				// a point then throws.
				if (x.IntersectionType == IntersectionType.Line)
				{
					x = IntersectionUtil.Intersect(offsetedEdges[i % offsetedEdges.Count], offsetedEdges[(i - 1) % offsetedEdges.Count]);
				}
				if (x.IntersectionType == IntersectionType.Point)
					offsetedVertices.Add(x.GetVect2());
				else
					throw new Exception("Offseted edges don't intersect.");
			}

			// Removes consecutive duplicates, then splits self-crossings into separate loops.
			offsetedVertices = RemoveDuplicateVertices(offsetedVertices);

			// Loops whose orientation is opposite to this polygon's are discarded, so an offset
			// that folds the contour over itself can return fewer loops, or none.
			return FindSimplePolygons(offsetedVertices).Select(vertexList => new SimplePolygon2(vertexList)).Where(polygon => polygon.IsClockwise == IsClockwise).ToList();
		}

		private static List<Vect2> RemoveDuplicateVertices(IEnumerable<Vect2> vertices)
		{
			// Only neighbours are compared, so the closing repeat of a closed list stays; an empty
			// input fails at index 0.
			List<Vect2> verticesArray = new List<Vect2>(vertices);
			List<Vect2> result = new List<Vect2> { verticesArray[0] };
			for (int i = 1; i < verticesArray.Count; i++)
			{
				if (!result[result.Count - 1].ApproximateEquals(verticesArray[i]))
					result.Add(verticesArray[i]);
			}
			return result;
		}

		private static IEnumerable<List<Vect2>> FindSimplePolygons(List<Vect2> pVertices)
		{
			List<List<Vect2>> result = new List<List<Vect2>>();
			// Edges wrap with modulo, so the list is treated as cyclic whether or not its last
			// entry repeats the first.
			List<LineSegment2> edges = pVertices.Select((t, i) => new LineSegment2(t, pVertices[(i + 1) % pVertices.Count])).ToList();
			int splitIndexA = -1, splitIndexB = -1;
			Vect2 intersectionPoint = new Vect2();
			// Searches for the first pair of edges that cross at a point which is an endpoint of
			// neither. Adjacent edges meet at shared corners and so never qualify.
			for (int i = 0; i < edges.Count; i++)
			{
				for (int j = i + 1; j < edges.Count; j++)
				{
					var ii = IntersectionUtil.Intersect(edges[i], edges[j]);
					if (ii.IntersectionType == IntersectionType.Point)
					{
						intersectionPoint = ii.GetVect2();
						if (!edges[i].Start.ApproximateEquals(ref intersectionPoint))
							if (!edges[i].End.ApproximateEquals(ref intersectionPoint))
								if (!edges[j].Start.ApproximateEquals(ref intersectionPoint))
									if (!edges[j].End.ApproximateEquals(ref intersectionPoint))
									{
										splitIndexA = i;
										splitIndexB = j;
										break;
									}
					}
				}
				if (splitIndexA > -1)
					break;
			}
			// Splits at the crossing: p1 takes vertices 0 to A, the crossing, then B + 1 to the
			// end; p2 takes the crossing and vertices A + 1 to B. Both halves are searched again
			// until no qualifying crossing remains. Example: a figure-eight v0..v3 whose edges 0
			// and 2 cross at X yields p1 = v0, X, v3 and p2 = X, v1, v2.
			if (splitIndexA > -1)
			{
				List<Vect2> p1 = new List<Vect2>(), p2 = new List<Vect2>();
				int i1 = 0;
				for (; i1 <= splitIndexA; i1++)
					p1.Add(pVertices[i1]);
				p1.Add(intersectionPoint);
				p2.Add(intersectionPoint);
				for (; i1 <= splitIndexB; i1++)
					p2.Add(pVertices[i1]);
				for (; i1 < pVertices.Count; i1++)
					p1.Add(pVertices[i1]);
				result.AddRange(FindSimplePolygons(p1));
				result.AddRange(FindSimplePolygons(p2));
			}
			else
				result.Add(pVertices);
			return result;
		}
		#endregion

		public override GeometricObject2 Clone()
		{
			// Copies the closed list through the IEnumerable constructor, which appends nothing
			// because first and last already match.
			return new SimplePolygon2(_vertices);
		}

		public bool HasEqualGeometry(SimplePolygon2 pOther)
		{
			int i1 = 0;
			// Finds the first corner approximately equal to the other polygon's first vertex, then
			// walks both lists forward together, wrapping this one from its closing repeat back to
			// 0. Example: A,B,C,A against B,C,A,B starts at index 1 and matches B, C, then A at
			// index 0. The same corners in reverse order do not match.
			while (i1 < _vertices.Count - 1 && !_vertices[i1].ApproximateEquals(pOther._vertices[0]))
				i1++;
			if (i1 >= _vertices.Count)
				return false;
			int i2 = 0;
			for (int j = i1; i2 < pOther._vertices.Count - 1; j++, i2++)
            {
                if (j == _vertices.Count - 1)
                    j = 0;
                if (!pOther._vertices[i2].ApproximateEquals(_vertices[j]))
                    return false;
            }
			return true;
		}

		public bool HasApproximateEqualGeometry(SimplePolygon2 pOther, ref ApproximateComparer apx)
		{
			int i1 = 0;
			// Same cyclic comparison, using the given comparer instead of ApproximateEquals.
			while (i1 < _vertices.Count - 1 && !apx.Equals(_vertices[i1], pOther._vertices[0]))
				i1++;
			if (i1 >= _vertices.Count)
				return false;
			int i2 = 0;
			for (int j = i1; i2 < pOther._vertices.Count - 1; j++, i2++)
			{
				if (j == _vertices.Count - 1)
					j = 0;
				if (!apx.Equals(pOther._vertices[i2], _vertices[j]))
					return false;
			}
				
			return true;
		}

		public bool IsRectangular()
		{
			return IsRectangular(ref ApproximateComparer.Default);
		}

		public bool IsRectangular(ref ApproximateComparer apx)
		{
			// Measures the turn at each corner between the incoming edge a and the outgoing edge
			// b; the last step pairs the edge into the closing repeat with edge 0-1, which covers
			// corner 0. Near-zero turns at collinear corners are skipped, every other turn must be
			// a right angle in absolute value, and exactly four must occur. A square with an extra
			// point in the middle of one side therefore still qualifies.
			int hitCount = 0;
			for (int i = 0; i < _vertices.Count - 1; i++)
			{
				Vect2 a = _vertices[i + 1] - _vertices[i];
				Vect2 b;
				if (i < _vertices.Count - 2)
					b = _vertices[(i + 2) % _vertices.Count] - _vertices[i + 1];
				else
					b = _vertices[1] - _vertices[i + 1];

				double angle = Math.Abs(Vect2.EnclosingAngleCounterClockwise(a, b));
				if (apx.IsZero(angle))
					continue;
				if (!apx.Equals(Math.PI * 0.5, angle))
					return false;
				hitCount++;
			}
			return hitCount == 4;
		}

		public Vect2 CalculatePositionSum()
		{
			// Sum of the corners without the closing repeat; Centroid is this sum divided by Count
			// - 1.
			Vect2 result = Vect2.Zero;
			for (int i = 0; i < _vertices.Count - 1; i++)
				result += _vertices[i];
			return result;
		}

		public override bool Equals(object obj)
		{
			// Null or another type gives false.
			var other = obj as SimplePolygon2;
			return other != null && Equals(other);
		}

		public bool Equals(SimplePolygon2 other)
		{
			// Compares with EqualityComparer<Vect2>.Default, with no tolerance, unlike
			// HasEqualGeometry; lists of different length differ at once.
			if (_vertices.Count != other._vertices.Count)
				return false;
			return _vertices.ShiftEquals(other._vertices, 1, 1, EqualityComparer<Vect2>.Default); //start at 1 because last vertex is equal to first vertex
		}

		public override string ToString()
		{
			return Vect2.ToString(_vertices);
		}

		public Vect2[] GetVerticesFirstNotRepeated()
		{
			// Returns a fresh array without the closing repeat, so changes to it do not reach the
			// polygon.
			Vect2[] result = new Vect2[_vertices.Count - 1];

			for (int i = 0; i < _vertices.Count - 1; i++)
				result[i] = _vertices[i];

			return result;
		}

		public Vect2 FindNearestApex(Vect2 pos)
		{
			// Scans every entry, the closing repeat included; strict < keeps the earlier of equal
			// distances, and NaNValues is returned only when no distance is below MaxValue.
			double minDist = double.MaxValue;
			Vect2 result = Vect2.NaNValues;

			foreach (Vect2 apex in _vertices)
			{
				double dist = Vect2.SquaredDistance(apex, pos);
				if (dist < minDist)
				{
					result = apex;
					minDist = dist;
				}
			}

			return result;
		}

        public static IEnumerable<LineSegment2> EnumerateEdgeSegments(params Vect2[] verticesFirstRepeated)
        {
            // Lazy iterator: n + 1 entries yield n segments, and fewer than two entries yield
            // none.
            for (int i = 0; i < verticesFirstRepeated.Length - 1; i++)
            {
                yield return new LineSegment2(verticesFirstRepeated[i], verticesFirstRepeated[i + 1]);
            }
        }

		public static IEnumerable<LineSegment2> EnumerateEdgeSegments(IList<Vect2> verticesFirstRepeated)
		{
            // The list is read as each segment is requested, so the segments reflect the list's
            // contents at that moment.
            for (int i = 0; i < verticesFirstRepeated.Count - 1; i++)
            {
                yield return new LineSegment2(verticesFirstRepeated[i], verticesFirstRepeated[i + 1]);
            }
        }

		public static SimplePolygon2 FastProject(IList<Vect3> points)
		{
			// The normal of the plane through the first three points selects the projection: the
			// axis of its largest absolute component is dropped, so the projected area is the
			// largest of the three coordinate planes. A normal of (0,0,1) keeps (x,y) and (1,0,0)
			// keeps (y,z); collinear first points give a zero normal and fall back to (x,y).
			Vect3 n = Vect3.Cross(points[1] - points[0], points[2] - points[0]);
			double xx = Math.Abs(n.x);
			double yy = Math.Abs(n.y);
			double zz = Math.Abs(n.z);
			if (ApproximateComparer.Default.IsGreater(xx, yy))
			{
				if (!ApproximateComparer.Default.IsGreater(xx, zz))
					return new SimplePolygon2(points.Select(p => new Vect2(p.x, p.y)));
				return new SimplePolygon2(points.Select(p => new Vect2(p.y, p.z)));
			}
			if (!ApproximateComparer.Default.IsGreater(yy, zz))
				return new SimplePolygon2(points.Select(p => new Vect2(p.x, p.y)));
			return new SimplePolygon2(points.Select(p => new Vect2(p.x, p.z)));
		}

        public static SimplePolygon2 GetConvexHullOfPointSet(ICollection<Vect2> pointCloud)
        {
            return GetConvexHullOfPointSet(pointCloud, ref ApproximateComparer.Default);
        }

        public static SimplePolygon2 GetConvexHullOfPointSet(ICollection<Vect2> pointCloud, ref ApproximateComparer apx)
        {
            // Fewer than three points are rejected at once.
            if (pointCloud.Count < 3)
                throw new ArgumentException("Need at least 3 non-collinear points for a convex hull", "pointCloud");
            
            // Pivot: the smallest point under YXComparerApx, seeded with PositiveInfinities so
            // that the first point compared replaces it.
            Vect2 vectorWithMinimalY = Vect2.PositiveInfinities;
            Vect2.YXComparerApx comparerYX = new Vect2.YXComparerApx(ref apx);

            //find vector with minimal Y
            foreach (Vect2 vector in pointCloud)
            {
                if (comparerYX.Compare(vector, vectorWithMinimalY) < 0)
                {
                    vectorWithMinimalY = vector;
                }
            }

            // sorting all vectors, order is defined by the angle between horizontale
            // line through vectorWithMinimalY and the line through the both vectors
            // vectorWithMinimalY is the smallest element of the result - list!
            List<Vect2> pointsSorted = pointCloud.OrderBy(p => p, new Vect2.CounterClockwiseAroundPointComparer(vectorWithMinimalY)).ToList();

            //List which is the result of this calculation
            List<Vect2> pointSet = new List<Vect2>(pointCloud.Count) { vectorWithMinimalY };

            // The sorted list is expected to start with the pivot itself; if it does not, its
            // first element is pushed as the second hull point.
            if(!pointsSorted[0].ApproximateEquals(ref vectorWithMinimalY, ref apx))
                pointSet.Add(pointsSorted[0]);
            
            int i = 1;
            // Stack walk: each pass either pushes the next sorted point when the top two stack
            // entries and that point turn counterclockwise, or pops the top entry.
            while (i < pointCloud.Count)
            {
                //ignore all double points
                if (pointSet[pointSet.Count - 1].ApproximateEquals(ref vectorWithMinimalY, ref apx))
                    pointSet.Add(pointsSorted[i++]);
                
                //if points are counter clockwise explored -> add
                if (apx.IsCounterClockwise(pointSet[pointSet.Count - 2],pointSet[pointSet.Count - 1],pointsSorted[i]))
                {
                    pointSet.Add(pointsSorted[i++]);
                }
                //otherwise the last point of the result list is not part of the hull -> remove it
                else
                {
                    pointSet.RemoveAt(pointSet.Count - 1);
                }
            }

            // The stack holds the hull counterclockwise from the pivot with no closing repeat; the
            // constructor adds it.
            return new SimplePolygon2(pointSet);
        }

        public static SimplePolygon2 GetConvexHullOfPolyline(IList<Vect2> polyline)
        {
            return GetConvexHullOfPolyline(polyline, ref ApproximateComparer.Default);
        }
        /// <summary>
        /// Builds the hull in one pass with a double-ended chain, in the manner of Melkman's
        /// algorithm.
        /// </summary>
        public static SimplePolygon2 GetConvexHullOfPolyline(IList<Vect2> polyline, ref ApproximateComparer apx)
        {
            //should be linked list (fast access on first and last element plus add and removing is possible and fast)
            LinkedList<Vect2> pointSet = new LinkedList<Vect2>();


            // Finds the first i where polyline[0], b = polyline[i + 1] and c = polyline[i + 2] are
            // not collinear. The deque is then seeded counterclockwise with c at both ends, as [c,
            // polyline[0], b, c] for a left turn or [c, b, polyline[0], c] for a right turn, so
            // the front and the back both hold the most recently added point.
            int i = 0;
            for (; i < polyline.Count - 2; i++)
            {
                double value = Vect2.Cross(polyline[i + 1] - polyline[0], polyline[i + 2] - polyline[0]);
                if (apx.IsPositive2(value))
                {
                    //counter clockwise
                    pointSet.AddLast(polyline[i + 2]); //mark end of convex hull
                    pointSet.AddLast(polyline[i + 2]);//
                    var x = pointSet.AddAfter(pointSet.First, polyline[0]);
                    pointSet.AddAfter(x, polyline[i + 1]);
                    break;
                }

                if (apx.IsNegative2(value))
                {
                    //clockwise
                    pointSet.AddLast(polyline[i + 2]); //mark end of convex hull
                    pointSet.AddLast(polyline[i + 2]);//
                    var x = pointSet.AddAfter(pointSet.First, polyline[i + 1]);
                    pointSet.AddAfter(x, polyline[0]);
                    break;
                }
                //p0, p1, p2 on the same line - ignore!
            }

            // A later point is skipped when it lies counterclockwise of both the front edge and
            // the back edge, meaning inside the current hull. Otherwise, entries that would make a
            // clockwise or straight turn are popped at each end, and the point is added to both
            // ends.
            for (int m = i + 3; m < polyline.Count; m++)
            {
                Vect2 p = polyline[m];

                //p is inside the current hull -> is ignored
                if (apx.IsCounterClockwise(pointSet.First.Value, pointSet.First.Next.Value, p)
                    && apx.IsCounterClockwise(pointSet.Last.Previous.Value, pointSet.Last.Value, p))
                    continue;

                //removing first to reach counter clockwise direction
                while (pointSet.First.Next != null && !apx.IsCounterClockwise(pointSet.First.Value, pointSet.First.Next.Value, p))
                    pointSet.RemoveFirst();

                //hull boundary is broken -> Create new first point of chain
                pointSet.AddFirst(p);

                //removing last to reach counter clockwise direction
                while (pointSet.Last.Previous != null && !apx.IsCounterClockwise(pointSet.Last.Previous.Value, pointSet.Last.Value, p))
                    pointSet.RemoveLast();

                //hull boundary is broken -> Create new last point of chain
                pointSet.AddLast(p);
            }

            // The front and the back hold the same point, so the IEnumerable constructor sees a
            // closed list and appends nothing. With fewer than three points, or all points
            // collinear, the deque stays empty and that constructor throws
            // InvalidOperationException.
            return new SimplePolygon2(pointSet);
        }
    }
}
