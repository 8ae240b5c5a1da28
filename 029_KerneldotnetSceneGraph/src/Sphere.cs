namespace Kernel.dotnet.SceneGraph
{
	public class Sphere : Mesh
	{
		/// <summary>
		/// Wraps a native sphere mesh through the Mesh base pointer.
		/// </summary>
		public unsafe Sphere(global::SceneGraph.Sphere* pointer):
			base((global::SceneGraph.Mesh*)pointer)
		{
		}
	}
}
