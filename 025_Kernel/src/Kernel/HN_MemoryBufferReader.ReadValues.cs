using System;
using System.Text;

namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            /// <summary>
            /// The reading half: values come back in the order and encoding the writer used. A read
            /// past the end sets the error state and gives the type's default.
            /// </summary>
            public unsafe partial class HN_MemoryBufferReader
            {
                /// <summary>
                /// Reads what the writer holds, starting at byte offset; with duplicateBuffer the
                /// reader keeps its own copy of the bytes.
                /// </summary>
                public HN_MemoryBufferReader(HN_MemoryBufferWriter writer, bool duplicateBuffer, int offset)
                    : base(NativeMethods.CreateReader(writer.ToPointer(), duplicateBuffer, offset))
                {
                }

                unsafe HN_MemoryBufferReader(global::H_MemoryBufferReader* reader)
                    : base(reader)
                {
                }

                /// <summary>
                /// A reader over the content a writer stored into the blob with CompressTo; null
                /// when there is no blob or it holds nothing.
                /// </summary>
                public static HN_MemoryBufferReader DecompressFrom(HN_Blob blob)
                {
                    global::H_MemoryBufferReader* reader = NativeMethods.DecompressFrom(blob.ToPointer());
                    return reader == null ? null : new HN_MemoryBufferReader(reader);
                }

                [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                public virtual bool error()
                {
                    bool ret = NativeMethods.ReaderError(pointer);
                    GC.KeepAlive(this);
                    return ret;
                }

                public void Release()
                {
                    NativeMethods.ReleaseReader(pointer);
                    pointer = null;
                }

                byte[] Take(int count)
                {
                    var bytes = new byte[NativeMethods.CanRead(pointer, count) ? count : 8];
                    fixed (byte* p = bytes)
                        NativeMethods.Read(pointer, p, count);
                    GC.KeepAlive(this);
                    return bytes;
                }

                public virtual byte readByte(string name) { return Take(1)[0]; }
                public virtual sbyte readSByte(string name) { return (sbyte)Take(1)[0]; }
                public virtual bool readBool(string name) { return Take(1)[0] != 0; }
                public virtual int readInt32(string name) { return BitConverter.ToInt32(Take(4), 0); }
                public virtual float readFloat(string name) { return BitConverter.ToSingle(Take(4), 0); }
                public virtual double readDouble(string name) { return BitConverter.ToDouble(Take(8), 0); }

                public virtual string readString(string name)
                {
                    int length = readInt32(name);
                    if (length == -1) return null;
                    byte[] bytes = Take(length);
                    return error() ? null : Encoding.UTF8.GetString(bytes, 0, length);
                }
            }
        }
    }
}
