/// <summary>
/// Opaque 16-byte layout that HN_MemoryBufferReader.ToIPointer casts its pointer to.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.CLSCompliant(false)]
public struct IH_MemoryReader
{
    private long __instance;
}
