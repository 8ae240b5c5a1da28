namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using GlmSharp;

	public partial class Sphere : Mesh
	{
		/// <summary>
		/// A sphere of the given radius around the origin, as a grid of latitude and longitude
		/// lines: 4 bands and 8 sectors at level 1, twice as many at each level above.
		/// </summary>
		public Sphere(float radius, int level)
		{
			int bands = 4 << Math.Max(0, level - 1), sectors = 2 * bands;
			var verts = new List<vertex>();
			var idx = new List<uint>();
			for (int b = 0; b <= bands; b++)
			{
				double theta = Math.PI * b / bands;
				for (int s = 0; s <= sectors; s++)
				{
					double phi = 2d * Math.PI * s / sectors;
					vec3 n = new vec3((float)(Math.Sin(theta) * Math.Cos(phi)), (float)(Math.Sin(theta) * Math.Sin(phi)), (float)Math.Cos(theta));
					verts.Add(new vertex(n * radius, n));
				}
			}
			for (int b = 0; b < bands; b++)
			{
				for (int s = 0; s < sectors; s++)
				{
					uint a = (uint)(b * (sectors + 1) + s), c = a + (uint)(sectors + 1);
					idx.AddRange(new[] { a, c, a + 1, a + 1, c, c + 1 });
				}
			}
			SetMesh(verts, idx);
		}

		/// <summary>
		/// Wraps a native sphere mesh through the Mesh base pointer.
		/// </summary>
		public unsafe Sphere(global::SceneGraph.Sphere* pointer):
			base((global::SceneGraph.Mesh*)pointer)
		{
		}
	}
}
