/*
 * In picking, a fixed glazing is listed after the hits its base finds, but only if that call grew
 * the list. The list keeps the child hits as well.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;

	using System.Collections.Generic;

	using System.Runtime.InteropServices;

	public class SGFixedGlazing : GraphElement
	{
		public override unsafe void Intersect(global::SceneGraph.Picking.Pyramid* pyr, List<GraphElement> intersected, [MarshalAs(UnmanagedType.U1)] bool whole, MathLayouts.ef stack)
		{
			int n = intersected.Count;
			base.Intersect(pyr, intersected, whole, stack);

			if (intersected.Count > n)
			{
				intersected.Add(this);
			}
		}

		public override unsafe void Intersect(global::SceneGraph.Picking.Ray* ray, List<Tuple<GraphElement, float>> intersected, MathLayouts.ef stack)
		{
			int n = intersected.Count;
			base.Intersect(ray, intersected, stack);
			if (intersected.Count > n)
			{
				// The distance is copied from entry n, the first one appended by this call.
				// Entries from earlier calls are never used.
				intersected.Add(new Tuple<GraphElement, float>(this, intersected[n].Item2));
			}

			GC.KeepAlive(this);
		}
	}
}
