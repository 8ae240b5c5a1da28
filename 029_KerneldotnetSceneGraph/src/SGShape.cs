/*
 * Adds a polygon to the native shape by passing the polygon's native pointer, and keeps the
 * wrapper alive.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;

	public class SGShape : Mesh
	{
		public unsafe void AddPolygon(SGPolygon poly)
		{
			Module1.jat((global::SceneGraph.SGShape*)pointer, (global::SceneGraph.SGPolygon*)poly.ToPointer());
			GC.KeepAlive(this);
		}
	}
}
