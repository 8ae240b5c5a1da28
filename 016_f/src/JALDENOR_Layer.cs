/*
 * Public 88-byte sequential native value type, marked UnsafeValueType, with its layout set by
 * Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 88)]
[NativeCppClass]
[UnsafeValueType]
public struct JALDENOR_Layer
{
  private long _storage;
}
