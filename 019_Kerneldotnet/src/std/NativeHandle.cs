/*
 * A 16-byte opaque native handle; ReleaseNative passes a pointer to it directly to
 * Module1.ReleaseAcuBuffer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	#region namespace member NativeHandle

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct NativeHandle
	{
		private long _storage;

		public static unsafe void ReleaseNative(NativeHandle* handle)
		{
			Module1.ReleaseAcuBuffer(handle);
		}
	}

	#endregion
}
