/*
 * An opaque 8-byte struct for a native C++ object; Release passes an instance pointer to
 * Module1.gza.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeCppObject
{
	private long _data;

	public static unsafe void Release(NativeCppObject* instance)
	{
		Module1.gza(instance);
	}
}
