/*
 * Adds three things to a node: a static coordinate flag written directly into native memory, a
 * managed-only EdgeIDRoot reference that this code never passes to native code, and a prominence
 * setter forwarded natively.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;

	using System.Runtime.InteropServices;

	public partial class Node : GraphElement
	{
		private GraphElement mEdgeIDRoot;

		public static unsafe bool CoordVisible {[param: MarshalAs(UnmanagedType.U1)] set =>
			*Module1.gut = value;
		}
		public GraphElement EdgeIDRoot {
			get
			{
				return this.mEdgeIDRoot;
			}
			set
			{
				this.mEdgeIDRoot = value;
			}
		}
		public virtual unsafe void SetProminent([MarshalAs(UnmanagedType.U1)] bool is_prominent)
		{
			Module1.izg((global::SceneGraph.Node*)this.pointer, is_prominent);
			GC.KeepAlive(this);
		}
	}
}
