/*
 * Fixed 92-byte sequential native value type, marked UnsafeValueType, with its layout set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 92)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock92
{
  private long _storage;
}
