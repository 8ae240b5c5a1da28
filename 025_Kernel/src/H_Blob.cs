/// <summary>
/// Opaque fixed 24-byte layout that managed code reaches through H_Blob pointers.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
public struct H_Blob
{
    private long __instance;
}
