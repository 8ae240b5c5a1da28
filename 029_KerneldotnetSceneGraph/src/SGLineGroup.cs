/*
 * Wraps a native line group. It can adopt an existing pointer, or add a line by passing that
 * line's pointer, cast to the native line type, to a native call.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;

	public partial class SGLineGroup : GraphElement
	{
		public unsafe SGLineGroup(global::SceneGraph.SGLineGroup* pointer):
			base((global::SceneGraph.GraphElement*)pointer)
		{
		}
		
		public unsafe void AddLine(Line line)
		{
			Module1.jam((global::SceneGraph.SGLineGroup*)pointer, (global::SceneGraph.Line*)line.ToPointer());
			GC.KeepAlive(this);
		}
	}
}
