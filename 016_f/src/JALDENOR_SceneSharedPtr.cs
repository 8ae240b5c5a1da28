/*
 * Public 24-byte sequential native value type marked CLSCompliant(false), with its layout set by
 * Size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[CLSCompliant(false)]
public struct JALDENOR_SceneSharedPtr
{
  private long _storage;
}
