// Stand-in for the native memory buffer of the C++ kernel (writer, reader, sizer and blob behind
// Kernel.dotnet.MemoryBuffer): the bytes live in unmanaged memory owned by the native objects.
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.MemoryBuffer
{
    internal static unsafe class NativeMethods
    {
        // Layouts this stand-in keeps inside the opaque native blocks.
        struct Buffer { public byte* data; public int capacity; public int position; public int error; }
        struct Sizer { public uint size; }
        struct Blob { public byte* data; public int length; public int type; }

        static T* New<T>(int blockSize) where T : unmanaged
        {
            var p = (T*)Marshal.AllocHGlobal(blockSize);
            for (int i = 0; i < blockSize; i++) ((byte*)p)[i] = 0;
            return p;
        }

        static byte* Copy(byte* source, int length)
        {
            var p = (byte*)Marshal.AllocHGlobal(Math.Max(length, 1));
            System.Buffer.MemoryCopy(source, p, length, length);
            return p;
        }

        internal static H_MemoryBufferWriter* CreateWriter(uint size)
        {
            var w = New<H_MemoryBufferWriter>(sizeof(H_MemoryBufferWriter));
            var b = (Buffer*)w;
            b->capacity = (int)size;
            b->data = (byte*)Marshal.AllocHGlobal(Math.Max(b->capacity, 1));
            return w;
        }

        internal static bool Write(H_MemoryBufferWriter* writer, byte* bytes, int count)
        {
            var b = (Buffer*)writer;
            if (b->error != 0 || b->position + count > b->capacity)
            {
                b->error = 1;
                return false;
            }
            System.Buffer.MemoryCopy(bytes, b->data + b->position, count, count);
            b->position += count;
            return true;
        }

        internal static uint getWriterSize(H_MemoryBufferWriter* writer) { return (uint)((Buffer*)writer)->position; }
        internal static bool WriterError(H_MemoryBufferWriter* writer) { return ((Buffer*)writer)->error != 0; }

        internal static void ReleaseWriter(H_MemoryBufferWriter* writer)
        {
            if (writer == null) return;
            Marshal.FreeHGlobal((IntPtr)((Buffer*)writer)->data);
            Marshal.FreeHGlobal((IntPtr)writer);
        }

        internal static H_MemoryBufferReader* CreateReader(H_MemoryBufferWriter* writer, bool duplicateBuffer, int offset)
        {
            var w = (Buffer*)writer;
            return NewReader(w->data + offset, w->position - offset);
        }

        // The reader always holds its own copy, so releasing the writer leaves it valid.
        static H_MemoryBufferReader* NewReader(byte* data, int length)
        {
            var r = New<H_MemoryBufferReader>(sizeof(H_MemoryBufferReader));
            var b = (Buffer*)r;
            b->data = Copy(data, length);
            b->capacity = length;
            return r;
        }

        internal static bool CanRead(H_MemoryBufferReader* reader, int count)
        {
            var b = (Buffer*)reader;
            return count >= 0 && b->error == 0 && b->position + count <= b->capacity;
        }

        internal static bool Read(H_MemoryBufferReader* reader, byte* bytes, int count)
        {
            var b = (Buffer*)reader;
            if (!CanRead(reader, count))
            {
                b->error = 1;
                return false;
            }
            System.Buffer.MemoryCopy(b->data + b->position, bytes, count, count);
            b->position += count;
            return true;
        }

        internal static bool ReaderError(H_MemoryBufferReader* reader) { return ((Buffer*)reader)->error != 0; }

        internal static void ReleaseReader(H_MemoryBufferReader* reader)
        {
            if (reader == null) return;
            Marshal.FreeHGlobal((IntPtr)((Buffer*)reader)->data);
            Marshal.FreeHGlobal((IntPtr)reader);
        }

        internal static H_MemorySizer* CreateSizer() { return New<H_MemorySizer>(sizeof(H_MemorySizer)); }
        internal static void AddSize(H_MemorySizer* sizer, uint count) { ((Sizer*)sizer)->size += count; }
        internal static uint getSize(H_MemorySizer* sizer) { return ((Sizer*)sizer)->size; }
        internal static void ReleaseSizer(H_MemorySizer* sizer) { if (sizer != null) Marshal.FreeHGlobal((IntPtr)sizer); }

        /// <summary>
        /// Stores the writer's bytes into the blob, deflated for ZSTD; returns 1 on success.
        /// </summary>
        internal static int CompressTo(H_MemoryBufferWriter* writer, H_Blob* blob, COMPRESS_TYPE type)
        {
            var w = (Buffer*)writer;
            var bl = (Blob*)blob;
            if (blob == null || w->error != 0) return 0;
            byte[] content = new byte[w->position];
            Marshal.Copy((IntPtr)w->data, content, 0, content.Length);
            // In this stub the bytes of a blob marked ZSTD are raw Deflate data, not the Zstandard
            // frame format that the type names, and DecompressFrom inflates them back the same
            // way.
            if (type == COMPRESS_TYPE.ZSTD)
            {
                var packed = new MemoryStream();
                using (var deflate = new DeflateStream(packed, CompressionMode.Compress))
                    deflate.Write(content, 0, content.Length);
                content = packed.ToArray();
            }
            if (bl->data != null) Marshal.FreeHGlobal((IntPtr)bl->data);
            bl->data = (byte*)Marshal.AllocHGlobal(Math.Max(content.Length, 1));
            Marshal.Copy(content, 0, (IntPtr)bl->data, content.Length);
            bl->length = content.Length;
            bl->type = (int)type;
            return 1;
        }

        /// <summary>A reader over the blob's content, or null for no blob or an empty one.</summary>
        internal static H_MemoryBufferReader* DecompressFrom(H_Blob* blob)
        {
            var bl = (Blob*)blob;
            if (blob == null || bl->data == null || bl->length == 0) return null;
            if (bl->type != (int)COMPRESS_TYPE.ZSTD) return NewReader(bl->data, bl->length);
            byte[] packed = new byte[bl->length];
            Marshal.Copy((IntPtr)bl->data, packed, 0, packed.Length);
            var content = new MemoryStream();
            using (var inflate = new DeflateStream(new MemoryStream(packed), CompressionMode.Decompress))
                inflate.CopyTo(content);
            byte[] bytes = content.ToArray();
            fixed (byte* p = bytes)
                return NewReader(p, bytes.Length);
        }
    }
}
