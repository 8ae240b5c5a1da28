/*
 * Forwards Escape and Delete presses for the radius-distance plugin to its button-click handler
 * with the key code; other keys and the modifier flags are ignored.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    private const int VirtualKeyEscape = 27;
    private const int VirtualKeyDelete = 46;

    internal static unsafe void OnRadiusDistanceKeyEvent(
        RadiusDistancePluginNative* plugin,
        int keyCode,
        bool* stopPropagate,
        [MarshalAs(UnmanagedType.U1)] bool altPressed,
        [MarshalAs(UnmanagedType.U1)] bool shiftPressed,
        [MarshalAs(UnmanagedType.U1)] bool ctrlPressed)
    {
        // stopPropagate is not written here, so the propagation flag stays as the caller set it.
        if (keyCode == VirtualKeyEscape || keyCode == VirtualKeyDelete)
        {
            OnRadiusDistanceClickButton(plugin, keyCode);
        }
    }
}
