/*
 * Hands another element's native pointer to the native update of this grid, and keeps the wrapper
 * alive through the call.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;

	public class Grid : GraphElement
	{
		public unsafe void Update(GraphElement graphElement)
		{
			Module1.iya((global::SceneGraph.Grid*)pointer, graphElement.ToPointer());
			GC.KeepAlive(this);
		}
	}
}
