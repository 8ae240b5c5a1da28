namespace Kernel.dotnet.SceneGraph
{
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using GlmSharp;

	public partial class PrismGenerator
	{
		/// <summary>A prism with flat sides: each side gets the outward normal of its profile edge.</summary>
		public static Mesh Prism(List<vec2> profile, float length)
		{
			return Prism(profile, null, length, false);
		}

		/// <summary>
		/// Extrudes a closed counterclockwise profile from z = 0 to z = length: side walls (with the
		/// given per-point normals when smooth, else one normal per edge) and two caps filled as
		/// fans from the first point.
		/// </summary>
		public static Mesh Prism(List<vec2> profile, List<vec2> normals, float length, [MarshalAs(UnmanagedType.U1)] bool smooth)
		{
			List<vertex> verts = new List<vertex>();
			List<uint> idx = new List<uint>();
			int n = profile.Count;

			for (int i = 0; i < n; i++)
			{
				int j = (i + 1) % n;
				vec2 a = profile[i], b = profile[j];
				vec3 na, nb;
				if (smooth && normals != null)
				{
					na = new vec3(normals[i], 0f);
					nb = new vec3(normals[j], 0f);
				}
				else
				{
					vec2 e = new vec2(b.y - a.y, a.x - b.x);
					na = nb = e.LengthSqr > 0f ? new vec3(e.Normalized, 0f) : vec3.Zero;
				}
				uint s = (uint)verts.Count;
				verts.Add(new vertex(new vec3(a, 0f), na));
				verts.Add(new vertex(new vec3(b, 0f), nb));
				verts.Add(new vertex(new vec3(b, length), nb));
				verts.Add(new vertex(new vec3(a, length), na));
				idx.AddRange(new[] { s, s + 1, s + 2, s, s + 2, s + 3 });
			}

			AddCap(verts, idx, profile, 0f, new vec3(0f, 0f, -1f), true);
			AddCap(verts, idx, profile, length, new vec3(0f, 0f, 1f), false);
			return new Mesh(verts, idx);
		}

		private static void AddCap(List<vertex> verts, List<uint> idx, List<vec2> profile, float z, vec3 normal, bool reversed)
		{
			uint s = (uint)verts.Count;
			foreach (vec2 p in profile)
				verts.Add(new vertex(new vec3(p, z), normal));
			for (uint i = 1; i + 1 < profile.Count; i++)
			{
				if (reversed)
					idx.AddRange(new[] { s, s + i + 1, s + i });
				else
					idx.AddRange(new[] { s, s + i, s + i + 1 });
			}
		}
	}
}
