/*
 * Builds closed 2D profiles and extrudes them into meshes through the Prism overloads of this
 * partial class. A cylinder is one circle. A slot is two arcs whose centers are `length` apart on
 * x. A rounded rectangle is four corner arcs. With smooth set, each generator also builds one unit
 * normal per point, in the same order as the points, and calls the four-argument Prism with true.
 * Otherwise it passes only the points to the two-argument Prism.
 */
namespace Kernel.dotnet.SceneGraph {
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using GlmSharp;

	public partial class PrismGenerator
	{
		/// <summary>
		/// Forwards with the last argument false, which gives the flat-shaded form of the
		/// four-argument overload.
		/// </summary>
		public static Mesh Prism(List<vec2> profile, List<vec2> normals, float length)
		{
			return Prism(profile, normals, length, false);
		}


		/// <summary>
		/// Defaults to smooth normals.
		/// </summary>
		public static Mesh Cylinder(float radius, float length, uint amountOfPoints)
		{
			return Cylinder(radius, length, amountOfPoints, true);
		}
		public static Mesh Cylinder(float radius, float length, uint amountOfPoints, [MarshalAs(UnmanagedType.U1)] bool smooth)
		{
			List<vec2> cylinder = new List<vec2>();
			for (uint i = 0; i < amountOfPoints; ++i)
			{
				// Angles start at -π and step by 2π/amountOfPoints, and the first point is not
				// repeated. With 4 points the angles are -π, -π/2, 0 and π/2, which give (-r,0),
				// (0,-r), (r,0) and (0,r) in counterclockwise order.
				double ang = (double)(float)i / (double)(float)amountOfPoints * 2d * Math.PI - Math.PI;

				vec2 point = new vec2((float)(Math.Cos(ang) * radius), (float)(Math.Sin(ang) * radius));

				cylinder.Add(point);
			}

			if (smooth)
			{
				List<vec2> normals = new List<vec2>();

				uint j;
				// Needs at least one point, because cylinder[0] throws when amountOfPoints is
				// zero.
				uint lastIndex = (uint)(cylinder.Count - 1);
				vec2 first = cylinder[0], last = cylinder[(int)lastIndex];
				// The normal of the closing edge from the last point to the first. The edge
				// direction (dx, dy) is turned into (dy, -dx), which points outward for this
				// counterclockwise order.
				vec2 lastDir = new vec2(first.y - last.y, last.x - first.x).Normalized;

				// Vertex j gets the normalized sum of the normals of its incoming and outgoing
				// edges. Vertex 0 pairs the closing edge with edge 0.
				for (j = 0; j < amountOfPoints - 1; ++j)
				{
					// Compute normal of current edge.
					vec2 one = cylinder[(int)j], two = cylinder[(int)j + 1];
					vec2 edge = new vec2(two.y - one.y, one.x - two.x).Normalized;

					// Compute normal of vertex shared by these two edges.
					vec2 vertexNormal = (lastDir + edge).Normalized;
					normals.Add(vertexNormal);

					// Save current normal for next iteration.
					lastDir = edge;
				}

				// Compute normal of edge from n to 0.
				vec2 edgeFirst = new vec2(first.y - last.y, last.x - first.x).Normalized;

				// Compute normal of vertex n.
				vec2 last_to_first = (lastDir + edgeFirst).Normalized;
				// The loop covered vertices 0 to n-2, and this entry is for vertex n-1, so there
				// is exactly one normal per point.
				normals.Add(last_to_first);

				return Prism(cylinder, normals, length, true);
			}

			return Prism(cylinder, length);
		}

		public static Mesh SlottedHole(float length, float width, float depth, uint amountOfPoints, [MarshalAs(UnmanagedType.U1)] bool smooth, vec2 offset)
		{
			if((amountOfPoints & 1) != 0)
			{
				// Ensure N is even.
				amountOfPoints++;
			}
			// Two arc loops of halfN+1 points each give amountOfPoints+2 points in total. For
			// example, an input of 5 becomes 6, then 8; halfN is 4, and each loop yields 5 points.
			amountOfPoints += 2;
			List<vec2> points = new List<vec2>();

			float radius = width * 0.5f;
			uint halfN = amountOfPoints >> 1;
			// Module1.gdn sets the angle step and Module1.gdo the starting angle; both arcs and
			// their normals share them.
			double offsetAngle = Module1.gdn / amountOfPoints;
			double angleOffset = Module1.gdo;

			for (uint i = 0; i <= halfN; ++i)
			{
				double angle = i * offsetAngle + angleOffset;
				vec2 pointOnCirclePart = new vec2((float)(Math.Cos(angle) * radius), (float)(Math.Sin(angle) * radius));
				vec2 newPoint = offset + pointOnCirclePart;
				points.Add(newPoint);
			}

			// Index halfN is sampled by both loops, once on each arc. The second arc's center is
			// shifted by length along x from offset, and the radius is width/2.
			for (uint i = halfN; i <= amountOfPoints; ++i)
			{
				double angle = i * offsetAngle + angleOffset;
				vec2 pointOnCirclePart = new vec2((float)(Math.Cos(angle) * radius + length), (float)(Math.Sin(angle) * radius));
				vec2 newPoint = offset + pointOnCirclePart;
				points.Add(newPoint);
			}

			if (smooth)
			{
				List<vec2> normals = new List<vec2>();

				// Each normal is the radial direction (cos, sin) at its sample angle, so it points
				// away from the center of the arc that point lies on.
				for (uint i = 0; i <= halfN; ++i)
				{
					double angle = i * offsetAngle + angleOffset;
					vec2 normal = new vec2((float)Math.Cos(angle), (float)Math.Sin(angle));
					normals.Add(normal);
				}

				for (uint i = halfN; i <= amountOfPoints; ++i)
				{
					
					double angle = i * offsetAngle + angleOffset;
					vec2 normal = new vec2((float)Math.Cos(angle), (float)Math.Sin(angle));
					normals.Add(normal);
				}
				return Prism(points, normals, depth, true);
			}

			return Prism(points, depth);
		}

