using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
/// <summary>
/// Opaque 32-byte native plugin object.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct JALDENOR_ScenePlugin
{
  private long _storage;
}
