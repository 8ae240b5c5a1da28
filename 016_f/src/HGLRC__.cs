/*
 * Four-byte native type. COpenGlPrivate passes pointers to it to wglMakeCurrent and
 * wglDeleteContext.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HGLRC__
{
  private int _storage;
}
