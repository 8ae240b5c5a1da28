/*
 * Fixed 32-byte sequential native value type, marked UnsafeValueType, with its layout set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock32
{
  private long _storage;
}
