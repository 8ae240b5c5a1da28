/*
 * Fixed 592-byte sequential native value type, marked UnsafeValueType and set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 592)]
[UnsafeValueType]
[NativeCppClass]
internal struct JALDENOR_Line
{
  private long _storage;
}
