namespace Kernel.dotnet.SceneGraph
{
	using System.Collections.Generic;
	using GlmSharp;

	/// <summary>A triangle whose corners each carry a colour (the colour scale of a result view).</summary>
	public class ColorTriangle
	{
		public vec3 A, B, C;
		public vec3 ColorA, ColorB, ColorC;

		public ColorTriangle(vec3 a, vec3 b, vec3 c, vec3 colorA, vec3 colorB, vec3 colorC)
		{
			A = a;
			B = b;
			C = c;
			ColorA = colorA;
			ColorB = colorB;
			ColorC = colorC;
		}
	}

	/// <summary>A mesh of coloured triangles: three vertices a triangle, each with its colour.</summary>
	public class ColorMesh : Mesh
	{
		private readonly List<vec3> colors = new List<vec3>();

		public ColorMesh(List<ColorTriangle> triangles)
		{
			var vertexList = new List<vertex>();
			var indexList = new List<uint>();
			foreach (ColorTriangle triangle in triangles)
			{
				vec3 normal = vec3.Cross(triangle.B - triangle.A, triangle.C - triangle.A).Normalized;
				foreach (var corner in new[] { (triangle.A, triangle.ColorA), (triangle.B, triangle.ColorB), (triangle.C, triangle.ColorC) })
				{
					indexList.Add((uint)vertexList.Count);
					vertexList.Add(new vertex(corner.Item1, normal));
					colors.Add(corner.Item2);
				}
			}
			SetMesh(vertexList, indexList);
		}

		/// <summary>The colour of each vertex, in the order of the vertices.</summary>
		public IReadOnlyList<vec3> Colors => colors;
	}
}
