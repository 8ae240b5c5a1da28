/*
 * Pointer wrappers for native WYSIWYG data and language-text objects, each built the same way:
 * store the pointer, return it, compare by address. WYSIWYGDataPtr adds CopyTo, which hands both
 * wrappers' pointers to one native copy call.
 */
using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
	#region public member WysiwygDataPointerBase

	public class WysiwygDataPointerBase
	{
		protected unsafe WysiwygData* pointer;

		public unsafe WysiwygDataPointerBase(WysiwygData* t)
		{
			pointer = t;
		}

		public virtual unsafe WysiwygData* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(WysiwygDataPointerBase another)
		{
			bool result = (nint)pointer == (nint)another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	#endregion

	#region public member WYSIWYGDataPtr

	public partial class WYSIWYGDataPtr : WysiwygDataPointerBase
	{
		public unsafe WYSIWYGDataPtr(WysiwygData* t) : base(t) { }
		public unsafe void CopyTo(WYSIWYGDataPtr to)
		{
			// This wrapper is the source and to is the target. A null to throws before the native
			// call, because to.pointer is read first.
			Module1.CWYSIWYGData_copyTo(pointer, to.pointer);
			GC.KeepAlive(this);
		}
	}

	#endregion

	#region public member LanguageTextPointerBase

	public class LanguageTextPointerBase
	{
		protected unsafe HM_LanguageText* pointer;

		public unsafe LanguageTextPointerBase(HM_LanguageText* t)
		{
			pointer = t;
		}

		public virtual unsafe HM_LanguageText* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(LanguageTextPointerBase another)
		{
			bool result = (nint)pointer == (nint)another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	#endregion
}
