using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
/// <summary>
/// Native plugin object; the scene tools of 011 derive from it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal partial class JALDENOR_ScenePlugin
{
  private long _storage;
}
