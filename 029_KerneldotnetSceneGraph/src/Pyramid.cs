namespace Kernel.dotnet.SceneGraph
{
	using System.Collections.Generic;
	using GlmSharp;

	public partial class Pyramid : Mesh
	{
		/// <summary>
		/// A pyramid (a cone for a round base) over a polygon in the XY plane at z = 0, with its
		/// apex at (0, 0, height): one triangle per base side and a fan that closes the base.
		/// </summary>
		public Pyramid(List<vec2> basePolygon, float height)
		{
			var verts = new List<vertex>();
			var idx = new List<uint>();
			vec3 apex = new vec3(0f, 0f, height);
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
			uint baseStart = (uint)verts.Count;
			vec3 down = new vec3(0f, 0f, -1f);
			foreach (vec2 p in basePolygon)
				verts.Add(new vertex(new vec3(p, 0f), down));
			for (int i = 1; i + 1 < n; i++)
				idx.AddRange(new[] { baseStart, baseStart + (uint)(i + 1), baseStart + (uint)i });
			SetMesh(verts, idx);
		}

		/// <summary>
		/// Wraps a native pyramid mesh through the Mesh base pointer.
		/// </summary>
		public unsafe Pyramid(global::SceneGraph.Pyramid* pointer):
			base((global::SceneGraph.Mesh*)pointer)
		{
		}
	}
}
