namespace Kernel.dotnet.MemoryBuffer
{
    /// <summary>
    /// How a writer's content is stored into a blob.
    /// </summary>
    public enum COMPRESS_TYPE
    {
        NONE,
        ZSTD,
        XXHASH,
        XXHASH__READONLY
    }
}
