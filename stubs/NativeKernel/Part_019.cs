// Stand-in for the native kernel (019_Kerneldotnet): the Windows module handle type that the
// string-resource loader takes. An opaque block like the generated ones.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)] public unsafe struct HINSTANCE__ { }

internal unsafe partial class Module1
{
    // The stand-in's variable lists hold no variables (their size, hzc, is 0): an iterator is at
    // the end from the start, so enumerating a list ends at once.
    internal static bool H_VariableList_IteratorAtEnd(gv* list, std.ko* iterator) { return true; }
}
