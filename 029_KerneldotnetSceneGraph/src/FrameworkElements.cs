namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using GlmSharp;

	// The scene elements of the 3D framework editor's model: its edges (profiles extruded along
	// the edge), infills (flat polygons), nodes, the numbered ends of the edges at a node and the
	// angle labels of the blocks. Each keeps the wireframe element it shows (WireframeRef) and
	// the triangles that picking tests; drawing is left to the native renderer.

	public partial class Edge
	{
		private readonly List<List<vec2>> crossSection = new List<List<vec2>>();
		private readonly float length;

		/// <summary>
		/// The edge's profile (cross-section polygons in the edge's XY plane) extruded along the
		/// local Z axis over the length, placed by the matrix; the cut planes at both ends are kept
		/// for the renderer.
		/// </summary>
		public Edge(object wireframeEdge, List<List<vec2>> crossSection, mat4 matrix, float length,
			List<Tuple<vec3, vec3>> startCutPlanes, List<Tuple<vec3, vec3>> endCutPlanes, bool startRunningThrough, bool endRunningThrough)
		{
			mWireframeRef = wireframeEdge;
			this.crossSection.AddRange(crossSection);
			this.length = length;
			StartCutPlanes = startCutPlanes;
			EndCutPlanes = endCutPlanes;
			StartRunningThrough = startRunningThrough;
			EndRunningThrough = endRunningThrough;
			Transform = matrix;

			var vertexList = new List<vertex>();
			var indexList = new List<uint>();
			foreach (List<vec2> polygon in crossSection)
			{
				for (int i = 0; i < polygon.Count; i++)
				{
					vec2 a = polygon[i];
					vec2 b = polygon[(i + 1) % polygon.Count];
					vec3 normal = new vec3(b.y - a.y, a.x - b.x, 0f).Normalized;
					uint first = (uint)vertexList.Count;
					vertexList.Add(new vertex(new vec3(a.x, a.y, 0f), normal));
					vertexList.Add(new vertex(new vec3(b.x, b.y, 0f), normal));
					vertexList.Add(new vertex(new vec3(b.x, b.y, length), normal));
					vertexList.Add(new vertex(new vec3(a.x, a.y, length), normal));
					indexList.AddRange(new[] { first, first + 1, first + 2, first, first + 2, first + 3 });
				}
			}
			SetMesh(vertexList, indexList);
		}

		/// <summary>The profile's polygons, in the edge's XY plane.</summary>
		public List<List<vec2>> CrossSection => crossSection;

		/// <summary>The length the profile is extruded over.</summary>
		public float Length => length;

		public List<Tuple<vec3, vec3>> StartCutPlanes { get; private set; }

		public List<Tuple<vec3, vec3>> EndCutPlanes { get; private set; }

		public bool StartRunningThrough { get; private set; }

		public bool EndRunningThrough { get; private set; }

		/// <summary>Drawn as a plain shape (an edge without a profile).</summary>
		public bool IsBasic { get; private set; }

		/// <summary>An arrow shows the edge's direction.</summary>
		public bool IsDirectionDisplayed { get; private set; }

		public void Basic(bool value)
		{
			IsBasic = value;
		}

		public void DisplayDir(bool display)
		{
			IsDirectionDisplayed = display;
		}

		/// <summary>The middle of the profile halfway along the edge, in the edge's own axes.</summary>
		public vec3 Center()
		{
			vec2 sum = vec2.Zero;
			int count = 0;
			foreach (List<vec2> polygon in crossSection)
				foreach (vec2 point in polygon)
				{
					sum += point;
					count++;
				}
			vec2 middle = count == 0 ? vec2.Zero : sum / count;
			return new vec3(middle.x, middle.y, length / 2f);
		}
	}

	public partial class Infill
	{
		/// <summary>The pane's indicators (its letters and marks) are shown.</summary>
		public bool ShowIndicators { get; set; }

		/// <summary>The infill type's symbol is drawn on the pane.</summary>
		public bool ShowSymbol { get; set; }

		private List<vec2> polygon = new List<vec2>();

		/// <summary>The infill of a face (or an add-on infill) over its polygon in its own plane.</summary>
		public Infill(object wireframeFace, List<vec2> polygon)
		{
			mWireframeRef = wireframeFace;
			Polygon = polygon;
		}

		/// <summary>The outline in the infill's plane (z 0), counterclockwise; setting it remakes the triangles.</summary>
		public List<vec2> Polygon
		{
			get { return new List<vec2>(polygon); }
			set
			{
				polygon = new List<vec2>(value);
				var vertexList = new List<vertex>();
				var indexList = new List<uint>();
				foreach (vec2 point in polygon)
					vertexList.Add(new vertex(new vec3(point.x, point.y, 0f), new vec3(0f, 0f, 1f)));
				// A fan from the first corner.
				for (int i = 1; i + 1 < polygon.Count; i++)
					indexList.AddRange(new[] { 0u, (uint)i, (uint)(i + 1) });
				SetMesh(vertexList, indexList);
			}
		}

		/// <summary>The lines of the infill's symbol, their lengths and whether each depends on the side seen from.</summary>
		public List<List<vec2>> SymbolLines { get; private set; } = new List<List<vec2>>();

		public List<int> SymbolLengths { get; private set; } = new List<int>();

		public List<bool> SymbolSideDependencies { get; private set; } = new List<bool>();

		public void SetSymbolLines(List<List<vec2>> lines, List<int> lengths, List<bool> sideDependencies)
		{
			SymbolLines = lines;
			SymbolLengths = lengths;
			SymbolSideDependencies = sideDependencies;
		}

		/// <summary>The indicators shown on the infill (flags of the framework's InfillIndicatorsEnum).</summary>
		public byte Indicators { get; set; }

		/// <summary>For each edge of the infill, the direction to it and the width of its profile over the infill.</summary>
		public List<Tuple<vec2, float>> IndicatorsOffset { get; set; } = new List<Tuple<vec2, float>>();

		/// <summary>Marks the infill for drawing again; the scene is not told.</summary>
		public void InvalidateWithoutScene()
		{
			IsInvalid = true;
		}

		public bool IsInvalid { get; private set; }
	}

	public partial class ExecutionInfill
	{
		public unsafe void LoadIndicators()
		{
			Module1.ixw((global::SceneGraph.InfillBase*)pointer);
			GC.KeepAlive(this);
		}

		/// <summary>Marks the pane for drawing again; the scene is not told.</summary>
		public void InvalidateWithoutScene()
		{
			IsInvalid = true;
		}

		public bool IsInvalid { get; private set; }
	}

	public partial class Node
	{
		/// <summary>The node of a wireframe vertex, placed at its position.</summary>
		public Node(object wireframeVertex, vec3 position)
		{
			mWireframeRef = wireframeVertex;
			Transform = mat4.Translate(position);
		}
	}

	public partial class SGLineGroup
	{
		public SGLineGroup()
		{
		}
	}

	/// <summary>The numbered end of an edge at a node (a small cylinder along the edge).</summary>
	public class EndEdge : Mesh
	{
		public EndEdge(object wireframeEndEdge)
		{
			mWireframeRef = wireframeEndEdge;
		}
	}

	/// <summary>The label of an angle dimension of a block, in degrees.</summary>
	public class AngleDimLabel : Label
	{
		public AngleDimLabel(string text, object dimension) : base(text)
		{
			Dimension = dimension;
		}

		public object Dimension { get; private set; }
	}
}

