/*
 * Fixed 8-byte sequential native value type whose layout is set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct JALDENOR_LayerMemoryData
{
  private int _storage;
}
