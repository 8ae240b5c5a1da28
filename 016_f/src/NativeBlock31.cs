/*
 * Fixed 31-byte sequential native value type, marked UnsafeValueType, with its layout set by Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
[StructLayout(LayoutKind.Sequential, Size = 31)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock31
{
  private long _storage;
}
