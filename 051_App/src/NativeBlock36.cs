/*
 * Opaque value type whose sequential layout is fixed at 36 bytes for native interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass, UnsafeValueType]
internal struct NativeBlock36
{
	private long _storage;
}
