/*
 * Fixed 568-byte sequential native value type, marked UnsafeValueType and set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 568)]
[UnsafeValueType]
[NativeCppClass]
internal struct JALDENOR_Polygon
{
  private long _storage;
}
