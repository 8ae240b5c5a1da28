namespace Kernel.dotnet.SceneGraph
{
	public class Pyramid : Mesh
	{
		/// <summary>
		/// Wraps a native pyramid mesh through the Mesh base pointer.
		/// </summary>
		public unsafe Pyramid(global::SceneGraph.Pyramid* pointer):
			base((global::SceneGraph.Mesh*)pointer)
		{
		}
	}
}
