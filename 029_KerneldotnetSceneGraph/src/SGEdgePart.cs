/*
 * Keeps the base's hits and then appends the edge part itself once more whenever the base test
 * added anything. For rays, the distance reused is that of the first hit appended during this
 * call, not the smallest one.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;

	using System.Collections.Generic;

	using System.Runtime.InteropServices;

	public class SGEdgePart : GraphElement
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
				// Example: the list held 2 entries and the base added hits at 5.0 and 1.0. Then n
				// is 2, so this element is recorded at 5.0.
				intersected.Add(new Tuple<GraphElement, float>(this, intersected[n].Item2));
			}

			GC.KeepAlive(this);
		}
	}
}
