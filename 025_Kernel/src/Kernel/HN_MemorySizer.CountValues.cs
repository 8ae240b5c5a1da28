/*
 * Measures the buffer a serializable object needs by counting bytes instead of storing them. Each
 * write method adds the byte count the writer stores for that value to a running total kept by the
 * native sizer. After Release the sizer holds no native object.
 */
using System;
using System.Text;

namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            /// <summary>
            /// The counting half: each write adds the bytes <see cref="HN_MemoryBufferWriter"/>
            /// would store for the same value.
            /// </summary>
            public unsafe partial class HN_MemorySizer
            {
                public HN_MemorySizer()
                    : base(NativeMethods.CreateSizer())
                {
                }

                public void Release()
                {
                    NativeMethods.ReleaseSizer(pointer);
                    pointer = null;
                }

                bool Count(int bytes)
                {
                    NativeMethods.AddSize(pointer, (uint)bytes);
                    // Keeps this sizer reachable until the native call on its pointer has
                    // finished.
                    GC.KeepAlive(this);
                    return true;
                }

                public virtual bool writeByte(byte value, string name) { return Count(1); }
                public virtual bool writeSByte(sbyte value, string name) { return Count(1); }
                public virtual bool writeBool(bool value, string name) { return Count(1); }
                public virtual bool writeInt32(int value, string name) { return Count(4); }
                public virtual bool writeFloat(float value, string name) { return Count(4); }
                public virtual bool writeDouble(double value, string name) { return Count(8); }

                public virtual bool writeString(string value, string name)
                {
                    // A string counts its 4-byte length prefix plus its UTF-8 bytes, and null
                    // counts only the prefix, matching the writer's -1 marker; "é" counts 4 + 2 =
                    // 6.
                    return Count(4 + (value == null ? 0 : Encoding.UTF8.GetByteCount(value)));
                }
            }
        }
    }
}
