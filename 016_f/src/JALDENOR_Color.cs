/*
 * Fixed 16-byte sequential native value type with a float storage field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct JALDENOR_Color
{
  private float _storage;
}
