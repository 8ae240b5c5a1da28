/*
 * Scene plugin callbacks that each take a native plugin pointer. The key-down handlers pass only
 * Escape and Delete on to each plugin's own key handler. The distance-dimension callback sets the
 * plugin's style to selected and then passes the dimension to ReleaseBase.
 */
using System;

internal unsafe partial class Module1
{
    private const float Pi = 3.1415927f;
    private const int EscapeKeyCode = 27;
    private const int DeleteKeyCode = 46;

    /// <summary>
    /// Returns the smallest absolute difference between two angles in radians.
    /// </summary>
    internal static float AngleDiff(float angle1, float angle2)
    {
        float diff = Math.Abs(angle1 - angle2);
        // A raw difference above Pi is folded to 2*Pi - diff, e.g. 0.1 and 6.0 give 5.9, which
        // becomes about 0.383. The result lies in [0, Pi] when the raw difference is at most 2*Pi.
        if (diff > Pi)
        {
            diff = Pi - (diff - Pi);
        }
        return diff;
    }

    internal static void OnKeyDownAngleDistance(AngleDistancePluginNative* plugin, int keyCode, bool* stopPropagate, bool altPressed, bool shiftPressed, bool ctrlPressed)
    {
        // Every other key is ignored. The modifier flags are not read, and stopPropagate is not
        // written here.
        if (keyCode == EscapeKeyCode || keyCode == DeleteKeyCode)
        {
            HandleAngleDistanceKey(plugin, keyCode);
        }
    }

    internal static void OnCustomSnapPointPoint(CreateCustomSnapPointPluginNative* plugin, JALDENOR_Point3D* pointOnScene)
    {
    }

    internal static void OnCustomSnapPointVector(CreateCustomSnapPointPluginNative* plugin, GroupFrame* pointOnScene)
    {
    }

    internal static void OnSnapPointsPoint(CreateSnapPointsPluginNative* plugin, JALDENOR_Point3D* pointOnScene)
    {
    }

    internal static void OnSnapPointsVector(CreateSnapPointsPluginNative* plugin, GroupFrame* pointOnScene)
    {
    }

    internal static void OnSnapPointsKey(CreateSnapPointsPluginNative* plugin, int keyCode, bool* stopPropagate, bool altPressed, bool shiftPressed, bool ctrlPressed)
    {
    }

    internal static void OnKeyDownDiameterDistance(DiameterDistancePluginNative* plugin, int keyCode, bool* stopPropagate, bool altPressed, bool shiftPressed, bool ctrlPressed)
    {
        // The same Escape/Delete filter as the angle plugin, so both plugins react to the same
        // keys.
        if (keyCode == EscapeKeyCode || keyCode == DeleteKeyCode)
        {
            HandleDiameterDistanceKey(plugin, keyCode);
        }
    }

    internal static void ApplyDistanceDimension(DistancePluginNative* plugin, JALDENOR_Dimension* dimension)
    {
        // The style is set while the dimension is still valid, and the dimension is not used after
        // ReleaseBase.
        SetDistanceDimensionStyle(plugin, DistancePluginNative.DIMENSION_STYLE.SELECTED);
        ReleaseBase((JALDENOR_Base*)dimension);
    }

    internal static void OnAluminiumSheetPoint(DrawAluminiumSheetPluginNative* plugin, GroupFrame* pointOnScene)
    {
    }

    internal static bool IsAluminiumSheetEnabled(DrawAluminiumSheetPluginNative* plugin)
    {
        // Returns true for any plugin, including null, because the argument is not read.
        return true;
    }

    internal static void OnAluminiumSheetPointPoint(DrawAluminiumSheetPluginNative* plugin, JALDENOR_Point3D* pointOnScene)
    {
    }
}
