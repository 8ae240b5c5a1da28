// Stands in for the native static-calculation module of the C++ kernel that 034 calls: the
// deflection-limit records (API, a 32-byte block holding the limit id, its kind and its absolute and
// relative values), the section min/max records and the geometry module (StaticCalcModule.Geometry:
// its memory, the active drawing and the limit id of a native beam). The calculation itself lives in
// that module and is not rebuilt. The shape models keep their dimensions (millimetres) in the first
// words of their native block (StaticCalcModule.Shape). The zone loads that the wind module writes
// into its result serializer (WindLoadResultZones) are that module's work: none are stored here.
#pragma warning disable
using System;

internal unsafe partial class Module1
{
    // Frees the wind-and-snow results block (HWindLoadResultManage, StaticWindAndSnowResults).
    internal static void delete(HWindAndSnowResults* p, ulong size) { NativeHeap.Free(p); }
}

internal static unsafe class API
{
    // Layout of a limit record in its block.
    private struct LimitRecord
    {
        public int Limit;
        public int Type;
        public double NAbsolute;
        public int NRelative;
    }

    // A relative limit id is its absolute id with this bit set.
    private const int RelativeBit = 1 << 20;

    internal static void* @new(ulong size) { return NativeHeap.Block((long)size); }
    internal static void delete(void* p, ulong size) { NativeHeap.Free(p); }

    internal static H_LimitChannelDisplacement* InitLimitChannelDisplacement(H_LimitChannelDisplacement* p, H_LimitChannelDisplacementType type)
    {
        LimitRecord* r = (LimitRecord*)p;
        r->Limit = 0;
        r->Type = (int)type;
        r->NAbsolute = 0;
        r->NRelative = 0;
        return p;
    }

    internal static int GetLimitChannelLimit(H_LimitChannelDisplacement* p) { return ((LimitRecord*)p)->Limit; }
    internal static void SetLimitChannelLimit(H_LimitChannelDisplacement* p, int limit) { ((LimitRecord*)p)->Limit = limit; }
    internal static H_LimitChannelDisplacementType GetLimitChannelType(H_LimitChannelDisplacement* p) { return (H_LimitChannelDisplacementType)((LimitRecord*)p)->Type; }
    internal static double GetLimitChannelNAbsolute(H_LimitChannelDisplacement* p) { return ((LimitRecord*)p)->NAbsolute; }
    internal static void SetLimitChannelNAbsolute(H_LimitChannelDisplacement* p, double value) { ((LimitRecord*)p)->NAbsolute = value; }
    internal static int GetLimitChannelNRelative(H_LimitChannelDisplacement* p) { return ((LimitRecord*)p)->NRelative; }
    internal static void SetLimitChannelNRelative(H_LimitChannelDisplacement* p, int value) { ((LimitRecord*)p)->NRelative = value; }

    internal static bool IsRelativeLimitId(int id) { return (id & RelativeBit) != 0; }
    internal static int ToRelativeLimitId(int absoluteId) { return absoluteId | RelativeBit; }
    internal static int ToAbsoluteLimitId(int relativeId) { return relativeId & ~RelativeBit; }

    // Section min/max records: the native module fills them; a block it has not filled reads 0.
    private struct SectionRecord
    {
        public int Id;
        public int LimitId;
        public double MaxIX, MaxIY, MaxWX, MaxWY;
    }

    internal static int GetSectionMinMaxId(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->Id; }
    internal static int GetSectionMinMaxLimitId(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->LimitId; }
    internal static double GetSectionMaxIX(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->MaxIX; }
    internal static double GetSectionMaxIY(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->MaxIY; }
    internal static double GetSectionMaxWX(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->MaxWX; }
    internal static double GetSectionMaxWY(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->MaxWY; }
}

namespace StaticCalcModule
{
    internal static unsafe class Geometry
    {
        private static H_Drawing* activeDrawing;

        internal static void* AllocateNative(ulong size) { return NativeHeap.Block((long)size); }
        internal static NativeWindLoadData* ConstructWindLoadData(NativeWindLoadData* memory) { return memory; }
        internal static H_Drawing* GetActiveDrawing() { return activeDrawing; }
        internal static void SetActiveDrawing(H_Drawing* drawing) { activeDrawing = drawing; }

        // The limit id of a native beam is kept in its first word.
        internal static void SetLimitChannelDisplacement(H_StaticBeam* beam, int limitType) { *(int*)beam = limitType; }
    }

    internal static unsafe class Shape
    {
        internal static int Get(H_ShapeModel* model, int slot) { return ((int*)model)[slot]; }
        internal static void Set(H_ShapeModel* model, int slot, int value) { ((int*)model)[slot] = value; }
    }
}

internal static unsafe class WindLoadResultZones
{
    internal static int Count(H_WindLoadResultSerializer* serializer, int elevation) { return 0; }
    internal static double Load(H_WindLoadResultSerializer* serializer, int elevation, int index, ref double cpe, ref double cpi) { return 0.0; }
}
