/*
 * An 8-byte opaque native handle whose static Release passes the handle's pointer to
 * Module1.ReleaseNativeHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeHandle8
	{
		private long _N;

		[SpecialName]
		public static unsafe void Release(NativeHandle8* pHandle)
		{
			Module1.ReleaseNativeHandle(pHandle);
		}
	}
}
