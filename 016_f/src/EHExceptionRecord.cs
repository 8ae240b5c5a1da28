/*
 * Fixed 64-byte sequential native record that contains a nested 32-byte EHParameters block, marked
 * CLSCompliant(false).
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct EHExceptionRecord
{
  private long _storage;

  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [NativeCppClass]
  [CLSCompliant(false)]
  public struct EHParameters
  {
    private long _storage;
  }
}
