/*
 * Collects static geometry helpers for a wireframe model of faces, edges, vertices, sashes and
 * lock dimensions, plus vector math on the kernel's Vect2/Vect3 types and GlmSharp vectors. Most
 * members stand alone. The few that work together are: FoldCanBeDone relies on
 * SelectedEdgeCanFoldTheStructure, getSideDimension relies on getFirstSideAlignedEdges,
 * MergeSubdivisions repeatedly calls MergeSubdivision, EnclosingAngleCounterClockwise checks its
 * answer with Rotate, and the margin overload of ClosestPointOnSegment delegates to the plain one.
 * The tolerant comparisons share the static ApproximateComparer.LargeTolerance, passed by
 * reference, and no member keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using GlmSharp;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks.Cementbox;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.LockDimension;
using Kernel.dotnet.Wireframe.WallArtifacts;
using Kernel.dotnet.Wireframe.WallArtifacts.SuperLite;

using gl = GlmSharp;

namespace Framework3D
{
	public static class Utility
	{
		/// <summary>
		/// In this class it is used only by Intersect2D, as a margin on the 0..1 segment
		/// parameters, so there it means a thousandth of each segment's length rather than a
		/// distance.
		/// </summary>
		public const double LARGE_EPSILON = 0.001; //UNITS S.I.

		/// <summary>
		/// These one-line members forward unchanged to the kernel's Wireframe Utility under the
		/// same names.
		/// </summary>
		public static bool NearEqual(double value1, double value2, double precision) => Kernel.dotnet.Wireframe.Utility.NearEqual(value1, value2, precision);
		public static bool NearEqual(double value1, double value2) => Kernel.dotnet.Wireframe.Utility.NearEqual(value1, value2);
		public static double EnclosingAngle(Vect3 v1, Vect3 v2) => Kernel.dotnet.Wireframe.Utility.EnclosingAngle(v1, v2);
		public static bool NearEqual(Vect3 p1, Vect3 p2) => Kernel.dotnet.Wireframe.Utility.NearEqual(p1, p2);
		public static Matrix4x4 GetMatrixCoordinateSystemFromNormal(Vect3 normal, Vect3 orig) => Kernel.dotnet.Wireframe.Utility.GetMatrixCoordinateSystemFromNormal(normal, orig);
		public static List<WireframeEdge> GetColinearEdges(WireframeEdge edge) => Kernel.dotnet.Wireframe.Utility.GetColinearEdges(edge);
		public static List<WireframeVertex> GetVertexContainedIntoEdgesList(List<WireframeEdge> listEdges) => Kernel.dotnet.Wireframe.Utility.GetVertexContainedIntoEdgesList(listEdges);

		/// <summary>
		/// Treats both lists as closed polygons that may start at different vertices. poly1[0] is
		/// found in poly2 with IndexOf, then both are walked in the same direction, with poly2's
		/// index wrapping round, and each pair may be at most 1e-4 apart. For [A,B,C] against
		/// [C,A,B], start is 1, so B is compared with poly2[2] and C with poly2[0]. The same
		/// vertices in reverse order compare unequal, and two empty lists are equal.
		/// </summary>
		public static bool AreEqual(List<Vect3> poly1, List<Vect3> poly2)
		{
			if (poly1.Count != poly2.Count) return false;
			if (poly1.Count == 0) return true;
			int start = poly2.IndexOf(poly1[0]);
			if (start < 0) return false;
			for (int i = 1; i < poly2.Count; i++)
			{
				int j = (start + i) % poly2.Count;
				if ((poly1[i] - poly2[j]).Length > 1e-4) return false;
			}

			return true;
		}

		/*
		 * dir=1-> anadimos al final de la lista el edge, dir=0-> al principio.
		 */

		internal static void getedge(List<WireframeEdge> list, WireframeEdge edge, WireframeVertex vertex, int dir)
		{
			// Walks outward from vertex along edges collinear with the incoming edge, adding each
			// to the end of list when dir is 1 and to the front otherwise. It then recurses from
			// that edge's far end, using that edge as the new reference. Skipping the incoming
			// edge by coordinates stops the walk from stepping straight back, and the recursion
			// ends where no further collinear edge leaves the vertex.
			foreach (WireframeEdge edge1 in vertex.Edges)
			{
				if (edge1.EqualsUndirectedByCoords(edge)) continue;
				if (edge1.IsCollinear(edge, ref ApproximateComparer.LargeTolerance))
				{
					if (dir == 1) list.Add(edge1);
					else list.Insert(0, edge1);
					if (vertex.Coords == edge1.StartVertex.Coords)
						getedge(list, edge1, edge1.EndVertex, dir);
					else
						getedge(list, edge1, edge1.StartVertex, dir);
				}
			}
		}

		/// <summary>
		/// Returns true at the first list edge that is collinear with edge under the large
		/// tolerance; an empty list gives false.
		/// </summary>
		public static bool isColinear(List<WireframeEdge> edgelist, WireframeEdge edge)
		{
			bool colinear = false;
			foreach (WireframeEdge edge1 in edgelist)
			{
				if (edge1.IsCollinear(edge, ref ApproximateComparer.LargeTolerance))
				{
					colinear = true;
					break;
				}
			}

			return colinear;
		}

		/// <summary>
		/// Fails at the first edge that is not collinear, so an empty list gives true.
		/// </summary>
		public static bool areAllColinearToEdge(this List<WireframeEdge> edgelist, WireframeEdge edge)
		{
			
			foreach (WireframeEdge edge1 in edgelist)
			{
				if (! edge1.IsCollinear(edge, ref ApproximateComparer.LargeTolerance))
				{
					return false ;
				}
			}

			return true;
		}

		/// <summary>
		/// Decides whether the collinear chain through edgeSelected can serve as a fold line; sash
		/// edges are rejected. The fold ends are the start vertex of the first chain edge and the
		/// end vertex of the last. Because &amp;&amp; binds tighter than ||, the chain is rejected
		/// when both vertices of its first edge, or both vertices of its last edge, touch three or
		/// more faces. After that, every face at a fold end must also be a face of the chain edge
		/// that ends there.
		/// </summary>
		private static bool SelectedEdgeCanFoldTheStructure(WireframeEdge edgeSelected)
		{
			if (edgeSelected.Group is WireframeSash) return false;
			var colinearEdges = edgeSelected.GetColinearEdges();
			var firstEdge = colinearEdges.First();
			var foldingStart = colinearEdges.First().StartVertex;
			var endEdge = colinearEdges.Last();
			var foldingEnd = colinearEdges.Last().EndVertex;
			//Return false si u vertice tiene muchas caras
			if (foldingStart.Faces.Count() >= 3 && colinearEdges.First().EndVertex.Faces.Count() >= 3
			    || foldingEnd.Faces.Count() >= 3 && colinearEdges.Last().StartVertex.Faces.Count() >= 3)
				return false;
			// Comprobar si el ultimo edge esta dentro de la misma cara y a si el primero tmb
			foreach (var face in foldingEnd.Faces)
			{
				if (!endEdge.Faces.Contains(face))
					return false;
			}
			foreach (var face in foldingStart.Faces)
			{
				if (!firstEdge.Faces.Contains(face))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Compares the lists pairwise in the same order using the given comparer, so the same
		/// points rotated or reversed count as different.
		/// </summary>
		internal static bool ApproximateEquals(List<Vect2> listA, List<Vect2> listB, ApproximateComparer apx)
		{
			if (listA.Count != listB.Count) return false;
			for (int i = 0; i < listA.Count; i++)
			{
				if (!listA[i].ApproximateEquals(listB[i], ref apx)) return false;
			}

			return true;
		}

		/// <summary>
		/// For each input edge, the first edge of its collinear chain that has at least two faces
		/// becomes a fold candidate, so each input line gives at most one candidate. The first
		/// candidate must pass the edge's EnclosingAngleCounterClockWise and
		/// SelectedEdgeCanFoldTheStructure, and it seeds the first group. The result holds one
		/// representative edge per fold line (the dictionary keys). It is null for empty input,
		/// when there is no candidate, or when any check fails.
		/// </summary>
		public static List<WireframeEdge> FoldCanBeDone(List<WireframeEdge> edgeList)
		{
			List<WireframeEdge> result = null;
			Dictionary<WireframeEdge, List<WireframeEdge>> listOfCollinearEdges = new Dictionary<WireframeEdge, List<WireframeEdge>>();
			bool foldablelist = true;
			//Lista para buscar algun edge que se pueda plegar
			List<WireframeEdge> edgesCanFold = new List<WireframeEdge>();
			foreach (WireframeEdge aux in edgeList)
			{
				// Guardar lista de edges paralelos
				var aux2 = aux.GetColinearEdges();
				foreach (WireframeEdge edge in aux2)
				{
					if (edge.FacesCount >= 2)
					{
						edgesCanFold.Add(edge);
						break;
					}
				}
			}

			//Buscar los primeros que se pueden plegar
			if (edgesCanFold.Count > 0 && edgesCanFold[0].EnclosingAngleCounterClockWise(out _))
			{
				// Sacar la lista de edges paralelos al que se puede plegar
				listOfCollinearEdges.Add(edgesCanFold[0], new List<WireframeEdge> {edgesCanFold[0]});
				if (SelectedEdgeCanFoldTheStructure(edgesCanFold[0]))
				{
					foreach (var edge in edgesCanFold)
					{
						// A later candidate joins the group of a key it is collinear with.
						// Otherwise it must be parallel to edgeList[0] to start its own group, and
						// a candidate that is neither collinear nor parallel rules out the whole
						// fold. Each candidate that is not already a key must also pass
						// SelectedEdgeCanFoldTheStructure.
						if (!listOfCollinearEdges.ContainsKey(edge))
						{
							var b = listOfCollinearEdges.Where(item => item.Key.IsCollinear(edge))
								.Select(kv => kv.Value).FirstOrDefault();
							if (b != null)//Si hay que añadirlo a una lista de colineares, lo añadimos
							{
								b.Add(edge);
							}
							else
							{
								if (edge.Direction.Normalized.IsParallelTo(edgeList[0].Direction.Normalized,
									ref ApproximateComparer.LargeTolerance))
								{
									//Si es paralelo pero no colineal creamos la lista y lo añadimos
									listOfCollinearEdges.Add(edge, new List<WireframeEdge>());
									listOfCollinearEdges[edge].Add(edge);
								}
								else return null;//Si no es colineal no se puede plegar

							}
							//Comprobamos si se puede pleagr el edge
							if(!SelectedEdgeCanFoldTheStructure(edge))
								return null;


						}
						

					}
				}
				else return null;//No se puede plegar
			}
			else return null;//No se puede plegar

			if (foldablelist)
			{
				result = listOfCollinearEdges.Keys.ToList();
			}

			return result;
		}

		/// <summary>
		/// Each selected face that has a mullion edge contributes one pair of planes. The left side
		/// of its local 2D bounding box, from (min.x, min.y) to (min.x, max.y), is mapped to 3D,
		/// and planes normal to that side are placed through its two ends. A face from AllFaces is
		/// kept when the lower point of its own left side lies in the first plane and the upper
		/// point in the second, within the large tolerance. The exact tests before that reject
		/// sides whose two points both lie exactly in one plane.
		/// </summary>
		public static List<WireframeFace> getHorizontalColinearFace(List<WireframeFace> Selectedfaces,
			IEnumerable<WireframeFace> AllFaces)
		{
			List<WireframeFace> resultFaces = new List<WireframeFace>();
			List<Tuple<Plane3, Plane3>> selectedPlanes = new List<Tuple<Plane3, Plane3>>();
			Vect3 start, end;
			foreach (var face in Selectedfaces)
			{
				WireframeEdge verticalEdge = null;
				foreach (var edge in face.Edges)
				{
					if (edge.IsMullion)
					{
						verticalEdge = edge;
						break;
					}
				}

				if (verticalEdge != null)
				{
					//Coger el bounding box
					var aux = face.GetPolygon2D(face.InverseTransform);
					var bbox = aux.BoundingBox;
					//Transformar los puntos a coordenadas reales
					var min = bbox.Min;
					var max = new Vect2(bbox.Min.x, bbox.Max.y);
					start = Vect3.Transform(new Vect3(min), face.Transform);
					end = Vect3.Transform(new Vect3(max), face.Transform);
					//Creamos el plano con la direccion de la arista de la ventana
					Vect3 u = end - start;
					Plane3 startPlane = new Plane3(start, u);
					Plane3 endPlane = new Plane3(end, u);
					Tuple<Plane3, Plane3> aux2 = Tuple.Create(startPlane, endPlane);
					selectedPlanes.Add(aux2);
				}
			}

			foreach (var checkFace in AllFaces)
			{
				var auxPolygon2D = checkFace.GetPolygon2D(checkFace.InverseTransform);
				var checkBBox = auxPolygon2D.BoundingBox;
				var checkMin = checkBBox.Min;
				var checkMax = new Vect2(checkBBox.Min.x, checkBBox.Max.y);
				var checkStart = Vect3.Transform(new Vect3(checkMin), checkFace.Transform);
				var checkEnd = Vect3.Transform(new Vect3(checkMax), checkFace.Transform);

				foreach (var pairPlane in selectedPlanes)
				{
					if (!pairPlane.Item1.ContainsPoint(checkStart) || !pairPlane.Item1.ContainsPoint(checkEnd))
					{
						if (!pairPlane.Item2.ContainsPoint(checkStart) || !pairPlane.Item2.ContainsPoint(checkEnd))
						{
							if (pairPlane.Item1.ContainsPoint(checkStart, ref ApproximateComparer.LargeTolerance)
							    && pairPlane.Item2.ContainsPoint(checkEnd, ref ApproximateComparer.LargeTolerance))
							{
								// A face that matches the planes of several selected faces is
								// added once per match, so the result can hold duplicates.
								resultFaces.Add(checkFace);
							}
						}
					}
				}
			}

			return resultFaces;
		}

		/// <summary>
		/// Mirrors getHorizontalColinearFace. Selected faces need a transom edge, and the bottom
		/// side of each bounding box, from (min.x, min.y) to (max.x, min.y), defines the planes, so
		/// kept faces share the selected face's extent along local x. Duplicates can occur in the
		/// same way.
		/// </summary>
		public static List<WireframeFace> getVerticalColinearFace(List<WireframeFace> Selectedfaces,
			IEnumerable<WireframeFace> AllFaces)
		{
			List<WireframeFace> resultFaces = new List<WireframeFace>();
			List<Tuple<Plane3, Plane3>> selectedPlanes = new List<Tuple<Plane3, Plane3>>();
			Vect3 start, end;
			foreach (var face in Selectedfaces)
			{
				WireframeEdge horizontalEdge = null;
				foreach (var edge in face.Edges)
				{
					if (edge.IsTransom)
					{
						horizontalEdge = edge;
						break;
					}
				}

				if (horizontalEdge != null)
				{
					//Coger el bounding box
					var aux = face.GetPolygon2D(face.InverseTransform);
					var bbox = aux.BoundingBox;
					//Transformar los puntos a coordenadas reales
					var min = bbox.Min;
					var max = new Vect2(bbox.Max.x, bbox.Min.y);
					start = Vect3.Transform(new Vect3(min), face.Transform);
					end = Vect3.Transform(new Vect3(max), face.Transform);
					//Creamos el plano con la direccion de la arista de la ventana
					Vect3 u = end - start;
					Plane3 startPlane = new Plane3(start, u);
					Plane3 endPlane = new Plane3(end, u);
					Tuple<Plane3, Plane3> aux2 = Tuple.Create(startPlane, endPlane);
					selectedPlanes.Add(aux2);
				}
			}

			foreach (var checkFace in AllFaces)
			{
				var auxPolygon2D = checkFace.GetPolygon2D(checkFace.InverseTransform);
				var checkBBox = auxPolygon2D.BoundingBox;
				var checkMin = checkBBox.Min;
				var checkMax = new Vect2(checkBBox.Max.x, checkBBox.Min.y);
				var checkStart = Vect3.Transform(new Vect3(checkMin), checkFace.Transform);
				var checkEnd = Vect3.Transform(new Vect3(checkMax), checkFace.Transform);

				foreach (var pairPlane in selectedPlanes)
				{
					if (!pairPlane.Item1.ContainsPoint(checkStart) || !pairPlane.Item1.ContainsPoint(checkEnd))
					{
						if (!pairPlane.Item2.ContainsPoint(checkStart) || !pairPlane.Item2.ContainsPoint(checkEnd))
						{
							if (pairPlane.Item1.ContainsPoint(checkStart, ref ApproximateComparer.LargeTolerance)
							    && pairPlane.Item2.ContainsPoint(checkEnd, ref ApproximateComparer.LargeTolerance))
							{
								resultFaces.Add(checkFace);
							}
						}
					}
				}
			}

			return resultFaces;
		}

		/// <summary>
		/// Looks for the two ends of the aligned run of edges: a vertex counts as an end when its
		/// CountContains is not 2. For a run a→b, b→c where a and c give 1 and b gives 2, Start
		/// becomes a and End becomes c. The loop stops at the second end it finds. Whichever of
		/// Start and End is never assigned stays the zero vector.
		/// </summary>
		public static LockDimensionNode getSideDimension(WireframeFace face, bool isVertical, LockOrientation orientation)
		{
			var listOfHorizontalEdges = getFirstSideAlignedEdges(face, isVertical);
			Vect3 Start = new Vect3(), End = new Vect3();
			int indexing = 0;
			foreach (var edge in listOfHorizontalEdges)
			{
				if (listOfHorizontalEdges.CountContains(edge.StartVertex) != 2)
				{
					Start = edge.StartVertex.Coords;
					indexing += 1;
					if (indexing > 1)
						break;
				}

				if (listOfHorizontalEdges.CountContains(edge.EndVertex) != 2)
				{
					End = edge.EndVertex.Coords;
					indexing += 1;
					if (indexing > 1)
						break;
				}
			}

			return new LockDimensionNode(Start, End, End - Start, orientation);
		}

		/// <summary>
		/// The base edge is the first vertical edge when isVertical is set, or otherwise the first
		/// horizontal one, falling back to the face's first edge. A face with no edges makes the
		/// [0] index throw. The result holds, in face order, every edge with the base's vertical
		/// flag that IsAligned reports as aligned with the base.
		/// </summary>
		public static List<WireframeEdge> getFirstSideAlignedEdges(WireframeFace face, bool isVertical)
		{
			List<WireframeEdge> resultList = new List<WireframeEdge>();
			WireframeEdge baseEdge = face.Edges.ToList()[0];
			foreach (var edge in face.Edges)
			{
				if ((edge.IsVertical & isVertical) || (edge.IsHorizontal && (!isVertical)))
				{
					baseEdge = edge;
					break;
				}
			}

			foreach (var edge in face.Edges)
			{
				if (edge.IsVertical == baseEdge.IsVertical && edge.IsAligned(baseEdge))
					resultList.Add(edge);
			}

			return resultList;
		}

		/// <summary>
		/// Pushes in list order, so the last element ends up on top and popping returns the list
		/// reversed.
		/// </summary>
		internal static Stack<WireframeVertex2D> GetStack(this List<WireframeVertex2D> data)
		{
			var stack = new Stack<WireframeVertex2D>();
			foreach (var value in data)
			{
				stack.Push(value);
			}

			return stack;
		}

		/// <summary>
		/// Takes the largest x and the largest y separately, so the result need not be a point in
		/// the list: [(1,5),(3,2)] gives (3,5). An empty list returns (double.MinValue,
		/// double.MinValue).
		/// </summary>
		public static Vect2 Max(this List<Vect2> list)
		{
			Vect2 max = new Vect2(double.MinValue, double.MinValue);

			foreach (Vect2 item in list)
			{
				if (max.x < item.x)
					max.x = item.x;
				if (max.y < item.y)
					max.y = item.y;
			}

			return max;
		}

		/// <summary>
		/// Builds the sash's 3D frame from its normal and flattens the polygon into it with the
		/// inverse matrix. The frame is returned even when fewer than three points make the box
		/// AABB2.Zero.
		/// </summary>
		public static void ComputeInternalBBox(WireframeSash sash, out Matrix4x4 source2Dto3D, out AABB2 internalBBox)
		{
			source2Dto3D = sash.GetMatrixCoordinateSystemFromNormal();
			Matrix4x4 inv = source2Dto3D.Inverse;
			var polygon2D = sash.Polygon.ToVect2(inv);

			if (polygon2D.Count < 3)
			{
				internalBBox = AABB2.Zero;
				return;
			}

			var stretchableArea = new StretchAreaMatrix(polygon2D);
			internalBBox = stretchableArea.InternalBBox;

			// A box that starts exactly at x = 0 is shifted right, keeping its width, by the
			// largest width among StretchArea[0,0], [0,1] and [0,2].
			if (internalBBox.Min.x == 0)
			{
				double space = Math.Max(stretchableArea.StretchArea[0, 0].Width, Math.Max(stretchableArea.StretchArea[0, 1].Width, stretchableArea.StretchArea[0, 2].Width));

				internalBBox.Min.x += space;
				internalBBox.Max.x += space;
			}
		}

		/// <summary>
		/// Considers only edges running along edgeFilterDirection or its opposite whose line passes
		/// through point within the large tolerance and that have an end edge type. Among these it
		/// returns the largest WIDTH_ML value that can be read. The direction is compared with
		/// normalized edge directions, so it has to be unit length. With no value found, the
		/// double.MinValue sentinel becomes 0.
		/// </summary>
		public static double getOverlap(List<WireframeEdge> listEdges, Vect3 point, Vect3 edgeFilterDirection)
		{
			double overlap = double.MinValue;
			foreach (var edge in listEdges)
			{
				if ((edge.Direction.Normalized).ApproximateEquals(edgeFilterDirection)
				    || (edge.Direction.Normalized.ApproximateEquals(-edgeFilterDirection)))
				{
					if (edge.Line.ContainsPoint(point, ref ApproximateComparer.LargeTolerance)
					    && edge.EndEdgeType != null)
					{
						double value = 0.0;
						if (edge.EndEdgeType.Getd("WIDTH_ML", out value) && value > overlap)
						{
							overlap = value;
						}
					}
				}
			}

			if (overlap != double.MinValue) return overlap;

			return 0.0;
		}

		/// <summary>
		/// Reads locks as sorted range bounds in pairs, [start0, end0, start1, end1, ...], and
		/// merges [x1, x2] into them as a union. After skipping bounds below x1, an even index
		/// means x1 lies between ranges and opens a new range, while an odd index means x1 is
		/// inside a range that is already open. The same parity test on x2 decides whether x2
		/// closes the range or the existing end locks[index] is kept.
		/// </summary>
		public static void MergeSubdivision(this List<double> locks, double x1, double x2)
		{
			var result = new List<double>();
			var index = 0;

			//Keep adding elements until before x1
			for (; index < locks.Count && locks[index] < x1; index++)
			{
				result.Add(locks[index]);
			}

			//If x1 is not inside a range, add it
			if (index % 2 == 0) result.Add(x1);

			//While skipping elements between x1 and x2
			while (index < locks.Count && locks[index] < x2)
			{
				index++;
			}

			//If x2 not in a range, add it, else take it from the list with the index
			if (index % 2 == 0) result.Add(x2);
			else
			{
				// Merging (1,6) into [0,2,5,7]: the scan stops at index 1, which is odd, so 1 is
				// dropped. Skipping 2 and 5 leaves index 3, also odd, so 7 closes the range,
				// giving [0,7]. Merging (3,4) instead gives [0,2,3,4,5,7].
				result.Add(locks[index]);
				index++;
			}

			//Finally, add the rest of the locks
			for (; index < locks.Count; index++)
			{
				result.Add(locks[index]);
			}

			locks.Clear();
			locks.AddRange(result);
		}
		/// <summary>
		/// Reads extraSubdivision as consecutive (start, end) pairs; an odd count makes the last
		/// extraSubdivision[i + 1] go out of range.
		/// </summary>
		public static void MergeSubdivisions(this List<double> subdivisions, List<double> extraSubdivision)
		{
			for (int i = 0; i < extraSubdivision.Count; i += 2)
			{
				subdivisions.MergeSubdivision(extraSubdivision[i], extraSubdivision[i + 1]);
			}
		}

		/// <summary>
		/// Rotates point by angle radians about the line through origo along axis, using a closed
		/// formula for each coordinate. The axis need not be unit length, because each result is
		/// divided by its squared length and the sine terms carry one factor of its length; a zero
		/// axis divides by zero. Rotating (1,0,0) by π/2 about z through the origin gives (0,1,0),
		/// counterclockwise seen from the axis tip.
		/// </summary>
		public static Vect3 Rotate(Vect3 point, Vect3 origo, double angle, Vect3 axis)
        {
			double a = point.x;
			double b = point.y;
			double c = point.z;
			double d = origo.x;
			double e = origo.y;
			double f = origo.z;
			double g = axis.x;
			double h = axis.y;
			double i = axis.z;

			double sinAngle = Math.Sin(angle);
			double cosAngle = Math.Cos(angle);
			double axisLenSq = axis.LengthSquared;
			double axisLen = Math.Sqrt(axisLenSq);

			double xRot = d * (h * h + i * i) + g * (-e * h - f * i + g * a + h * b + i * c) + ((a - d) * (h * h + i * i) + g * (e * h + f * i - h * b - i * c)) * cosAngle + axisLen * (e * i - f * h - i * b + h * c) * sinAngle;
			xRot /= axisLenSq;
			double yRot = e * (g * g + i * i) + h * (-d * g - f * i + g * a + h * b + i * c) + ((b - e) * (g * g + i * i) + h * (d * g + f * i - g * a - i * c)) * cosAngle + axisLen * (-d * i + f * g + i * a - g * c) * sinAngle;
			yRot /= axisLenSq;
			double zRot = f * (g * g + h * h) + i * (-d * g - e * h + g * a + h * b + i * c) + ((c - f) * (g * g + h * h) + i * (d * g + e * h - g * a - h * b)) * cosAngle + axisLen * (d * h - e * g - h * a + g * b) * sinAngle;
			zRot /= axisLenSq;

			return new Vect3(xRot, yRot, zRot);
		}

		/// <summary>
		/// Returns the angle from v1 to v2 measured about axis, in the range 0 to 2π. Acos alone
		/// gives an unsigned angle in [0, π], so v1 is rotated by that angle and the angle is kept
		/// if the result lands on v2; otherwise 2π minus it is returned. For v1 = x, v2 = -y and
		/// axis z, the angle is π/2, the rotation gives +y, and the result is 3π/2.
		/// </summary>
		public static double EnclosingAngleCounterClockwise(Vect3 v1, Vect3 v2, Vect3 axis)
		{
			double result = 0.0;
			v1.Normalize();
			v2.Normalize();
			var dot = v1 * v2;
			// Rounding can push the dot product of unit vectors just past ±1, where Math.Acos
			// returns NaN.
			dot = dot < 0.0 ? Math.Max(dot, -1) : Math.Min(dot, 1);
			var angle = Math.Acos(dot);
			if(ApproximateComparer.Default.Equals(v2, Rotate(v1, Vect3.Zero, angle, axis)))
				result = angle;
			else 
				result = (Math.PI * 2) - angle;
			return result;
		}

		/// <summary>
		/// The lengths add up, |AM| + |MB| = |AB|, only when middle lies on the segment between
		/// first and last. With first (0,0) and last (2,0), middle (1,0) gives 1 + 1 = 2, but (3,0)
		/// gives 3 + 1.
		/// </summary>
		public static bool PointsAlignedAndInOrder(Vect2 first, Vect2 middle, Vect2 last)
		{
			Vect2 AB = last - first;
			Vect2 AM = middle - first;
			Vect2 MB = last - middle;
			return Kernel.dotnet.Wireframe.Utility.NearEqual(AB.Length, AM.Length + MB.Length);
		}
		/// <summary>
		/// Projects point onto the segment direction and clamps the result. A projection at or
		/// behind segStart returns segStart, and one reaching the segment length returns segEnd;
		/// squares are compared, which is valid because proj is positive at that point.
		/// </summary>
		public static gl.vec3 ClosestPointOnSegment(gl.vec3 point, gl.vec3 segStart, gl.vec3 segEnd)
		{
			var dir = (segEnd - segStart).Normalized;
			var proj = vec3.Dot(point - segStart, dir);
			if (proj <= 0)
				return segStart;

			if (proj * proj >= vec3.DistanceSqr(segStart, segEnd))
				return segEnd;

			return segStart + dir * proj;
		}
		//margin reduces the distance from this being not a point to a segment, but a segment to a segment
		public static gl.vec3 ClosestPointOnSegment(gl.vec3 point, gl.vec3 segStart, gl.vec3 segEnd, float margin)
		{
			// Shortens the segment by margin at both ends before clamping, so while margin is
			// under half the length, the result stays at least margin away from either original
			// end.
			var dir = (segEnd - segStart).Normalized;
			return ClosestPointOnSegment(point, segStart + dir * margin, segEnd - dir * margin);
		}

		/// <summary>
		/// Keeps its normal unit length through the setter, so a dot product with it gives a true
		/// signed distance.
		/// </summary>
		public class GlmPlane
		{
			public gl.vec3 Point;
			private gl.vec3 mNormal;
			public gl.vec3 Normal
			{
				get { return mNormal; }
				set { mNormal = value.NormalizedSafe; }
			}
			public GlmPlane(gl.vec3 point, gl.vec3 normal)
			{
				this.Point = point;
				this.Normal = normal;
			}
		}

		public static float GetPointToPlaneDistance(GlmPlane plane, gl.vec3 pnt)
		{
			return Math.Abs(vec3.Dot(pnt - plane.Point, plane.Normal));
		}

		/// <summary>
		/// Reports a crossing only when the endpoints lie strictly on opposite sides of the plane;
		/// an endpoint on the plane returns false with the zero vector. mix is the fraction of the
		/// segment measured from the endpoint on the negative side. With distStart -1 and distEnd
		/// 3, mix is 0.25 and the point is 0.75·segStart + 0.25·segEnd; with distances 3 and -1, it
		/// is 0.25·segStart + 0.75·segEnd.
		/// </summary>
		public static bool PlaneSegmentIntersection(GlmPlane plane, gl.vec3 segStart, gl.vec3 segEnd, out gl.vec3 intersection)
		{
			var distStart = vec3.Dot(segStart - plane.Point, plane.Normal);
			var distEnd = vec3.Dot(segEnd - plane.Point, plane.Normal);
			if (distStart < 0 && distEnd > 0)
			{
				var dist = -distStart;
				var diff = -distStart + distEnd;
				var mix = dist / diff;
				intersection = segStart * (1 - mix) + segEnd * mix;
				return true;
			}

			if (distStart > 0 && distEnd < 0)
			{
				var dist = -distEnd;
				var diff = -distEnd + distStart;
				var mix = dist / diff;
				intersection = segStart * mix + segEnd * (1 - mix);
				return true;
			}

			intersection = new gl.vec3(0);
			return false;
		}

		public static byte[] getBitmapData(System.Drawing.Bitmap bmp, bool swapRedBlue = false)
		{
			var rect = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
            // Locks the whole image in its own pixel format and copies |Stride| × Height bytes, so
            // row padding is included. The bits are unlocked before the optional swap, which works
            // on the copy.
            var bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
            IntPtr ptr = bmpData.Scan0;
            int bytes = System.Math.Abs(bmpData.Stride) * bmp.Height;
            byte[] rgbValues = new byte[bytes];
            System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValues, 0, bytes);
            bmp.UnlockBits(bmpData);

            if (swapRedBlue)
            {
                // Steps four bytes at a time and exchanges the first and third byte of each group,
                // which fits 32-bit-per-pixel formats.
                for (int i = 0; i < bytes; i += 4)
                {
                    byte r = rgbValues[i];
                    rgbValues[i] = rgbValues[i + 2];
                    rgbValues[i + 2] = r;
                }
            }

            return rgbValues;
		}

		/// <summary>
		/// Returns node1, then the nodes lying on the segment between node1 and node2 ordered away
		/// from node1, then node2. A node is kept when its squared distance to the segment is at
		/// most 1 and its squared distance from node1 is at most the squared length; that squared
		/// distance from node1 also sets the order. With node1 at (0,0,0) and node2 at (10,0,0), a
		/// node at (4,0.5,0) gives 0.25 and 16.25 and is kept.
		/// </summary>
		public static List<WireframeVertex> FindNodesAlignedBetween(this IEnumerable<WireframeVertex> nodes, WireframeVertex node1, WireframeVertex node2)
		{
			var dir = node2.Coords - node1.Coords;
			var length = dir.LengthSquared;

			var nodeDistances = new Dictionary<WireframeVertex, double>();
			foreach (WireframeVertex node in nodes)
				if (node != node1 && node != node2)
				{
					// Encontrar si el punto está alineado con el segmento
					if (node.Coords.PointSegmentDistanceSquared(node1.Coords, node2.Coords) > 1)
						continue;

					// Encontrar si el punto está dentro del segmento
					var distLength = (node.Coords - node1.Coords).LengthSquared;

					if (distLength > length)
						continue;

					// A vertex listed twice in nodes makes Dictionary.Add throw.
					nodeDistances.Add(node, distLength);
				}

			// Encontrar el orden en el que están
			var result = new List<WireframeVertex>();
			result.Add(node1);

			var dist = nodeDistances.ToList();
			dist.Sort((nodeDistance1, nodeDistance2) => nodeDistance1.Value.CompareTo(nodeDistance2.Value));
			result.AddRange(dist.Select(nodeDistance => nodeDistance.Key));

			result.Add(node2);

			return result;
		}

		/// <summary>
		/// Find the intersection between segments
		/// </summary>
		/// <param name="segmentA1">Start of segment A</param>
		/// <param name="segmentA2">End of segment A</param>
		/// <param name="segmentB1">Start of segment B</param>
		/// <param name="segmentB2">End of segment B</param>
		/// <param name="intersection">The point of intersection or NaN if parallel</param>
		/// <returns>If there's an intersection</returns>
		public static bool Intersect2D(Vect2 segmentA1, Vect2 segmentA2, Vect2 segmentB1, Vect2 segmentB2, out Vect2 intersection)
		{
			intersection = new Vect2(double.NaN, double.NaN);

			var dirA = segmentA2 - segmentA1;
			var dirB = segmentB2 - segmentB1;

			// The sine of a tiny angle is used as the tolerance: directions whose absolute cosine
			// is within it of 1 count as parallel, which also keeps det below away from zero.
			double minAngle = Math.Sin(0.00031415925742264873);

			if (Math.Abs(Vect2.Dot(dirA.Normalized, dirB.Normalized)) > 1.0 - minAngle)
				return false; // parallel

			// det is the 2D cross product of the two directions. segmentBLambdaA is the parameter
			// along A and segmentALambdaB the parameter along B. For A (0,0)-(2,0) and B
			// (1,-1)-(1,1), det is 4 and both parameters are 0.5, giving the point (1,0).
			var det = dirA.x * dirB.y - dirB.x * dirA.y;
			var segmentBLambdaA = (segmentB1.x * dirB.y + dirB.x * segmentA1.y - dirB.x * segmentB1.y - segmentA1.x * dirB.y) / det;
			var segmentALambdaB = (segmentA1.y * dirA.x + dirA.y * segmentB1.x - dirA.y * segmentA1.x - segmentB1.y * dirA.x) / det;
			// Both parameters must lie strictly between LARGE_EPSILON and 1 - LARGE_EPSILON, so
			// segments meeting at or very near an end do not count, and intersection stays NaN
			// whenever false is returned.
			var intersect = segmentBLambdaA > LARGE_EPSILON && segmentBLambdaA < 1 - LARGE_EPSILON
			                && segmentALambdaB > LARGE_EPSILON && segmentALambdaB < 1 - LARGE_EPSILON;

			if(intersect)
				intersection = segmentA1 + segmentBLambdaA * dirA;
			
			return intersect;
		}
		
		/// <summary>
		/// Uses the first covering face's HorizontalDir for an edge that is not horizontal and its
		/// VerticalDir for a horizontal edge, scaled by value. INWARD and OUTWARD flip the sign, so
		/// 0.05 with OUTWARD gives -0.05 times the direction. An edge with no covering face makes
		/// First throw.
		/// </summary>
		public static Vect3 GetTransformationVect(WireframeEdge edge, double value, EOrientation orient)
		{
			var dir = (!edge.IsHorizontal) ?
				edge.CoveringFaces.First().HorizontalDir :
				edge.CoveringFaces.First().VerticalDir;

			var transform = dir * value;
			if (orient == EOrientation.INWARD || orient == EOrientation.OUTWARD)
				transform *= -1.0;

			return transform;
		}
		/// <summary>
		/// Returns true if a polygon is clockwise, for simple and convex polygons
		/// </summary>
		/// <param name="polygon">Vertices of the polygon</param>
		public static bool IsClockwise(IEnumerable<gl.vec2> polygon)
		{
			// Sums the oriented turning angle at every vertex. The two additions before the loop
			// cover the first and last vertices, and each loop step adds the turn at the vertex
			// just before node3. A negative total is reported as clockwise, and fewer than three
			// points return true.
			int count = polygon.Count();

			if (count < 3)
				return true;

			float totalAngle = 0;

			vec2 first = polygon.ElementAt(0);
			vec2 second = polygon.ElementAt(1);
			vec2 last = polygon.ElementAt(count - 1);
			vec2 secondToLast = polygon.ElementAt(count - 2);

			totalAngle += (float)Kernel.dotnet.Wireframe.Utility.OrientedAngle((first - last).Normalized, (second - first).Normalized);
			totalAngle += (float)Kernel.dotnet.Wireframe.Utility.OrientedAngle((last - secondToLast).Normalized, (first - last).Normalized);

			foreach (var node3 in polygon.Skip(2))
			{
				totalAngle += (float)Kernel.dotnet.Wireframe.Utility.OrientedAngle((second - first).Normalized, (node3 - second).Normalized);

				first = second;
				second = node3;
			}

			return totalAngle < 0;
		}
	}
}
