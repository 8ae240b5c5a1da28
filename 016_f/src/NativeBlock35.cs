/*
 * Fixed 35-byte sequential native value type, marked UnsafeValueType, with its layout set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock35
{
  private long _storage;
}
