/*
 * Makes ten native containers of 24 bytes each with the swig allocator and stores their pointers
 * in the class's fields. Saving copies each container's raw bytes into a byte array under its own
 * key. Loading copies those bytes back into a container that already exists, so Initialize must
 * run before loading. DeleteNative hands each container to DeleteObjects and then clears its
 * field.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace HClipboard
{
	/// <summary>
	/// The copied drawing data's native containers: made empty, written to and read from the clipboard
	/// stream under their keys (as their bytes), and freed.
	/// </summary>
	unsafe public partial class HN_ClipboardDrawingData
	{
		/// <summary>
		/// The byte count used in all three places: when allocating, when copying out, and when
		/// checking length on read.
		/// </summary>
		private const int ContainerSize = 24;

		private void Initialize()
		{
			_crossSections = (NativeRecord75*)HModelManageDialogNative.swig.@new(ContainerSize);
			_views = (NativeRecord84*)HModelManageDialogNative.swig.@new(ContainerSize);
			_dxfs = (NativeRecord79*)HModelManageDialogNative.swig.@new(ContainerSize);
			_texts = (NativeRecord83*)HModelManageDialogNative.swig.@new(ContainerSize);
			_bitmaps = (NativeRecord74*)HModelManageDialogNative.swig.@new(ContainerSize);
			_partsLists = (NativeRecord76*)HModelManageDialogNative.swig.@new(ContainerSize);
			_drawingGroups = (NativeRecord78*)HModelManageDialogNative.swig.@new(ContainerSize);
			_lengthArticleInformations = (NativeRecord81*)HModelManageDialogNative.swig.@new(ContainerSize);
			_pieceArticleInformations = (NativeRecord82*)HModelManageDialogNative.swig.@new(ContainerSize);
			_groupInformations = (NativeRecord80*)HModelManageDialogNative.swig.@new(ContainerSize);
		}

		private void SetObjectDataInSerializedStream(SerializationInfo info, string key, void* objects)
		{
			// A null container is still written, as an empty array, so its key is always in the
			// stream. Example: a null pointer gives length 0; on read 0 ≠ 24, so nothing is copied
			// back.
			byte[] data = new byte[objects == null ? 0 : ContainerSize];
			if (objects != null)
				Marshal.Copy((System.IntPtr)objects, data, 0, ContainerSize);
			info.AddValue(key, data);
		}

		private void GetObjectDataFromSerializedStream(SerializationInfo info, string key, void* objects)
		{
			// SerializationInfo.GetValue throws if the key is absent, so every key read here must
			// have been written by SetObjectDataInSerializedStream.
			byte[] data = (byte[])info.GetValue(key, typeof(byte[]));
			// Bytes are copied only into an existing target and only when the array is exactly 24
			// bytes long. Otherwise the target keeps the contents it had from Initialize.
			if (objects != null && data.Length == ContainerSize)
				Marshal.Copy(data, 0, (System.IntPtr)objects, ContainerSize);
		}

		private void DeleteNative()
		{
			// Each field is cleared right after its container is deleted, so none is left pointing
			// at freed memory.
			DeleteObjects(_crossSections); _crossSections = null;
			DeleteObjects(_views); _views = null;
			DeleteObjects(_dxfs); _dxfs = null;
			DeleteObjects(_texts); _texts = null;
			DeleteObjects(_bitmaps); _bitmaps = null;
			DeleteObjects(_partsLists); _partsLists = null;
			DeleteObjects(_drawingGroups); _drawingGroups = null;
			DeleteObjects(_lengthArticleInformations); _lengthArticleInformations = null;
			DeleteObjects(_pieceArticleInformations); _pieceArticleInformations = null;
			DeleteObjects(_groupInformations); _groupInformations = null;
		}
	}
}
