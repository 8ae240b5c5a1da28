/*
 * Exposes write-only visibility switches for a native infill. NormalVisibility is static and
 * writes straight into shared native memory, so it is not tied to any instance. The other setters
 * forward to native calls on this object's pointer. Each instance call ends with GC.KeepAlive so
 * the wrapper stays reachable while native code uses its pointer.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;

	using System.Runtime.InteropServices;

	public partial class Infill : Mesh
	{

		public static unsafe bool NormalVisibility {[param: MarshalAs(UnmanagedType.U1)] set =>
			*Module1.gus = value;
		}
		public unsafe void LoadIndicators()
		{
			// This call casts to the native base type, not to the infill type.
			Module1.ixw((global::SceneGraph.InfillBase*)pointer);
			GC.KeepAlive(this);
		}
		public unsafe bool IDVisible {[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.iyi((global::SceneGraph.Infill*)pointer, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe bool ThicknessVisible {[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.iyh((global::SceneGraph.Infill*)pointer, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe bool CompositionVisible {[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.iyg((global::SceneGraph.Infill*)pointer, value);
				GC.KeepAlive(this);
			}
		}
	}
}
