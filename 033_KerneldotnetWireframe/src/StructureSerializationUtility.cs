/*
 * Extension methods that serialize an ObjectId's integer array as a version byte, an Int32 count,
 * and then each id as an Int32.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe
{
    public static class StructureSerializationUtility
    {


        /// <summary>
        /// Returns false with Id untouched if the buffer has already errored or the count is
        /// negative. If an error occurs mid-loop, reading stops and Id keeps the ids read so far;
        /// for example, with size 3 and a failure on the second id, Id holds one id and the method
        /// returns false.
        /// </summary>
        public static bool Read(this Kernel.dotnet.Error.ObjectId objectId, Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryReader buffer)
        {
            if (buffer.error())
            {
                return false;
            }
            // Get Version
            buffer.readByte("version");
            int size = buffer.readInt32("size");
            if (buffer.error() || size < 0)
            {
                return false;
            }
            var ids = new List<int>();
            for (int i = 0; i < size; i++)
            {
                int id = buffer.readInt32("id");
                if (buffer.error())
                {
                    break;
                }
                ids.Add(id);
            }
            objectId.Id = ids.ToArray();
            return !buffer.error();
        }

        /// <summary>
        /// Writes Size as the count, but iterates Id; Read consumes exactly that count, so Size
        /// must equal the length of Id for the data to read back correctly.
        /// </summary>
        public static bool Write(this Kernel.dotnet.Error.ObjectId objectId, Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryWriter buffer)
        {
            if (buffer.error())
            {
                return false;
            }
            byte version = 0;
            // Set Version
            buffer.writeByte(version, "version");
            // Add Size
            buffer.writeInt32(objectId.Size, "size");
            foreach (int Id in objectId.Id)
            {
                // Add Id
                buffer.writeInt32(Id, "id");
            }
            return !buffer.error();
        }

    }
}
