/*
 * Fixed 104-byte sequential native value type, marked UnsafeValueType and set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
[UnsafeValueType]
internal struct JALDENOR_ReferencePoint
{
  private long _storage;
}
