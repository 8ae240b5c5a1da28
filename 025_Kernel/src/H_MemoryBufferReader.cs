/// <summary>
/// Opaque fixed 40-byte layout that managed code reaches through reader pointers.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
[global::System.CLSCompliant(false)]
public struct H_MemoryBufferReader
{
    private long __instance;
}
