/*
 * Takes three 24-byte native lists and an H_Drawing block from NativeHeap. Saving writes all four
 * into one byte array under a single key. Loading writes the bytes back into blocks that already
 * exist. The layout is the object-information list at offset 0, the CAD-object list at 24, the
 * linked-entity list at 48, and then the drawing at 72. So both directions depend on the same
 * order and sizes. Destructor returns every block to NativeHeap and clears its field.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace HClipboard
{
    /// <summary>
    /// The copied drawing items' native lists and drawing: made empty, written to and read from the
    /// clipboard stream under one key (their bytes one after the other), and freed.
    /// </summary>
    public partial class HN_ClipboardDrawingItems
    {
        /// <summary>
        /// The byte size of each of the three lists, and the step between their offsets in the
        /// stream array.
        /// </summary>
        private const int ListSize = 24;

        private unsafe void Initialize()
        {
            _objectInformations = (NativeRecord70*)NativeHeap.Block(ListSize);
            _cadObjectInformations = (NativeRecord17*)NativeHeap.Block(ListSize);
            _linkedEntities = (NativeRecord27*)NativeHeap.Block(ListSize);
            // The drawing block is sized to the struct, so its full bytes fit after the three
            // lists.
            _drawing = (H_Drawing*)NativeHeap.Block(sizeof(H_Drawing));
        }

        private unsafe void SerializeNativeList(SerializationInfo info, string key, NativeRecord70* objectInformations,
            H_Drawing* drawing, NativeRecord17* cadObjectInformations, NativeRecord27* linkedEntities)
        {
            // Example: with the list size of 24, the array is 72 + sizeof(H_Drawing) bytes, and
            // the drawing starts at byte 72.
            byte[] data = new byte[3 * ListSize + sizeof(H_Drawing)];
            Marshal.Copy((System.IntPtr)objectInformations, data, 0, ListSize);
            Marshal.Copy((System.IntPtr)cadObjectInformations, data, ListSize, ListSize);
            Marshal.Copy((System.IntPtr)linkedEntities, data, 2 * ListSize, ListSize);
            Marshal.Copy((System.IntPtr)drawing, data, 3 * ListSize, sizeof(H_Drawing));
            info.AddValue(key, data);
        }

        private unsafe void DeserializeToNativeList(SerializationInfo info, string key, NativeRecord70* objectInformations,
            H_Drawing* drawing, byte version, NativeRecord17* cadObjectInformations, NativeRecord27* linkedEntities)
        {
            byte[] data = (byte[])info.GetValue(key, typeof(byte[]));
            // If the array is any other size, nothing is written, and all four targets keep their
            // contents from Initialize.
            if (data.Length != 3 * ListSize + sizeof(H_Drawing))
                return;
            // These offsets match the ones used in SerializeNativeList, one for one.
            Marshal.Copy(data, 0, (System.IntPtr)objectInformations, ListSize);
            Marshal.Copy(data, ListSize, (System.IntPtr)cadObjectInformations, ListSize);
            Marshal.Copy(data, 2 * ListSize, (System.IntPtr)linkedEntities, ListSize);
            Marshal.Copy(data, 3 * ListSize, (System.IntPtr)drawing, sizeof(H_Drawing));
        }

        private unsafe void Destructor()
        {
            NativeHeap.Free(_objectInformations);
            NativeHeap.Free(_cadObjectInformations);
            NativeHeap.Free(_linkedEntities);
            NativeHeap.Free(_drawing);
            // Fields are cleared only after all four blocks are freed, so none is left pointing at
            // freed memory.
            _objectInformations = null;
            _cadObjectInformations = null;
            _linkedEntities = null;
            _drawing = null;
        }
    }
}
