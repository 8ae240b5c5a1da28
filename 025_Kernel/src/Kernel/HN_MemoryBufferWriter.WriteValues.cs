using System;
using System.Text;

namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            /// <summary>
            /// The writing half: values go into the native buffer in order, little endian; a string
            /// is its UTF-8 byte count (-1 for null) followed by the bytes. The name is not stored.
            /// </summary>
            public unsafe partial class HN_MemoryBufferWriter
            {
                /// <summary>
                /// A writer of the given capacity, as measured by <see cref="HN_MemorySizer"/>;
                /// writing past it sets the error state.
                /// </summary>
                public HN_MemoryBufferWriter(uint size)
                    : base(NativeMethods.CreateWriter(size))
                {
                }

                /// <summary>Number of bytes written so far.</summary>
                public uint getSize()
                {
                    uint ret = NativeMethods.getWriterSize(pointer);
                    GC.KeepAlive(this);
                    return ret;
                }

                [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                public virtual bool error()
                {
                    bool ret = NativeMethods.WriterError(pointer);
                    GC.KeepAlive(this);
                    return ret;
                }

                public void Release()
                {
                    NativeMethods.ReleaseWriter(pointer);
                    pointer = null;
                }

                bool Put(byte[] bytes)
                {
                    bool ret;
                    fixed (byte* p = bytes)
                        ret = NativeMethods.Write(pointer, p, bytes.Length);
                    GC.KeepAlive(this);
                    return ret;
                }

                public virtual bool writeByte(byte value, string name) { return Put(new[] { value }); }
                public virtual bool writeSByte(sbyte value, string name) { return Put(new[] { (byte)value }); }
                public virtual bool writeBool(bool value, string name) { return Put(new[] { value ? (byte)1 : (byte)0 }); }
                public virtual bool writeInt32(int value, string name) { return Put(BitConverter.GetBytes(value)); }
                public virtual bool writeFloat(float value, string name) { return Put(BitConverter.GetBytes(value)); }
                public virtual bool writeDouble(double value, string name) { return Put(BitConverter.GetBytes(value)); }

                public virtual bool writeString(string value, string name)
                {
                    if (value == null) return writeInt32(-1, name);
                    byte[] bytes = Encoding.UTF8.GetBytes(value);
                    return writeInt32(bytes.Length, name) && Put(bytes);
                }
            }
        }
    }
}