		public static Mesh RoundedRectangle(float length, float width, float angleRadius, float depth, uint amountOfPoints, [MarshalAs(UnmanagedType.U1)] bool smooth, vec2 offset)
		{
			// The low two bits give the remainder modulo 4. For example, 5 has remainder 1, is
			// raised to 8, and then becomes 12 after the four extra points.
			uint division = amountOfPoints & 3;
			if(division != 0)
			{
				// Ensure N is a multiple of four.
				amountOfPoints += (4 - division);
			}

			// Add four initial points.
			amountOfPoints += 4;

			List<vec2> points = new List<vec2>();

			// With 12, the quarter marks are 3, 6 and 9. Each of the four loops yields quarterN+1
			// points, 16 in total, because every quarter mark is sampled by two adjacent corners.
			uint quarterN = amountOfPoints >> 2;
			uint halfN = amountOfPoints >> 1;
			uint threeQuarterN = quarterN * 3;

			double offsetAngle = Module1.gdn / amountOfPoints;
			double angleOffset = Module1.gdo;

			// The corner arc centers sit angleRadius inside the bounding box. Their x is
			// angleRadius or length-angleRadius, their y is angleRadius or width-angleRadius, and
			// offset is added to all of them.
			float innerLength = length - angleRadius;
			float innerWidth = width - angleRadius;

			for (uint i = 0; i <= quarterN; ++i)
			{
				double angle = i * offsetAngle + angleOffset;
				vec2 pointOnCirclePart = new vec2((float)(Math.Cos(angle) * angleRadius + angleRadius), (float)(Math.Sin(angle) * angleRadius + innerWidth));
				vec2 newPoint = offset + pointOnCirclePart;
				points.Add(newPoint);
			}

			for (uint i = quarterN; i <= halfN; ++i)
			{
				double angle = i * offsetAngle + angleOffset;
				vec2 pointOnCirclePart = new vec2((float)(Math.Cos(angle) * angleRadius + angleRadius), (float)(Math.Sin(angle) * angleRadius + angleRadius));
				vec2 newPoint = offset + pointOnCirclePart;
				points.Add(newPoint);
			}

			for (uint i = halfN; i <= threeQuarterN; ++i)
			{
				double angle = i * offsetAngle + angleOffset;
				vec2 pointOnCirclePart = new vec2((float)(Math.Cos(angle) * angleRadius + innerLength), (float)(Math.Sin(angle) * angleRadius + angleRadius));
				vec2 newPoint = offset + pointOnCirclePart;
				points.Add(newPoint);
			}

			for (uint i = threeQuarterN; i <= amountOfPoints; ++i)
			{
				double angle = i * offsetAngle + angleOffset;
				vec2 pointOnCirclePart = new vec2((float)(Math.Cos(angle) * angleRadius + innerLength), (float)(Math.Sin(angle) * angleRadius + innerWidth));
				vec2 newPoint = offset + pointOnCirclePart;
				points.Add(newPoint);
			}

			if (smooth)
			{
				List<vec2> normals = new List<vec2>();

				// The normals follow the same four index ranges, so the normal count equals the
				// point count, including the doubled quarter marks.
				for (uint i = 0; i <= quarterN; ++i)
				{
					double angle = i * offsetAngle + angleOffset;
					vec2 normal = new vec2((float)Math.Cos(angle), (float)Math.Sin(angle));
					normals.Add(normal);
				}

				for (uint i = quarterN; i <= halfN; ++i)
				{

					double angle = i * offsetAngle + angleOffset;
					vec2 normal = new vec2((float)Math.Cos(angle), (float)Math.Sin(angle));
					normals.Add(normal);
				}

				for (uint i = halfN; i <= threeQuarterN; ++i)
				{

					double angle = i * offsetAngle + angleOffset;
					vec2 normal = new vec2((float)Math.Cos(angle), (float)Math.Sin(angle));
					normals.Add(normal);
				}

				for (uint i = threeQuarterN; i <= amountOfPoints; ++i)
				{

					double angle = i * offsetAngle + angleOffset;
					vec2 normal = new vec2((float)Math.Cos(angle), (float)Math.Sin(angle));
					normals.Add(normal);
				}
				return Prism(points, normals, depth, true);
			}

			return Prism(points, depth);
		}
	}
}
