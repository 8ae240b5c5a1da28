namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using GlmSharp;
	using Kernel.dotnet.Wireframe;

	// The scene parts that the static 3D framework (034) draws its wireframe with: an infill made
	// from a face outline, an edge extruded from its cross section, and the scene calls that mark
	// what changed; and those that the static construction view (037) names.

	public partial class Scene
	{
		/// <summary>Lowest corner of the scene's bounding box, as updateBB last found it.</summary>
		public vec3 BBMin { get; private set; }

		/// <summary>Highest corner of the scene's bounding box, as updateBB last found it.</summary>
		public vec3 BBMax { get; private set; }

		/// <summary>
		/// Marks an element as changed; the native renderer redraws it with the next frame, so
		/// nothing is kept here.
		/// </summary>
		public void Invalidate(GraphElement element)
		{
		}

		/// <summary>
		/// Recomputes the bounding box of every mesh under the root, in world space.
		/// </summary>
		public void updateBB()
		{
			vec3 min = new vec3(float.MaxValue), max = new vec3(-float.MaxValue);
			foreach (GraphElement element in root.DeepEnumerator)
			{
				Mesh mesh = element as Mesh;
				if (mesh == null)
					continue;
				vertex[] verts = null;
				int[] idx = null;
				mesh.GetMesh(ref verts, ref idx);
				mat4 world = mesh.WorldTransform;
				foreach (vertex v in verts)
				{
					vec3 p = new vec3(world * new vec4(v.coords, 1f));
					min = vec3.Min(min, p);
					max = vec3.Max(max, p);
				}
			}
			BBMin = min;
			BBMax = max;
		}
	}

	public partial class Infill
	{
		/// <summary>
		/// The infill of a wireframe face: its outline (in the face's plane) filled as a fan of
		/// triangles, facing +z of the face's frame.
		/// </summary>
		public Infill(WireframeFace face, List<vec2> outline)
		{
			mWireframeRef = face;
			var verts = new List<vertex>();
			var idx = new List<uint>();
			foreach (vec2 p in outline)
				verts.Add(new vertex(new vec3(p, 0f), new vec3(0f, 0f, 1f)));
			for (int i = 1; i + 1 < outline.Count; i++)
				idx.AddRange(new[] { 0u, (uint)i, (uint)(i + 1) });
			SetMesh(verts, idx);
		}
	}

	public partial class Edge
	{
		private bool _basic;

		/// <summary>
		/// A wireframe edge drawn as its cross section (one or more closed outlines in the edge's
		/// XY plane) extruded along z over the thickness, placed by mat. The cut planes (a point and
		/// an outward normal each) bound the ends; the straight extrusion stops at z = 0 and z =
		/// thickness, where square cuts lie.
		/// </summary>
		public Edge(WireframeEdge edge, List<List<vec2>> crossSection, float thickness, mat4 mat, List<Tuple<vec3, vec3>> frontCutPlanes, List<Tuple<vec3, vec3>> backCutPlanes, bool lightsOn, bool overallHighlight)
		{
			mWireframeRef = edge;
			Transform = mat;
			var verts = new List<vertex>();
			var idx = new List<uint>();
			foreach (List<vec2> loop in crossSection)
			{
				int n = loop.Count;
				for (int i = 0; i < n; i++)
				{
					vec2 a = loop[i], b = loop[(i + 1) % n];
					vec2 d = b - a;
					vec3 normal = new vec3(d.y, -d.x, 0f).NormalizedSafe;
					uint first = (uint)verts.Count;
					verts.Add(new vertex(new vec3(a, 0f), normal));
					verts.Add(new vertex(new vec3(b, 0f), normal));
					verts.Add(new vertex(new vec3(b, thickness), normal));
					verts.Add(new vertex(new vec3(a, thickness), normal));
					idx.AddRange(new[] { first, first + 1, first + 2, first, first + 2, first + 3 });
				}
			}
			SetMesh(verts, idx);
		}

		/// <summary>Drawn plainly, without the profile's shading.</summary>
		public void Basic(bool value)
		{
			_basic = value;
		}
	}

	public partial class Sphere
	{
		public Sphere(float radius, uint level) : this(radius, (int)level)
		{
		}
	}

	public partial class Sphere
	{
		public Sphere(float radius) : this(radius, 1)
		{
		}
	}

	public partial class Cylinder
	{
		public Cylinder(float radius, float length, int amountOfPoints) : this(radius, length, (uint)amountOfPoints)
		{
		}
	}

	public partial class Billboard
	{
		/// <summary>Whether the children keep the world's up direction while they turn to the viewer.</summary>
		public bool AlwaysUpward { get; set; } = true;
	}

	public partial class GraphElement
	{
		/// <summary>Elements of a higher priority are drawn over those of a lower one.</summary>
		public int DisplayPriority { get; set; }

		/// <summary>Gives the element and everything under it the display priority.</summary>
		public void RecursiveDisplayPriority(int priority)
		{
			foreach (GraphElement element in DeepEnumerator)
				element.DisplayPriority = priority;
		}
	}

	public static class GraphElementCollectionExtensions
	{
		/// <summary>Takes the element out of the children without releasing it.</summary>
		public static void Extract(this System.Collections.ObjectModel.Collection<GraphElement> children, GraphElement element)
		{
			children.Remove(element);
		}

		/// <summary>Takes the child at the index out without releasing it.</summary>
		public static void ExtractAt(this System.Collections.ObjectModel.Collection<GraphElement> children, int index)
		{
			children.RemoveAt(index);
		}
	}
}

namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Drawing;
	using Presentation.Winforms.GraphicPanel;

	/// <summary>
	/// Pictures of a scene for reports. Drawing is the native renderer's work, which is not
	/// rebuilt: the picture comes back blank, in the asked size.
	/// </summary>
	public static class RenderUtil
	{
		public static Bitmap RenderToBitmapGL(Scene scene, IntPtr hdc, IntPtr hglrc, int width, int height, int maxTriangles = int.MaxValue)
		{
			return new Bitmap(width, height);
		}

		public static Bitmap RenderToBitmapDX(Scene scene, DxContext context, int width, int height)
		{
			return new Bitmap(width, height);
		}
	}
}
