namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using GlmSharp;

	/// <summary>A mesh vertex: position and normal.</summary>
	public struct vertex
	{
		public vec3 coords;
		public vec3 normal;

		public vertex(vec3 coords, vec3 normal)
		{
			this.coords = coords;
			this.normal = normal;
		}
	}

	/// <summary>
	/// Triangles (three indices each) over a vertex list, placed by the element's transform.
	/// Picking tests the triangles in world space.
	/// </summary>
	public class Mesh : GraphElement
	{
		protected vertex[] vertices = new vertex[0];
		protected int[] indices = new int[0];

		public Mesh()
		{
		}

		public unsafe Mesh(global::SceneGraph.Mesh* pointer) : base((global::SceneGraph.GraphElement*)pointer)
		{
		}

		public unsafe Mesh(global::SceneGraph.GraphElement* pointer) : base(pointer)
		{
		}

		public Mesh(List<vertex> vertexList, List<uint> indexList)
		{
			SetMesh(vertexList, indexList);
		}

		public void SetMesh(List<vertex> vertexList, List<uint> indexList)
		{
			vertices = vertexList.ToArray();
			indices = indexList.ConvertAll(i => (int)i).ToArray();
		}

		/// <summary>Copies out the vertices and the triangle indices.</summary>
		public void GetMesh(ref vertex[] vertices_array, ref int[] indexes)
		{
			vertices_array = (vertex[])vertices.Clone();
			indexes = (int[])indices.Clone();
		}

		/// <summary>Drawn in black and white (saved pictures without colours).</summary>
		public bool RenderBlackAndWhite { get; set; }

		/// <summary>Drawn from both sides: the renderer culls no face of it.</summary>
		public bool DisableCullface { get; set; }

		public int VertexCount => vertices.Length;

		public int TriangleCount => indices.Length / 3;

		public override void accept(SceneGraphVisitor visitor)
		{
			visitor.visiting(this);
			acceptChildren(visitor);
			visitor.visited(this);
		}

		private IEnumerable<vec3> WorldPoints(mat4 world)
		{
			foreach (vertex v in vertices)
				yield return new vec3(world * new vec4(v.coords, 1f));
		}

		/// <summary>Adds the mesh when its points lie in the volume: all of them when whole, else any.</summary>
		public override unsafe void Intersect(global::SceneGraph.Picking.Pyramid* pyr, List<GraphElement> intersected, [MarshalAs(UnmanagedType.U1)] bool whole, MathLayouts.ef stack)
		{
			if (!Visible || !Pickable)
				return;
			MathLayouts.ef own = Push(stack);
			if (vertices.Length > 0)
			{
				bool all = true, any = false;
				foreach (vec3 p in WorldPoints(own.Matrix))
				{
					bool inside = Picking.Ray.Inside(pyr, p);
					all &= inside;
					any |= inside;
				}
				if (whole ? all : any)
					intersected.Add(this);
			}
			foreach (GraphElement child in Children)
				child.Intersect(pyr, intersected, whole, own);
		}

		/// <summary>Adds the mesh with the distance to its nearest triangle that the ray hits.</summary>
		public override unsafe void Intersect(global::SceneGraph.Picking.Ray* ray, List<Tuple<GraphElement, float>> intersected, MathLayouts.ef stack)
		{
			if (!Visible || !Pickable)
				return;
			MathLayouts.ef own = Push(stack);
			mat4 world = own.Matrix;
			float best = float.MaxValue;
			for (int i = 0; i + 2 < indices.Length; i += 3)
			{
				vec3 a = new vec3(world * new vec4(vertices[indices[i]].coords, 1f));
				vec3 b = new vec3(world * new vec4(vertices[indices[i + 1]].coords, 1f));
				vec3 c = new vec3(world * new vec4(vertices[indices[i + 2]].coords, 1f));
				float t;
				if (Picking.Ray.HitsTriangle(ray, a, b, c, out t) && t < best)
					best = t;
			}
			if (best < float.MaxValue)
				intersected.Add(new Tuple<GraphElement, float>(this, best));
			foreach (GraphElement child in Children)
				child.Intersect(ray, intersected, own);
		}
	}
}
