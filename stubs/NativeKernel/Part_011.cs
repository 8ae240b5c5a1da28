// Stand-in for the native side of the scene tools of 011_ScenePlugins (the C++ CAD kernel is not
// rebuilt): the base of the native tools, with the kernel's do-nothing defaults, the kernel
// namespaces the tool files name, and the kernel enums they read. A native tool that is a managed
// object here is held through a GC handle, the way the kernel holds a presenter.
using System;
using System.Runtime.InteropServices;

internal partial class JALDENOR_ScenePlugin
{
    protected JALDENOR_ScenePlugin(IHGM_Canvas canvas) { }
    public virtual void OnMouseMove(GroupFrame pointOnScene) { }
    public virtual bool IsStarted() => false;
    public virtual void OnMouseLeftClick(JALDENOR_Point3D pointOnScene) { }
    public virtual bool HaveUI() => false;
}

internal static unsafe partial class NativeModule
{
    /// <summary>The native "new" of a tool: a handle that GetNativePlugin can pass on.</summary>
    internal static T* NewPlugin<T>(T plugin) where T : JALDENOR_ScenePlugin
        => (T*)GCHandle.ToIntPtr(GCHandle.Alloc(plugin)).ToPointer();

    /// <summary>The tool behind a handle from NewPlugin, or null.</summary>
    internal static JALDENOR_ScenePlugin PluginOf(void* handle)
        => handle == null ? null : GCHandle.FromIntPtr((IntPtr)handle).Target as JALDENOR_ScenePlugin;

    /// <summary>The inverse of ScreenToScene: the camera maps the scene one to one onto pixels.</summary>
    internal static void SceneToScreen(JALDENOR_Camera* camera, JALDENOR_Point3D* point, int* x, int* y)
    {
        *x = (int)Math.Round(((double*)point)[0]);
        *y = (int)Math.Round(((double*)point)[1]);
    }

    internal static void DeletePlugin(void* handle)
    {
        if (handle != null) GCHandle.FromIntPtr((IntPtr)handle).Free();
    }
}

/// <summary>The distance tool: it keeps the style that new dimensions are drawn in.</summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
public unsafe struct DistancePluginNative
{
    public enum DIMENSION_STYLE { NORMAL, SELECTED }

    private DIMENSION_STYLE _style;

    internal static void DeleteDimensions(DistancePluginNative* plugin) { }
    internal static void SetDistanceMode(DistancePluginNative* plugin, DIMENSION_STYLE style) => plugin->_style = style;
    internal static DIMENSION_STYLE GetDistanceMode(DistancePluginNative* plugin) => plugin->_style;
}

/// <summary>The aluminium-sheet tool: it keeps the sheet's thickness, bend radius and largest angle.</summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
public unsafe struct DrawAluminiumSheetPluginNative
{
    private float _thickness;
    private float _maxAngle;
    private float _radius;

    internal static void SetThickness(DrawAluminiumSheetPluginNative* plugin, float thickness) => plugin->_thickness = thickness;
    internal static void SetMaxAngle(DrawAluminiumSheetPluginNative* plugin, float angle) => plugin->_maxAngle = angle;
    internal static void SetRadius(DrawAluminiumSheetPluginNative* plugin, float radius) => plugin->_radius = radius;
}

internal unsafe partial class Module1
{
    // The native tool hears which input field has the focus; the stand-in's tools type nothing.
    internal static void OnPropertyFocusChanged(DrawingPropertiesEditPluginNative* plugin, bool focused, byte id) { }
}

public enum HOT_POINT_TYPE { HOT_POINT, MIDDLE_ARC_HOT_POINT, DIMENSION_HOT_POINT, ALUMINIUM_SHEET_HOT_POINT }

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _GUID { private long _a; private long _b; }


namespace HArmaturaCAD.CAD { }
namespace MathCore { }
namespace HViews { }
