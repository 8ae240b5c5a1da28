/*
 * Fixed 118-byte sequential native value type, marked UnsafeValueType, with its layout set by
 * Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 118)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock118
{
  private long _storage;
}
