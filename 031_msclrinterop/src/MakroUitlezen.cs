/*
 * Wraps native objects for managed callers. Each HN_ class reaches a native pointer, either its
 * own field or the Pointer it inherits, and its string properties return Module1.mn applied to an
 * address computed from that pointer. The disposing and non-disposing paths of every Dispose(bool)
 * end in a native release. The collection classes derive from List of those wrappers, keep a
 * native pointer beside the managed items, and make native calls in ReleaseNative only when
 * _iscomposition is set. Support types marshal strings into unmanaged memory, dispose a list of
 * cleanup objects, report module load failures with a nested exception, and run registered
 * handlers when the domain unloads or the process exits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;
using Kernel.dotnet.TelriviaTreatment;
using Kernel.dotnet.MacroTreatment;
using Kernel.dotnet.Treatment;

namespace msclr.interop
{

	/// <summary>
	/// Common base of the marshaling helpers below. Its one flag is static, so every derived type
	/// shares a single value rather than holding one per instance.
	/// </summary>
	internal class context_node_base
	{
		public static bool _Needs_Context = true;
	}

	/// <summary>
	/// Holds one native pointer and passes it to Module1.un when disposed. The explicit path makes
	/// the call directly and the other path goes through ReleaseNative, so both make the same call.
	/// </summary>
	internal class NativePointerOwner : context_node_base, IDisposable
	{
		private unsafe void ReleaseNative()
		{
			Module1.un(_ptr);
			// Keeps the instance reachable until after the native call, so the collector cannot
			// reclaim it while _ptr is still being passed out.
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Module1.un(_ptr);
				GC.KeepAlive(this);
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			// The native side has already been released explicitly, so the runtime is told not to
			// finalize this instance afterwards.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe sbyte* _ptr;
	}

	/// <summary>
	/// Copies a managed string into unmanaged memory as UTF-16 and lends that address to native
	/// code until this object is disposed.
	/// </summary>
	internal class HGlobalStringMarshaler : context_node_base, IDisposable
	{
		public unsafe HGlobalStringMarshaler(char** _to_object, string _from_object)
		{
			// For a null string this returns IntPtr.Zero. The caller's slot then receives a null
			// pointer and ReleaseNative later frees nothing.
			IntPtr intPtr = Marshal.StringToHGlobalUni(_from_object);
			_ip = intPtr;
			*_to_object = (char*)_ip.ToPointer();
			GC.KeepAlive(this);
		}

		private void ReleaseNative()
		{
			// Skips the free when no block was allocated, so releasing a marshaler built from a
			// null string does nothing.
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private IntPtr _ip;
	}

	/// <summary>
	/// Gathers helper objects in _clean_up_list and disposes them together, so whoever owns the
	/// context must dispose it to release what it gathered.
	/// </summary>
	internal class marshal_context : IDisposable
	{
		private void CleanUp()
		{
			// Walks the list head first. Entries that are not IDisposable are skipped silently,
			// and an exception thrown by one Dispose stops the walk before the later entries.
			LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					IDisposable disposable = enumerator.Current as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				while (enumerator.MoveNext());
			}
			GC.KeepAlive(this);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Cleanup runs only on the explicit path. On the finalizer path the listed objects are
			// left to their own finalization.
			if (disposing)
			{
				CleanUp();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Readonly, so the list object itself is fixed for the context's lifetime while its
		/// contents can still change.
		/// </summary>
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
	}
}

namespace Kernel.dotnet.TelriviaTreatment
{

	public partial class HN_Telrivia_Simplified : IDisposable
	{
		/// <summary>
		/// Treats Pointer as the address of a stored Telrivia_Simplified pointer and returns the
		/// stored value, not Pointer itself.
		/// </summary>
		public unsafe Telrivia_Simplified* getPointer
		{
			get
			{
				Telrivia_Simplified* result = *(Telrivia_Simplified**)Pointer;
				GC.KeepAlive(this);
				return result;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches call ReleaseNative, so the native side is released whether Dispose()
			// or a finalizer-style call with false arrives here.
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Protected, so the derived macro and treatment wrappers reach the same native handle that
		/// getPointer reads.
		/// </summary>
		protected unsafe std.i* Pointer;

		public int telriviaType;
	}
}

namespace Kernel.dotnet.MacroTreatment
{

	public partial class HN_Type_IO : IDisposable
	{
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe std.bg* _Type_IO;
	}

	public partial class HN_Type_Variable : IDisposable
	{
		public unsafe string Name
		{
			get
			{
				// Reads a long from the first 8 bytes of the native object and adds 16. If those
				// bytes hold 0x2000, Module1.mn receives 0x2010. Type and Expression use 48 and 80
				// the same way.
				string result = Module1.mn(*(long*)_Type_Variable + 16L);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string Type
		{
			get
			{
				string result = Module1.mn(*(long*)_Type_Variable + 48L);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string Expression
		{
			get
			{
				string result = Module1.mn(*(long*)_Type_Variable + 80L);
				GC.KeepAlive(this);
				return result;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe std.bh* _Type_Variable;
	}

	public partial class HN_Type_XRef_Simplified : IDisposable
	{
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe std.bi* _Type_XRef_Simplified;
	}

	public partial class HN_Type_XRefs : IDisposable
	{
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe std.bj* _Type_XRefs;

		public XRefCollection XRef;
	}

	public partial class HN_Type_Variables : IDisposable
	{
		public unsafe string ExprX
		{
			get
			{
				// Same scheme as the single-variable properties, but with an offset of 8 added to
				// the long stored at the start of _Type_Variables.
				string result = Module1.mn(*(long*)_Type_Variables + 8L);
				GC.KeepAlive(this);
				return result;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe std.bk* _Type_Variables;

		/// <summary>
		/// Ten fixed public slots, Variable0 to Variable9, sit alongside IO and VariableList. This
		/// class declares them but assigns none of them.
		/// </summary>
		public HN_Type_Variable Variable0;

		public HN_Type_Variable Variable1;

		public HN_Type_Variable Variable2;

		public HN_Type_Variable Variable3;

		public HN_Type_Variable Variable4;

		public HN_Type_Variable Variable5;

		public HN_Type_Variable Variable6;

		public HN_Type_Variable Variable7;

		public HN_Type_Variable Variable8;

		public HN_Type_Variable Variable9;

		public HN_Type_IO IO;

		public VariableCollection VariableList;
	}
}

namespace Kernel.dotnet.MacroTreatment
{

	public partial class HN_Type_Info_Macro_Simplified : TelriviaTreatment.HN_Telrivia_Simplified
	{
		public unsafe string IPrefixId
		{
			get
			{
				// The four info properties add different offsets to the stored long: IName 16,
				// IPrefixId 48, IPosition 80 and IProfile 112.
				string result = Module1.mn(*(long*)_InfoMacro + 48L);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string IName
		{
			get
			{
				string result = Module1.mn(*(long*)_InfoMacro + 16L);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string IPosition
		{
			get
			{
				string result = Module1.mn(*(long*)_InfoMacro + 80L);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string IProfile
		{
			get
			{
				string result = Module1.mn(*(long*)_InfoMacro + 112L);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Uses the same address as the getter, 112 past the stored value, so reads and
				// writes of IProfile target one native location.
				Module1.StdStringAssign(*(long*)_InfoMacro + 112L, value);
				GC.KeepAlive(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Releases this class's native part first, then the base's. Each finally makes
			// base.Dispose run even if ReleaseNative throws, and also after the return inside the
			// try.
			if (disposing)
			{
				try
				{
					ReleaseNative();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				ReleaseNative();
			}
			finally
			{
				base.Dispose(false);
			}
		}

		private unsafe std.bl* _InfoMacro;
	}

	public partial class HN_Type_Treatments : IDisposable
	{
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe std.bm* _Type_Treatments;

		public TreatmentCollection Bewerking;
	}
}

namespace Kernel.dotnet.MacroTreatment
{

	public partial class HN_Type_Makro_Simplified : TelriviaTreatment.HN_Telrivia_Simplified
	{
		/// <summary>
		/// Only this property has a setter. Replacing the value does not dispose the
		/// HN_Type_Treatments object it held before.
		/// </summary>
		public HN_Type_Treatments Bewerkingen
		{
			get
			{
				return _Bewerkigen;
			}
			set
			{
				_Bewerkigen = value;
			}
		}

		public HN_Type_XRefs Xrefs
		{
			get
			{
				return _XRefs;
			}
		}

		public HN_Type_Info_Macro_Simplified Info
		{
			get
			{
				return _Info;
			}
		}

		public HN_Type_Variables Variables
		{
			get
			{
				return _Variables;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the base release runs here. The objects behind Bewerkingen, Xrefs, Info and
			// Variables are not disposed by this method and need their own Dispose calls.
			if (disposing)
			{
				base.Dispose(true);
				return;
			}
			base.Dispose(false);
		}

		private HN_Type_Treatments _Bewerkigen;

		private HN_Type_Info_Macro_Simplified _Info;

		private HN_Type_Variables _Variables;

		private HN_Type_XRefs _XRefs;
	}
}

namespace Kernel.dotnet.Treatment
{

	public partial class HN_Type_Macro_DepthTable_Simplified : IDisposable
	{
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe std.al* _typeMacro_DepthTable;
	}

	public partial class HN_Type_Bewerking_Simplified : TelriviaTreatment.HN_Telrivia_Simplified
	{
		/// <summary>
		/// Adds no native state of its own, so disposing forwards the same flag to the base class,
		/// which releases Pointer's native side.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				base.Dispose(true);
				return;
			}
			base.Dispose(false);
		}

		public DepthTableCollection DepthTable;
	}

	public partial class DepthTableCollection : List<HN_Type_Macro_DepthTable_Simplified>, IDisposable
	{
		/// <summary>
		/// Stores the native pointer before update() runs, so update sees it. It also leaves
		/// _iscomposition false, so by default ReleaseNative makes no native calls and the pointer
		/// passed in is not freed here.
		/// </summary>
		public unsafe DepthTableCollection(std.am* n)
		{
			native = n;
			_iscomposition = false;
			update();
		}

		private unsafe void ReleaseNative()
		{
			// Only when the flag is set: passes native to Module1.mu, then, if it is non-null, to
			// Module1.my and to Module1.delete with 24.
			if (_iscomposition)
			{
				Module1.mu(native);
				std.am* ptr = native;
				if (ptr != null)
				{
					Module1.my(ptr);
					Module1.delete(ptr, 24U);
				}
			}
			GC.KeepAlive(this);
		}

		private void Destroy()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Redeclares the indexer with only a getter, so code typed as this collection cannot
		/// assign by index. An index outside 0 to Count-1 throws ArgumentOutOfRangeException from
		/// List.
		/// </summary>
		public virtual HN_Type_Macro_DepthTable_Simplified this[int index]
		{
			get
			{
				return base[index];
			}
		}

		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Empties the managed list first, then passes native to Module1.mu. The removed wrappers
		/// are not disposed by this call.
		/// </summary>
		public virtual unsafe void Clear()
		{
			base.Clear();
			Module1.mu(native);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Remove(HN_Type_Macro_DepthTable_Simplified item)
		{
			// IndexOf returns the first equal item, so with duplicates only that one is removed.
			// Only the managed list changes, and the result reports whether a match was found.
			int itemIndex = base.IndexOf(item);
			if (itemIndex >= 0)
			{
				base.RemoveAt(itemIndex);
			}
			return itemIndex >= 0;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The explicit path reaches ReleaseNative through Destroy and the other path calls it
			// directly, so the same release runs either way.
			if (disposing)
			{
				Destroy();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		protected unsafe std.am* native;

		/// <summary>
		/// Decides whether ReleaseNative touches native memory at all. Code that sets it to true
		/// makes this collection responsible for freeing native.
		/// </summary>
		protected bool _iscomposition;
	}
}

namespace Kernel.dotnet.Treatment
{

	public partial class XRefCollection : List<MacroTreatment.HN_Type_XRef_Simplified>, IDisposable
	{
		/// <summary>
		/// Same structure as DepthTableCollection, but the native calls are Module1.om on Clear,
		/// and Module1.om, Module1.ov and Module1.delete on release.
		/// </summary>
		public unsafe XRefCollection(std.bn* n)
		{
			native = n;
			_iscomposition = false;
			update();
		}

		private unsafe void ReleaseNative()
		{
			if (_iscomposition)
			{
				Module1.om(native);
				std.bn* ptr = native;
				if (ptr != null)
				{
					Module1.ov(ptr);
					Module1.delete(ptr, 24U);
				}
			}
			GC.KeepAlive(this);
		}

		private void Destroy()
		{
			ReleaseNative();
		}

		public virtual MacroTreatment.HN_Type_XRef_Simplified this[int index]
		{
			get
			{
				return base[index];
			}
		}

		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		public virtual unsafe void Clear()
		{
			base.Clear();
			Module1.om(native);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Remove(MacroTreatment.HN_Type_XRef_Simplified item)
		{
			int itemIndex = base.IndexOf(item);
			if (itemIndex >= 0)
			{
				base.RemoveAt(itemIndex);
			}
			return itemIndex >= 0;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		protected unsafe std.bn* native;

		protected bool _iscomposition;
	}
}

namespace Kernel.dotnet.Treatment
{

	public partial class VariableCollection : List<MacroTreatment.HN_Type_Variable>, IDisposable
	{
		/// <summary>
		/// Same structure as DepthTableCollection, but the native calls are Module1.os on Clear,
		/// and Module1.os, Module1.oz and Module1.delete on release.
		/// </summary>
		public unsafe VariableCollection(std.bo* n)
		{
			native = n;
			_iscomposition = false;
			update();
		}

		private unsafe void ReleaseNative()
		{
			if (_iscomposition)
			{
				Module1.os(native);
				std.bo* ptr = native;
				if (ptr != null)
				{
					Module1.oz(ptr);
					Module1.delete(ptr, 24U);
				}
			}
			GC.KeepAlive(this);
		}

		private void Destroy()
		{
			ReleaseNative();
		}

		public virtual MacroTreatment.HN_Type_Variable this[int index]
		{
			get
			{
				return base[index];
			}
		}

		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		public virtual unsafe void Clear()
		{
			base.Clear();
			Module1.os(native);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Remove(MacroTreatment.HN_Type_Variable item)
		{
			int itemIndex = base.IndexOf(item);
			if (itemIndex >= 0)
			{
				base.RemoveAt(itemIndex);
			}
			return itemIndex >= 0;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		protected unsafe std.bo* native;

		protected bool _iscomposition;
	}

	public partial class TreatmentCollection : List<HN_Type_Bewerking_Simplified>, IDisposable
	{
		/// <summary>
		/// Same structure as DepthTableCollection, but the native calls are Module1.op on Clear,
		/// and Module1.op, Module1.ox and Module1.delete on release.
		/// </summary>
		public unsafe TreatmentCollection(std.bp* n)
		{
			native = n;
			_iscomposition = false;
			update();
		}

		private unsafe void ReleaseNative()
		{
			if (_iscomposition)
			{
				Module1.op(native);
				std.bp* ptr = native;
				if (ptr != null)
				{
					Module1.ox(ptr);
					Module1.delete(ptr, 24U);
				}
			}
			GC.KeepAlive(this);
		}

		private void Destroy()
		{
			ReleaseNative();
		}

		public virtual HN_Type_Bewerking_Simplified this[int index]
		{
			get
			{
				return base[index];
			}
		}

		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		public virtual unsafe void Clear()
		{
			base.Clear();
			Module1.op(native);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Remove(HN_Type_Bewerking_Simplified item)
		{
			int itemIndex = base.IndexOf(item);
			if (itemIndex >= 0)
			{
				base.RemoveAt(itemIndex);
			}
			return itemIndex >= 0;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		protected unsafe std.bp* native;

		protected bool _iscomposition;
	}
}

namespace b
{

	/// <summary>
	/// Serializable exception for a module that failed to load. Its protected constructor lets the
	/// serializer rebuild it from stored data.
	/// </summary>
	[Serializable]
	internal class ModuleLoadException : Exception
	{

		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
		{
		}

		public ModuleLoadException(string message) : base(message)
		{
		}

		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
	}

	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{

		/// <summary>
		/// Reads the entry under the key "NestedException", the same key GetObjectData writes.
		/// Renaming it on one side only would lose the nested exception across serialization.
		/// </summary>
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			string name = "NestedException";
			Type typeFromHandle = typeof(System.Exception);
			NestedException = (System.Exception)info.GetValue(name, typeFromHandle);
			GC.KeepAlive(this);
		}

		public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}

		public System.Exception NestedException
		{
			get
			{
				return _nestedException;
			}
			set
			{
				_nestedException = value;
			}
		}

		public override string ToString()
		{
			// Fills the four format slots in order: runtime type, message, inner exception text
			// and nested exception text, each null replaced by an empty string.
			object[] array = new object[4];
			array[0] = base.GetType();
			array[1] = ((Message != null) ? Message : string.Empty);
			int innerExceptionIndex = 2;
			string text;
			if (InnerException == null)
			{
				text = string.Empty;
			}
			else
			{
				text = InnerException.ToString();
			}
			array[innerExceptionIndex] = text;
			int nestedExceptionIndex = 3;
			string text2;
			if (NestedException == null)
			{
				text2 = string.Empty;
			}
			else
			{
				text2 = NestedException.ToString();
			}
			array[nestedExceptionIndex] = text2;
			// For Message "load failed" with no inner or nested exception, the output starts with
			// a newline, then the type name, ": load failed", and two empty sections between the
			// start and end markers.
			string result = string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", array);
			GC.KeepAlive(this);
			return result;
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			string name = "NestedException";
			System.Exception nestedException = NestedException;
			Type typeFromHandle = typeof(System.Exception);
			info.AddValue(name, nestedException, typeFromHandle);
			GC.KeepAlive(this);
		}

		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		private System.Exception _nestedException;
	}

	/// <summary>
	/// A Stack of EventHandler delegates that run together when the domain unloads or the process
	/// exits. All access goes through the shared static lock.
	/// </summary>
	internal class ModuleUninitializer : Stack
	{
		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
				// Prepares the handler ahead of time so that running it later during unload needs
				// no further preparation.
				RuntimeHelpers.PrepareDelegate(handler);
				base.Push(handler);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(ModuleUninitializer.@lock);
				}
			}
		}

		[SecurityCritical]
		[PrePrepareMethod]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
				// A Stack enumerates from the top, so handlers run in reverse order of
				// registration: if A is added before B, B runs first. An exception from one
				// handler skips those below it, though the finally still releases the lock.
				IEnumerator enumerator = GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						((EventHandler)enumerator.Current)(source, arguments);
					}
				}
				finally
				{
					IDisposable disposable;
					if ((disposable = (enumerator as IDisposable)) != null)
					{
						disposable.Dispose();
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(ModuleUninitializer.@lock);
				}
			}
		}

		[SecurityCritical]
		static ModuleUninitializer()
		{
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			// The same handler is subscribed to both DomainUnload and ProcessExit, so the
			// registered handlers run on whichever of the two events is raised.
			EventHandler eventHandler = new EventHandler(SingletonDomainUnload);
			AppDomain.CurrentDomain.DomainUnload += eventHandler;
			AppDomain.CurrentDomain.ProcessExit += eventHandler;
		}

		private static object @lock = new object();

		/// <summary>
		/// Created by the static initializer, which runs the private constructor once and thereby
		/// subscribes the unload handler.
		/// </summary>
		internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
	}
}

/// <summary>
/// Opaque fixed-size value type. The declared Size sets how many bytes the runtime reserves, and
/// its single private field is never read here, so the bytes beyond it have no managed view. The
/// other NativeRecord types follow the same pattern with different sizes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 35)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord35
{
	private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord36
{
	private long _storage;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NativeRecord40
{

	private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 42)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord42
{
	private long _storage;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 47)]
internal struct NativeRecord47
{
	private long _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
[UnsafeValueType]
internal struct NativeRecord48
{
	private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 50)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord50
{
	private long _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 52)]
[UnsafeValueType]
internal struct NativeRecord52
{
	private long _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 53)]
[UnsafeValueType]
internal struct NativeRecord53
{
	private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord56
{
	private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 57)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord57
{
	private long _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 59)]
[UnsafeValueType]
internal struct NativeRecord59
{
	private long _storage;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct NativeRecord60
{
	private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 62)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord62
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 63)]
internal struct NativeRecord63
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 73)]
internal struct NativeRecord73
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 77)]
internal struct NativeRecord77
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 79)]
internal struct NativeRecord79
{
	private long _storage;
}

/// <summary>
/// Like the other records, but with an int field, so the first 4 of the 28 declared bytes carry a
/// name and the rest are reserved only by Size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeRecord28
{
	private int _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeRecord20
{
	private int _storage;
}
