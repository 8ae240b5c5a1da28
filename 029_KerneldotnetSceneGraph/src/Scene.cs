namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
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
		public void Release() { }
	}
}
