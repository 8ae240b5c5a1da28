/*
 * Fixed 95-byte sequential native value type, marked UnsafeValueType, with its layout set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 95)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock95
{
  private long _storage;
}
