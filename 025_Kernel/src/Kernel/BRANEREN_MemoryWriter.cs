namespace Kernel.dotnet.MemoryBuffer
{
    /// <summary>
    /// What a serializable object writes to: the memory buffer writer, or the sizer that measures
    /// the buffer a writer needs.
    /// </summary>
    public interface BRANEREN_MemoryWriter
    {
        bool error();
        bool writeByte(byte value, string name);
        bool writeSByte(sbyte value, string name);
        bool writeBool(bool value, string name);
        bool writeInt32(int value, string name);
        bool writeFloat(float value, string name);
        bool writeDouble(double value, string name);
        bool writeString(string value, string name);
        bool writeObject(HN_MemoryItem data, string name);
    }
}
