/*
 * Holds a drawing clipboard payload as ten native record pointers plus a native buffer writer
 * pointer, and both constructors run Initialize before anything else. GetObjectData writes each
 * record pointer under a fixed string key, and the serialization constructor reads the same ten
 * keys back into the initialized fields. The typed getters hand out the stored pointers directly.
 * Each DeleteObjects overload makes two native calls for its record kind on a non-null pointer and
 * releases its 24-byte block. Both disposal paths end in DeleteNative.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using HManageDialogHelper;
using HClipboard;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.ConstrainedExecution;

namespace HClipboard 
{
	[Serializable]
	unsafe public partial class HN_ClipboardDrawingData: ISerializable, IDisposable
	{
		//vars block


		private unsafe NativeRecord75* _crossSections=null;
		private unsafe NativeRecord84* _views=null;
		private unsafe NativeRecord79* _dxfs=null;
		private unsafe NativeRecord83* _texts=null;
		private unsafe NativeRecord74* _bitmaps=null;
		private unsafe NativeRecord76* _partsLists=null;
		private unsafe NativeRecord78* _drawingGroups=null;
		private unsafe NativeRecord81* _lengthArticleInformations=null;
		private unsafe NativeRecord82* _pieceArticleInformations=null;
		private unsafe NativeRecord80* _groupInformations=null;
		private unsafe H_MemoryBufferWriter* _buffer=null;


		//managed Constructors
		public HN_ClipboardDrawingData()
		{
			Initialize();
		}

		//SERIALIZATION

		protected unsafe HN_ClipboardDrawingData(SerializationInfo info, StreamingContext context)
		{
			// Initialize must run first because the reads below receive the pointer fields as
			// their targets.
			Initialize();


			// Each key here has to match the key GetObjectData writes for the same field, or that
			// collection is not restored.
			GetObjectDataFromSerializedStream(info, "GROUPS", _groupInformations);
			GetObjectDataFromSerializedStream(info, "CROSS_SECTIONS", _crossSections);
			GetObjectDataFromSerializedStream(info, "VIEWS", _views);
			GetObjectDataFromSerializedStream(info, "DXFS", _dxfs);
			GetObjectDataFromSerializedStream(info, "TEXTS", _texts);
			GetObjectDataFromSerializedStream(info, "BITMAPS", _bitmaps);
			GetObjectDataFromSerializedStream(info, "PARTS_LISTS", _partsLists);
			GetObjectDataFromSerializedStream(info, "DRAWINGS", _drawingGroups);
			GetObjectDataFromSerializedStream(info, "LENGTH_ARTICLES", _lengthArticleInformations);
			GetObjectDataFromSerializedStream(info, "PIECE_ARTICLES", _pieceArticleInformations);
		}


		//native methods

		
		public unsafe NativeRecord75* GetCrossSections() {return _crossSections;}
		/// <summary>
		/// Like the getter above, every getter in this group returns the stored field pointer
		/// itself, not a copy. GetDxfs alone is internal rather than public.
		/// </summary>
		public unsafe NativeRecord84* GetViews() {return _views;}
		internal unsafe NativeRecord79* GetDxfs() {return _dxfs;}
		public unsafe NativeRecord83* GetTexts() {return _texts;}
		public unsafe NativeRecord74* GetBitmaps() {return _bitmaps;}
		public unsafe NativeRecord76* GetPartsLists() {return _partsLists;}
		public unsafe NativeRecord78* GetDrawingGroups() {return _drawingGroups;}
		public unsafe NativeRecord81* GetLengthArticles() {return _lengthArticleInformations;}
		public unsafe NativeRecord82* GetPieceArticles() {return _pieceArticleInformations;}
		public unsafe NativeRecord80* GetGroupInformations() {return _groupInformations;}


		//managed methods
		private unsafe void DeleteObjects(NativeRecord75* objects)
		{
			HModelManageDialogNative.swig.aigx(objects);
			// Only a non-null pointer gets the second native call and is then released. Every
			// overload passes the same block size of 24 to delete.
			if(objects != null)
			{
				HModelManageDialogNative.swig.aije(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord84* objects)
		{
			HModelManageDialogNative.swig.aigv(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aijb(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord79* objects)
		{
			HModelManageDialogNative.swig.aigt(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aiiy(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord83* objects)
		{
			HModelManageDialogNative.swig.aigr(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aiiv(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord74* objects)
		{
			HModelManageDialogNative.swig.aigp(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aiis(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord76* objects)
		{
			HModelManageDialogNative.swig.aign(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aiip(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord78* objects)
		{
			HModelManageDialogNative.swig.aigl(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aiim(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord81* objects)
		{
			HModelManageDialogNative.swig.aigj(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aiij(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord82* objects)
		{
			HModelManageDialogNative.swig.aigh(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aiig(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}

		private unsafe void DeleteObjects(NativeRecord80* objects)
		{
			HModelManageDialogNative.swig.aigf(objects);
			if(objects != null)
			{
				HModelManageDialogNative.swig.aiid(objects);
				HModelManageDialogNative.swig.delete((void*) objects, 24);
			}
		}
   

		//SERIALIZATION

		public virtual unsafe void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writes one entry per collection. A field added here needs a matching key in the
			// serialization constructor, and the _buffer pointer is not among them.
			SetObjectDataInSerializedStream(info, "CROSS_SECTIONS", _crossSections);
			SetObjectDataInSerializedStream(info, "VIEWS", _views);
			SetObjectDataInSerializedStream(info, "DXFS", _dxfs);
			SetObjectDataInSerializedStream(info, "TEXTS", _texts);
			SetObjectDataInSerializedStream(info, "BITMAPS", _bitmaps);
			SetObjectDataInSerializedStream(info, "PARTS_LISTS", _partsLists);
			SetObjectDataInSerializedStream(info, "DRAWINGS", _drawingGroups);
			SetObjectDataInSerializedStream(info, "LENGTH_ARTICLES", _lengthArticleInformations);
			SetObjectDataInSerializedStream(info, "PIECE_ARTICLES", _pieceArticleInformations);
			SetObjectDataInSerializedStream(info, "GROUPS", _groupInformations);
		}




		
		//delegated methods
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches reach DeleteNative, so native data is released whichever value of
			// disposing a caller passes.
			if(disposing)
			{
				Dispose_CleansUpUnmanaged();
			}
			else
			{
				DeleteNative();
			}
			return;

		}


		private void Dispose_CleansUpUnmanaged()
		{
			DeleteNative();
		}

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed once the native data has been released through
			// Dispose(true).
			GC.SuppressFinalize(this);
		}
	}
}