namespace Kernel.dotnet.SceneGraph
{
	using System.Collections.Generic;
	using GlmSharp;

	// The feedback shapes of the framework editor's tools: polylines, dashed lines, points and
	// the arrow heads of the move gizmo.

	public partial class Polyline
	{
		/// <summary>A line through the points, one after the other, in one colour.</summary>
		public Polyline(List<vec3> points, vec4 color)
		{
			Points = new List<vec3>(points);
			Color = color;
		}

		public List<vec3> Points { get; private set; } = new List<vec3>();

		public vec4 Color { get; set; }
	}

	/// <summary>A dashed line (drawn stippled) from start to end.</summary>
	public class StippledLine : Line
	{
		public StippledLine(vec3 start, vec3 end, vec4 color) : base(start, end, color)
		{
		}
	}

	/// <summary>A point of the scene drawn as a dot in one colour.</summary>
	public class Dot : GraphElement
	{
		public Dot(vec3 position, vec4 color)
		{
			Transform = mat4.Translate(position);
			Color = color;
		}

		public vec4 Color { get; set; }
	}

	public partial class Pyramid
	{
		/// <summary>
		/// A pyramid whose apex stands over the offset point of the base's plane; closed, it also
		/// has the base's triangles.
		/// </summary>
		public Pyramid(List<vec2> basePolygon, float height, vec2 apexOffset, bool closed)
		{
			var verts = new List<vertex>();
			var idx = new List<uint>();
			vec3 apex = new vec3(apexOffset, height);
			int n = basePolygon.Count;
			for (int i = 0; i < n; i++)
			{
				vec3 a = new vec3(basePolygon[i], 0f);
				vec3 b = new vec3(basePolygon[(i + 1) % n], 0f);
				vec3 normal = vec3.Cross(b - a, apex - a).Normalized;
				uint first = (uint)verts.Count;
				verts.Add(new vertex(a, normal));
				verts.Add(new vertex(b, normal));
				verts.Add(new vertex(apex, normal));
				idx.AddRange(new[] { first, first + 1, first + 2 });
			}
			if (closed)
			{
				uint baseStart = (uint)verts.Count;
				foreach (vec2 p in basePolygon)
					verts.Add(new vertex(new vec3(p, 0f), new vec3(0f, 0f, -1f)));
				for (int i = 1; i + 1 < n; i++)
					idx.AddRange(new[] { baseStart, baseStart + (uint)(i + 1), baseStart + (uint)i });
			}
			SetMesh(verts, idx);
		}
	}
}

namespace Kernel.dotnet.SceneGraph
{
	using System.Collections.Generic;
	using GlmSharp;

	/// <summary>
	/// A chain of dimensions through points (a construction dimension): one dimension between each
	/// point and the next, set off along the direction by the offset level.
	/// </summary>
	public class DimensionList : GraphElement
	{
		private double maxSize;

		public DimensionList(dvec3 direction, uint offsetLevel, List<dvec3> points)
		{
			for (int i = 0; i + 1 < points.Count; i++)
				Children.Add(new Dimension(points[i], points[i + 1], direction, offsetLevel, true, true));
		}

		/// <summary>Largest size of the texts and arrows of every dimension of the chain.</summary>
		public double MaxSize
		{
			get { return maxSize; }
			set
			{
				maxSize = value;
				foreach (GraphElement child in Children)
					if (child is Dimension dimension)
						dimension.MaxSize = value;
			}
		}
	}

	/// <summary>A group that keeps its place and size on the screen (the axes of the treatments view).</summary>
	public class ScreenLockedNode : GraphElement
	{
	}
}
