using System.Collections.Generic;
using System.IO;

namespace Kernel.dotnet
{
    public partial class ClipboardBuffer
    {
        /// <summary>
        /// Writes the count of objects, then for each its type name (the key of the clippable
        /// factory) and the bytes of its native memory item.
        /// </summary>
        private static unsafe byte[] ListToByte(List<IClippable> clippables)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(clippables.Count);
                foreach (IClippable clippable in clippables)
                {
                    NativeObject native = clippable as NativeObject;
                    int size = native != null ? clippable.BufferSize() : 0;
                    byte[] bytes = new byte[size];
                    if (size > 0)
                        fixed (byte* buffer = bytes) Module1.H_MemoryItem_WriteToBuffer((H_MemoryItem*)native.ToPointer(), buffer, (uint)size);
                    writer.Write(clippable.GetTypeName());
                    writer.Write(size);
                    writer.Write(bytes);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Builds each object anew through the clippable factory and reads its native memory item
        /// back from the bytes. An object whose type the factory does not know is skipped.
        /// </summary>
        public unsafe List<IClippable> ToList()
        {
            List<IClippable> list = new List<IClippable>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string typeName = reader.ReadString();
                    byte[] bytes = reader.ReadBytes(reader.ReadInt32());
                    IClippable clippable = ClippableFactory.GetInstance().Create(typeName);
                    if (clippable == null)
                        continue;
                    clippable.InitElement();
                    NativeObject native = clippable as NativeObject;
                    if (native != null && bytes.Length > 0)
                        fixed (byte* buffer = bytes) Module1.H_MemoryItem_ReadFromBuffer((H_MemoryItem*)native.ToPointer(), buffer, (uint)bytes.Length);
                    list.Add(clippable);
                }
            }
            return list;
        }
    }
}
