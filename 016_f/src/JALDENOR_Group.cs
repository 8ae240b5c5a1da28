/*
 * Declares JALDENOR_Group as a 1216-byte sequential native value type, marked UnsafeValueType.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 1216)]
[UnsafeValueType]
[NativeCppClass]
internal partial struct JALDENOR_Group
{
  private long _storage;
}
