// Stand-in for the native helpers that 014_HDialogsDataModels' models call (NativeApi, NativeInterop,
// tortoise_modules): the kernel's records are zeroed blocks, and the few fields the models read and
// write sit at fixed places inside them (a cost type's text from the start of its record, a
// surcharge level's level and value as the first two doubles).
internal static unsafe partial class NativeApi
{
    internal static sbyte* GetCostTypeText(H_CostType* costType) => (sbyte*)costType;
    internal static sbyte* GetCostTypeCharAt(H_CostType* costType, int index) => (sbyte*)costType + index;
    internal static double GetSurchargeLevelLevel(H_SurchargeLevel* level) => ((double*)level)[0];
    internal static double GetSurchargeLevelValue(H_SurchargeLevel* level) => ((double*)level)[1];
    internal static void SetSurchargeLevelLevel(H_SurchargeLevel* level, double value) => ((double*)level)[0] = value;
    internal static void SetSurchargeLevelValue(H_SurchargeLevel* level, double value) => ((double*)level)[1] = value;
}

internal static unsafe partial class NativeInterop
{
    internal static void DestroySceneHandle(NativeSceneHandle2* scene) { }
    internal static void Delete(void* p, ulong size) => NativeHeap.Free(p);
}

internal static unsafe partial class tortoise_modules
{
    internal static void delete(NativeSceneBase* scene) => NativeHeap.Free(scene);
    internal static void delete(std.H_Hatch* hatch) => NativeHeap.Free(hatch);
}
