/*
 * Public 24-byte sequential native value type with a double storage field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
public struct JALDENOR_Point3D
{
  private double _storage;
}
