// Stands in for the native wind-load module of the C++ kernel (018_WindLoad): its types as opaque
// zeroed blocks, its memory (NativeModule.New/Delete), the 3D sketch view and model functions of
// Module1, and the wind-load result serializer (NativeSerializer). The load formulas live in that
// module and are not rebuilt: the serializer answers the type's default. Module1.sqrtf is the C
// runtime's square root.
#pragma warning disable
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_IProperties { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_Properties { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_GermanProperties { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal unsafe struct H_IModuleProvider { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal unsafe struct H_ModuleProviderFactory { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal unsafe struct HN_ViewProviderFactory { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal unsafe struct H_WindLoadResultSerializer { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal unsafe struct CView3D { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal unsafe struct CModel { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal unsafe struct HWND__ { }

internal unsafe partial class Module1
{
    internal static int acp(H_Properties* properties) { return default; }
    internal static float sqrtf(float value) { return (float)Math.Sqrt(value); }
    internal static void tw(CView3D* view) { }
    internal static void tx(CView3D* view, HWND__* window, bool shared) { }
    internal static void ty(CView3D* view) { }
    internal static void tz(CView3D* view) { }
    internal static void ua(CView3D* view) { }
    internal static void ub(CView3D* view, float x, float y) { }
    internal static void uc(CView3D* view, CModel* model) { }
    internal static void xs(CModel* model) { }
}

internal enum E_COUNTRY_NAME
{
    CN_FRANCE = 0,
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
