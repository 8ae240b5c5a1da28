// Stand-in for the native end node type of the CAD kernel (HM_EndNodeType), which the managed
// EndNodeType of 033_KerneldotnetWireframe wraps. The kernel is not rebuilt: the native object is
// an opaque block that holds no variables, so every variable reads as 0.
internal unsafe partial class Module1
{
    internal static void EndNodeType_delete(HM_EndNodeType* a0) { }
    internal static int EndNodeType_GetVariable(HM_EndNodeType* a0, char* name) { return 0; }
    internal static double EndNodeType_GetOffsetVariable(HM_EndNodeType* a0) { return 0d; }
}
