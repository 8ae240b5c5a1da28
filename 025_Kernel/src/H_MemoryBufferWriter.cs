/// <summary>
/// Opaque fixed 48-byte layout that managed code reaches through writer pointers.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
[global::System.CLSCompliant(false)]
public struct H_MemoryBufferWriter
{
    private long __instance;
}
