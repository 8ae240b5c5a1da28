namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Kernel.dotnet.SceneGraph.Picking;

	/// <summary>
	/// A scene: the root of its graph and the camera that looks at it. Picking walks the graph;
	/// drawing is left to the native renderer, which the stand-in does not rebuild.
	/// </summary>
	public partial class Scene : SceneDisposer
	{
		private readonly GraphElement root = new GraphElement();

		public GraphElement Root => root;

		public Camera Camera { get; set; }

		/// <summary>The elements the ray hits with their distances, nearest first.</summary>
		public unsafe List<Tuple<GraphElement, float>> DistPick(Ray ray)
		{
			List<Tuple<GraphElement, float>> hits = new List<Tuple<GraphElement, float>>();
			root.Intersect(ray.ToPointer(), hits, new MathLayouts.ef());
			hits.Sort(Module1.CompareByDistance);
			GC.KeepAlive(ray);
			return hits;
		}

		/// <summary>The elements the ray hits, nearest first.</summary>
		public List<GraphElement> Pick(Ray ray)
		{
			return DistPick(ray).ConvertAll(t => t.Item1);
		}

		/// <summary>
		/// The visible meshes inside a rubber band's volume: with whole, only those lying wholly
		/// inside; otherwise those with any vertex inside.
		/// </summary>
		public List<GraphElement> Pick(Picking.Pyramid lasso, bool whole)
		{
			List<GraphElement> picked = new List<GraphElement>();
			foreach (GraphElement e in root.DeepEnumerator)
			{
				Mesh mesh = e as Mesh;
				if (mesh == null || !mesh.Visible)
					continue;
				vertex[] verts = null;
				int[] idx = null;
				mesh.GetMesh(ref verts, ref idx);
				if (verts == null || verts.Length == 0)
					continue;
				GlmSharp.mat4 world = mesh.WorldTransform;
				System.Func<vertex, bool> inside = v => lasso.Contains(new GlmSharp.vec3(world * new GlmSharp.vec4(v.coords, 1f)));
				if (whole ? verts.All(inside) : verts.Any(inside))
					picked.Add(mesh);
			}
			return picked;
		}

		/// <summary>Whether the skybox is mirrored in the materials (saved pictures have none).</summary>
		public bool ReflectSkybox { get; private set; } = true;

		public void SetReflectSkybox(bool reflect)
		{
			ReflectSkybox = reflect;
		}

		// The renderer keeps its own copies of the elements (and the scene's bounding box) and
		// refreshes them from these calls; the stand-in draws nothing, so there is nothing to do.
		public void Invalidate(GraphElement element) { }
		public void Invalidate(IEnumerable<GraphElement> elements) { }
		public void Invalidate() { }
		public void updateBB() { }

		public void PrerenderGL() { }
		public void RenderGL() { }
		public void SetDevicePtr(object device) { }
		public void PrerenderDX() { }
		public void RenderDX(object deviceContext) { }
		public void Postrender() { }
		private bool released;

		public void Release() { released = true; }

		/// <summary>Whether the scene was released.</summary>
		public bool is_nullptr() => released;
	}
}
