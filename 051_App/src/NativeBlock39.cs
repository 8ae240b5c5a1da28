/*
 * Opaque value type whose sequential layout is fixed at 39 bytes for native interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 39), NativeCppClass, UnsafeValueType]
internal struct NativeBlock39
{
	private long _storage;
}
