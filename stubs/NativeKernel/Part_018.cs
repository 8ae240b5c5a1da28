// Stands in for the native wind-load module of the C++ kernel (018_WindLoad): its memory
// (NativeModule.New/Delete), its zone and load answers, the wind-load result serializer
// (NativeSerializer) and the terrain categories of the German calculation. The load formulas live
// in that module and are not rebuilt: -1 (no zone), no result text, the type's default from the
// serializer. Module1.acp reads the snow zone number of the German properties (an int, 0 here);
// Module1.sqrtf is the C runtime's square root. The module's opaque types and the 3D sketch
// functions come from Generated.cs.
#pragma warning disable
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static int acp(H_Properties* properties) { return default; }
    internal static float sqrtf(float value) { return (float)Math.Sqrt(value); }
}

internal enum E_COUNTRY_NAME
{
    CN_FRANCE = 0,
    CN_ITALY = 18,
}

internal static unsafe partial class NativeModule
{
    internal const int ProviderSize = 64;

    internal static void* New(ulong size)
    {
        int n = (int)Math.Max(size, (ulong)ProviderSize);
        byte* p = (byte*)Marshal.AllocHGlobal(n);
        for (int i = 0; i < n; i++)
            p[i] = 0;
        return p;
    }

    internal static void Delete(void* p, ulong size)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// Zone numbers and loads come from the module's calculation: -1 (no zone) and no result
    /// text here.
    /// </summary>
    internal static int GetWindZoneName(H_IModuleProvider* provider) { return -1; }
    internal static int GetSnowZoneName(H_IModuleProvider* provider) { return -1; }
    internal static string CalculateWindLoad(H_IModuleProvider* provider, string settings) { return ""; }
}

internal static unsafe class NativeSerializer
{
    internal static void Destruct(H_WindLoadResultSerializer* serializer) { }
    internal static void Delete(void* p, ulong size) { NativeModule.Delete(p, size); }
    internal static double GetWidth(H_WindLoadResultSerializer* serializer) { return default; }
    internal static double GetDepth(H_WindLoadResultSerializer* serializer) { return default; }
    internal static double GetHeight(H_WindLoadResultSerializer* serializer) { return default; }
    internal static bool IsManualEntry(H_WindLoadResultSerializer* serializer) { return default; }
    internal static ulong GetSnowValueCount(H_WindLoadResultSerializer* serializer) { return default; }
    internal static double GetSnowValue(H_WindLoadResultSerializer* serializer, int index) { return default; }
    internal static int GetCalculationMode(H_WindLoadResultSerializer* serializer) { return default; }
    internal static E_COUNTRY_NAME GetCountry(H_WindLoadResultSerializer* serializer) { return default; }
}

namespace sing
{
    /// <summary>
    /// Terrain categories of the native German wind calculation (DIN EN 1991-1-4/NA).
    /// </summary>
    internal enum Terrain_Cat
    {
        e_Terr_Cat1,
        e_Terr_Cat2,
        e_Terr_Cat3,
        e_Terr_Cat4,
        e_Terr_Cat_UNDEF,
    }
}
