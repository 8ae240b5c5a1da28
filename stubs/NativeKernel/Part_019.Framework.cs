// Stand-in for the native kernel's delete of a block it handed out (019_Kerneldotnet/src/Framework
// wrappers free their drawings and iterators with it). 023_vc/src/Module1.cs declares
// delete(void*, ulong) too; while that file is not built this one answers, and once it is, the
// compiler prefers that one (no optional argument left out), so the two never clash.
internal unsafe partial class Module1
{
    internal static void delete(void* block, ulong size, int unused = 0) { NativeHeap.Free(block); }
}
