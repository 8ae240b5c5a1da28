// Stands in for the kernel's construction values that the job item form (Dlg_WU_Item) writes and
// shows again, and that the job's item list reads: the construction's width (0) and height (1), the
// code of its surface finish and the id of its glass, and the description that its job item writes
// into it (which an item without its own takes), kept on the construction's record for the
// session (so a file or a copy of the record has them too). The surface finish and glass commands
// of a construction are one record each, the same every time they are looked up. A job item's copy,
// and a job item made a copy of another, has its fields and these values.
#pragma warning disable
using System;

internal unsafe partial class Module1
{
    internal static void SetConstructionDimension(H_Construction* a0, int a1, double a2) { NativeRecordValues.Set(a0, "dimension" + a1, a2); }
    internal static double GetConstructionDimension(H_Construction* a0, int a1) { return NativeRecordValues.Get<double>(a0, "dimension" + a1); }
    internal static void SetConstructionDescription(H_Construction* a0, string a1) { NativeRecordValues.Set(a0, "description", a1); }
    internal static string GetConstructionDescription(H_Construction* a0) { return NativeRecordValues.Get<string>(a0, "description"); }

    internal static H_ConstructionDefinitionDoubleTypeId* SearchConstructionSurfaceFinish(H_Construction* a0) { return (H_ConstructionDefinitionDoubleTypeId*)ConstructionCommand(a0, "surfaceFinish", sizeof(H_ConstructionDefinitionDoubleTypeId)); }
    internal static H_ConstructionDefinitionPane* SearchConstructionGlass(H_Construction* a0) { return (H_ConstructionDefinitionPane*)ConstructionCommand(a0, "glass", sizeof(H_ConstructionDefinitionPane)); }
    internal static void SetConstructionDbTypeId(H_ConstructionDefinitionDoubleTypeId* a0, string a1) { NativeRecordValues.Set(ConstructionOf(a0), "surfaceFinishCode", a1); }
    internal static string GetConstructionDbTypeIdCode(H_ConstructionDefinitionDoubleTypeId* a0) { return NativeRecordValues.Get<string>(ConstructionOf(a0), "surfaceFinishCode"); }
    internal static void SetConstructionGlassId(H_ConstructionDefinitionPane* a0, string a1) { NativeRecordValues.Set(ConstructionOf(a0), "glassId", a1); }
    internal static string GetConstructionGlassId(H_ConstructionDefinitionPane* a0) { return NativeRecordValues.Get<string>(ConstructionOf(a0), "glassId"); }

    // A copy of a job item, and a job item made a copy of another (the clipboard's, a1): its
    // record's fields and the values kept on it, its job aside.
    internal static H_Construction* CopyJobItem(H_JobItem* a0)
    {
        var copy = (H_JobItem*)NativeHeap.Block(sizeof(H_JobItem));
        JobItem_CopyFrom(copy, a0);
        return (H_Construction*)copy;
    }

    internal static void JobItem_CopyFrom(H_JobItem* a0, H_JobItem* a1)
    {
        *a0 = *a1;
        foreach (var value in NativeRecordValues.Plain(a1)) NativeRecordValues.Set(a0, value.Item1, value.Item2);
    }

    // The command record of the construction under that name, which knows its construction.
    private static void* ConstructionCommand(H_Construction* construction, string name, int size)
    {
        void* command = NativeRecordValues.Owned(construction, name, size);
        NativeRecordValues.Set(command, "construction", (IntPtr)construction);
        return command;
    }

    private static void* ConstructionOf(void* command) { return (void*)NativeRecordValues.Get<IntPtr>(command, "construction"); }
}
