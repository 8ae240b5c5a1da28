/*
 * Public 8-byte sequential native value type whose layout is fixed by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CPoint
{
  private int _storage;
}
