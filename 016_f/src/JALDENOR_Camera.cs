/*
 * A 320-byte native value type. COpenGlPrivate holds one through a pointer and frees it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 320)]
[UnsafeValueType]
[NativeCppClass]
public struct JALDENOR_Camera
{
  private long _storage;
}
