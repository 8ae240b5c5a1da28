/*
 * Adopts an existing native treatment pointer and hands it to the Mesh base cast as a native mesh.
 */
namespace Kernel.dotnet.SceneGraph
{
	public partial class Treatment : Mesh
	{
		public unsafe Treatment(global::SceneGraph.Treatment* treatment): 
			base((global::SceneGraph.Mesh*)treatment)
		{

		}
	}
}
