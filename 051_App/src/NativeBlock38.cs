/*
 * Opaque value type whose sequential layout is fixed at 38 bytes for native interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 38), NativeCppClass, UnsafeValueType]
internal struct NativeBlock38
{
	private long _storage;
}
