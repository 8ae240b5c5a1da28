namespace Kernel.dotnet.SceneGraph
{
	using System.Collections.Generic;
	using GlmSharp;

	/// <summary>A flat polygon, filled as a fan of triangles from its first point.</summary>
	public class SGPolygon : Mesh
	{
		public SGPolygon(List<vec3> points, vec3 normal)
		{
			List<vertex> verts = points.ConvertAll(p => new vertex(p, normal));
			List<uint> idx = new List<uint>();
			for (int i = 1; i + 1 < verts.Count; i++)
			{
				idx.Add(0);
				idx.Add((uint)i);
				idx.Add((uint)(i + 1));
			}
			SetMesh(verts, idx);
		}

		/// <summary>The polygon's points in their order.</summary>
		public List<vertex> getVertices()
		{
			return new List<vertex>(vertices);
		}
	}
}
