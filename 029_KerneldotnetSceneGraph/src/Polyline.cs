/*
 * Adopts an existing native polyline pointer by passing it to the base as a plain graph element.
 */
namespace Kernel.dotnet.SceneGraph
{
	public partial class Polyline : GraphElement
	{
		public unsafe Polyline(global::SceneGraph.Polyline* pointer) :
			base((global::SceneGraph.GraphElement*)pointer)
		{
		}
	}
}
