/*
 * Declares JALDENOR_Base as a 440-byte sequential native value type, marked UnsafeValueType.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 440)]
[NativeCppClass]
[UnsafeValueType]
internal partial struct JALDENOR_Base
{
  private long _storage;
}
