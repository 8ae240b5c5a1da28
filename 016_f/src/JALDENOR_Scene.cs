/*
 * A 504-byte native value type. COpenGlPrivate returns its pointer from GetScene.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 504)]
[NativeCppClass]
[UnsafeValueType]
public struct JALDENOR_Scene
{
  private long _storage;
}
