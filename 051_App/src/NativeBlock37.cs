/*
 * Opaque value type whose sequential layout is fixed at 37 bytes for native interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 37), NativeCppClass, UnsafeValueType]
internal struct NativeBlock37
{
	private long _storage;
}
