// Stands in for the native wind-load module of the C++ kernel (018_WindLoad): its memory
// (NativeModule.New/Delete), its zone and result answers, the wind-load result serializer
// (NativeSerializer) and the terrain categories of the German calculation. The zones and the
// terrain category are those the provider's view writes into its properties (the country data of
// 018's views: the departments, cantons and regions); the result text gives them with the
// building's sizes and altitude, and the loads are worked out from it by the climatic roof system
// (Part_003.Climatic.cs). The serializer answers the type's default. Module1.acp reads the snow zone number of the German properties (an int, 0 here);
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

    // The view of each provider (ProvideView) and the provider's properties, which the view
    // keeps up to date when the module asks for them.
    private static readonly System.Collections.Generic.Dictionary<IntPtr, WindLoad.HN_IView> views = new System.Collections.Generic.Dictionary<IntPtr, WindLoad.HN_IView>();

    internal static H_IProperties* ProviderProperties(H_IModuleProvider* provider, WindLoad.HN_IView view)
    {
        lock (views)
            views[(IntPtr)provider] = view;
        return (H_IProperties*)NativeRecordValues.Owned(provider, "Properties", sizeof(H_IProperties));
    }

    private static int Property(H_IModuleProvider* provider, string name, int none)
    {
        WindLoad.HN_IView view;
        lock (views)
            views.TryGetValue((IntPtr)provider, out view);
        H_IProperties* properties = view == null ? null : view.GetProperties();
        return properties == null ? none : NativeRecordValues.Get<int?>(properties, name) ?? none;
    }

    /// <summary>
    /// The zones (1-based) and terrain category that the provider's view chose; -1 where it has none.
    /// </summary>
    internal static int GetWindZoneName(H_IModuleProvider* provider) { return Property(provider, "WindZone", -1); }
    internal static int GetSnowZoneName(H_IModuleProvider* provider) { return Property(provider, "SnowZone", -1); }

    /// <summary>
    /// The result text of the settings: the building's sizes and altitude (metres) with the
    /// zones and terrain category of the view.
    /// </summary>
    internal static string CalculateWindLoad(H_IModuleProvider* provider, string settings)
    {
        Func<string, string> value = code => WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(settings, code).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        return "WIDTH:" + value("WIDTH") + "$HEIGHT:" + value("HEIGHT") + "$DEPTHBUILDING:" + value("DEPTH") + "$AltitudeVALUE:" + value("ALTITUDE")
            + "$TerrainCatVALUE:" + Property(provider, "TerrainCategory", 0) + "$WindZoneVALUE:" + GetWindZoneName(provider) + "$SnowZoneVALUE:" + GetSnowZoneName(provider) + "$";
    }
}

internal unsafe partial class Module1
{
    // A value of the wind module's properties, as a view writes it.
    internal static void H_IProperties_Set(H_IProperties* properties, string name, int value) { NativeRecordValues.Set<int?>(properties, name, value); }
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
