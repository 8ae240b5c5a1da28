/*
 * Holds unmanaged pointers to native drawing data (three record lists, a drawing and a buffer
 * writer) together with a version byte, and carries them through .NET serialization. The
 * serialization constructor creates the native containers and fills them from the stored data, and
 * GetObjectData writes the same lists and version back out. The getters hand out the stored
 * pointers themselves, so callers work on the native data this object holds. Both disposal paths
 * end in Destructor.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace HClipboard
{
    #region HN_ClipboardDrawingItems - Class

    // ================================================================================
    // HN_ClipboardDrawingItems - Class
    // ------------------------------------------------------------------------------
    /// <summary>
    /// A class represent drawing information
    /// </summary>
    // ================================================================================
    [Serializable]
    public partial class HN_ClipboardDrawingItems : ISerializable, IDisposable
    {
        #region Member Variables

        // NOTE: Wrapping
        private unsafe NativeRecord70* _objectInformations;

        // NOTE: Wrapping
        private unsafe NativeRecord17* _cadObjectInformations;

        // NOTE: Wrapping
        private unsafe NativeRecord27* _linkedEntities;

        // NOTE: Wrapping
        private unsafe H_Drawing* _drawing;

        // NOTE: Wrapping
        private unsafe H_MemoryBufferWriter* _buffer;

        // NOTE: Version
        private byte _version;

        #endregion

        #region Contructor / Destructor
        /// <summary>
        /// Only runs Initialize, so _version keeps its default of 0 when the object is created this
        /// way.
        /// </summary>
        public HN_ClipboardDrawingItems()
        {
            Initialize();
        }
        protected unsafe HN_ClipboardDrawingItems(SerializationInfo info, StreamingContext context)
        {
            // Initialize makes the native containers that DeserializeToNativeList fills, and the
            // stored version is read first so that the lists are decoded with it.
            Initialize();
            // GetObjectData stores _version as a byte under the same key, so a round trip restores
            // the same version.
            _version = (byte)info.GetValue("VERSION", typeof(byte));
            DeserializeToNativeList(info, "DRAWING_INFORMATIONS", _objectInformations,
                                    _drawing, _version, _cadObjectInformations, _linkedEntities);
        }
        #endregion

        #region Method - Serialization
        /// <summary>
        /// Thin wrapper over Destructor that the disposing branch of Dispose calls.
        /// </summary>
        private unsafe void DestroyDrawingInformations()
        {
            Destructor();
        }
        #endregion

        #region Method - Get
        // METHOD : GetDrawingInformations
        // ------------------------------------------------------------------------------
        /// <summary>
        /// Get drawing informations
        /// </summary>
        /// <returns>Drawing informations</returns>
        // ------------------------------------------------------------------------------
        public unsafe NativeRecord70* GetDrawingInformations()
        {
            // Returns the field pointer, not a copy, so writes through it change the lists this
            // object serializes.
            return _objectInformations;
        }
        public unsafe NativeRecord17* GetDrawingTypeInformations()
        {
            return _cadObjectInformations;
        }
        public unsafe NativeRecord27* GetLinkedEntities()
        {
            return _linkedEntities;
        }
        public unsafe H_Drawing* GetDrawing()
        {
            return _drawing;
        }
        #endregion

        #region Method - ISerializable Members
        /// <summary>
        /// The key names written here must match the ones the serialization constructor reads, or
        /// deserialization cannot find the lists or the version. _buffer is not passed along.
        /// </summary>
        public virtual unsafe void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializeNativeList(info, "DRAWING_INFORMATIONS", _objectInformations,
                                _drawing, _cadObjectInformations, _linkedEntities);
            info.AddValue("VERSION", _version);
        }
        #endregion

        #region Method - Information key
        // FUNCTION : GetKey
        // ------------------------------------------------------------------------------
        /// <summary>
        /// Get key
        /// </summary>
        /// <returns>Key</returns>
        // ------------------------------------------------------------------------------
        public static string GetKey()
        {
            // Static, so the key is available without creating an instance.
            return "CCS_OBJECTS_DRAWING_INFORMATIONS";
        }
        #endregion

        #region Method - IDisposable Members
        // FUNCTION : Dispose
        // ------------------------------------------------------------------------------
        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">disposing</param>
        // ------------------------------------------------------------------------------
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches reach Destructor; the managed path goes through
            // DestroyDrawingInformations and the other calls it directly.
            if (disposing)
            {
                DestroyDrawingInformations();
            }
            else
            {
                Destructor();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run through Dispose(true), so the runtime is told not to
            // finalize this object.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    #endregion
}
