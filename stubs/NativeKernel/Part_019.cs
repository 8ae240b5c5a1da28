// Stand-in for the native kernel (019_Kerneldotnet): the Windows module handle type that the
// string-resource loader takes. An opaque block like the generated ones.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)] public unsafe struct HINSTANCE__ { }
