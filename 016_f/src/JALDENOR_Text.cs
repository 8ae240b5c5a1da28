/*
 * Fixed 704-byte sequential native value type, marked UnsafeValueType and set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 704)]
[UnsafeValueType]
[NativeCppClass]
internal struct JALDENOR_Text
{
  private long _storage;
}
