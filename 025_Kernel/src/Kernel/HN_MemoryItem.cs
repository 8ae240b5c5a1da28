namespace Kernel.dotnet.MemoryBuffer
{
    /// <summary>
    /// An object that reads and writes itself through the memory buffer; nonzero means success.
    /// </summary>
    public interface HN_MemoryItem
    {
        int read(BRANEREN_MemoryReader buffer);
        int write(BRANEREN_MemoryWriter buffer);
    }
}
