// Stand-in for the native variable list calls of the C++ kernel that the parametric blocks of
// 027_KerneldotnetParametricBlocks reach through the 019 wrappers (the formulas of the full access
// windows). The kernel is not rebuilt: a list keeps nothing, as for the other variable list calls.
#pragma warning disable

internal unsafe partial class Module1
{
    // Appends a double variable under the name unless the list holds one of that name already.
    internal static void H_VariableList_AppendIfNot(gv* list, sbyte* name, double value) { }
}
