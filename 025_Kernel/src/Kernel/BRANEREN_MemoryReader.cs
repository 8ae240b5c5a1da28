namespace Kernel.dotnet.MemoryBuffer
{
    /// <summary>
    /// What a serializable object reads from: the memory buffer reader. The names are accepted for
    /// symmetry with the writer; the values come back in the order they were written.
    /// </summary>
    public interface BRANEREN_MemoryReader
    {
        bool error();
        byte readByte(string name);
        sbyte readSByte(string name);
        bool readBool(string name);
        int readInt32(string name);
        float readFloat(string name);
        double readDouble(string name);
        string readString(string name);
        bool readObject(HN_MemoryItem data, string name);
    }
}
