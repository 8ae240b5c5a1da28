/*
 * Wraps raw kernel pointers in managed objects. Each PointerBase class stores one native pointer
 * of its own type, returns it through ToPointer and compares two wrappers by address. The Ptr
 * subclasses add calls that pass the stored pointer to Module1 functions. GC.KeepAlive after each
 * native call keeps the wrapper reachable until that call has returned. Get turns a code string
 * into a choice wrapper, GetLanguageText yields a new language-text wrapper, and Release destroys
 * the native object; after Release the wrapper's pointer must not be used again.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
	#region public member ChoicePointerBase

	public class ChoicePointerBase
	{
		/// <summary>
		/// Set by the constructor; subclasses pass it straight to native calls.
		/// </summary>
		protected unsafe HP_Choice* pointer;

		/// <summary>
		/// Takes the pointer as given, null included, and takes no copy of the native object.
		/// </summary>
		public unsafe ChoicePointerBase(HP_Choice* t)
		{
			pointer = t;
		}

		public virtual unsafe HP_Choice* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(ChoicePointerBase another)
		{
			// Compares addresses only, so two distinct wrapper objects around the same native
			// object count as equal; a null another throws before any comparison, because
			// ToPointer is called on it.
			bool result = (nint)pointer == (nint)another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	#endregion

	#region public member HP_ChoicePtr

	public partial class HP_ChoicePtr : ChoicePointerBase
	{
		public unsafe HP_ChoicePtr(HP_Choice* t) : base(t) { }

		/// <summary>The choice list of the given code, null when the kernel holds none.</summary>
		public static unsafe HP_ChoicePtr Get(string code)
		{
			// A null code becomes an empty string, so the native lookup always receives a valid
			// ANSI buffer; that buffer is unmanaged memory and has to be freed by hand.
			IntPtr text = Marshal.StringToHGlobalAnsi(code ?? string.Empty);
			try
			{
				HP_Choice* choice = Module1.HP_Choice_getByCode((sbyte*)text);
				return choice == null ? null : new HP_ChoicePtr(choice);
			}
			finally
			{
				// Runs in finally so the ANSI copy is freed whether the lookup returns or throws.
				Marshal.FreeHGlobal(text);
			}
		}
		public unsafe HM_LanguageTextPtr GetLanguageText()
		{
			// Whatever the native getter returns, null included, is wrapped in a fresh
			// HM_LanguageTextPtr. Because each call builds a new wrapper, compare results with
			// PointersAreEquals and not by reference.
			HM_LanguageTextPtr result = new HM_LanguageTextPtr(Module1.HP_Choice_getLanguageText_native(pointer));
			GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe void Release()
		{
			// Destroys the native object through a PtObject cast. The field keeps its old value,
			// so calling Release twice, or any method after Release, must be avoided.
			Module1.destroy_PtObject((PtObject*)pointer, 0L);
			GC.KeepAlive(this);
		}
	}

	#endregion

	#region public member FormLanguageTextPointerBase

	public class FormLanguageTextPointerBase
	{
		protected unsafe HP_FormLanguageText* pointer;

		public unsafe FormLanguageTextPointerBase(HP_FormLanguageText* t)
		{
			pointer = t;
		}

		public virtual unsafe HP_FormLanguageText* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(FormLanguageTextPointerBase another)
		{
			bool result = (nint)pointer == (nint)another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	#endregion

	#region public member HP_FormLanguageTextPtr

	public partial class HP_FormLanguageTextPtr : FormLanguageTextPointerBase
	{
		public unsafe HP_FormLanguageTextPtr(HP_FormLanguageText* t) : base(t) { }
		public virtual unsafe void Release()
		{
			Module1.destroy_PtObject((PtObject*)pointer, 0L);
			GC.KeepAlive(this);
		}

		public unsafe HM_LanguageTextPtr GetLanguageText()
		{
			HM_LanguageTextPtr result = new HM_LanguageTextPtr(Module1.HP_FormLanguageText_getLanguageText_native(pointer));
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsWYSIWYG()
		{
			// Only a native result of exactly 1 counts as true; 0 gives false, and so does any
			// other value, for example 2.
			bool result = Module1.HP_FormLanguageText_isWYSIWYG_native(pointer) == 1;
			GC.KeepAlive(this);
			return result;
		}
	}

	#endregion

	#region public member StaticConstructionPointerBase

	public class StaticConstructionPointerBase
	{
		protected unsafe H_StaticConstruction* pointer;

		public unsafe StaticConstructionPointerBase(H_StaticConstruction* t)
		{
			pointer = t;
		}

		public virtual unsafe H_StaticConstruction* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(StaticConstructionPointerBase another)
		{
			bool result = (nint)pointer == (nint)another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	#endregion

	#region public member SavedPictureListPointerBase

	public class SavedPictureListPointerBase
	{
		protected unsafe IH_SavedPictureList* pointer;

		public unsafe SavedPictureListPointerBase(IH_SavedPictureList* t)
		{
			pointer = t;
		}

		public virtual unsafe IH_SavedPictureList* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(SavedPictureListPointerBase another)
		{
			bool result = (nint)pointer == (nint)another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	#endregion

	#region public member SavedPicturePointerBase

	public class SavedPicturePointerBase
	{
		protected unsafe IH_SavedPicture* pointer;

		public unsafe SavedPicturePointerBase(IH_SavedPicture* t)
		{
			pointer = t;
		}

		public virtual unsafe IH_SavedPicture* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(SavedPicturePointerBase another)
		{
			bool result = (nint)pointer == (nint)another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	#endregion
}
