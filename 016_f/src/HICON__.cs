/*
 * Fixed 4-byte sequential native value type whose layout is set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HICON__
{
  private int _storage;
}
