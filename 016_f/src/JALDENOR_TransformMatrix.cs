/*
 * Fixed 128-byte sequential native value type, marked UnsafeValueType and set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 128)]
[UnsafeValueType]
[NativeCppClass]
internal struct JALDENOR_TransformMatrix
{
  private long _storage;
}
