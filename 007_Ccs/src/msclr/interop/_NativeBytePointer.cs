/*
 * Helpers for marshalling between managed and native memory. NativeBytePointer frees its native
 * byte buffer through Module1.delete_arr on either dispose path. MarshaledString copies a managed
 * string into unmanaged UTF-16 memory and frees it on dispose. marshal_context disposes every
 * IDisposable held in its cleanup list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.ExceptionServices;
namespace msclr.interop
{
	internal unsafe class context_node_base
	{
		public context_node_base(){}
		/// <summary>
		/// This static flag is shared by every class derived from context_node_base.
		/// </summary>
		public static bool _Needs_Context = true;
	}

	internal unsafe class NativeBytePointer : context_node_base, IDisposable
	{
		private sbyte* _ptr;

		private unsafe void FreeBuffer()
		{
			Module1.delete_arr(_ptr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose(bool A_0)
		{
			if (A_0)
			{
				Module1.delete_arr(_ptr);
				GC.KeepAlive(this);
			}
			else
			{
				FreeBuffer();
			}
		}

		public unsafe void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	internal unsafe class MarshaledString : context_node_base, IDisposable
	{
		private IntPtr _ip;

		/// <summary>
		/// The address of the new buffer is written through _to_object, so that native pointer is
		/// valid only until this object is disposed. A null string gives IntPtr.Zero and so a null
		/// char pointer.
		/// </summary>
		public unsafe MarshaledString(char** _to_object, string _from_object)
		{
			IntPtr intPtr = Marshal.StringToHGlobalUni(_from_object);
			_ip = intPtr;
			*_to_object = (char*)_ip.ToPointer();
			GC.KeepAlive(this);
		}

		private unsafe void FreeNativeString()
		{
			// The zero check skips freeing when the source string was null.
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool A_0)
		{
			if (A_0)
			{
				FreeNativeString();
			}
			else
			{
				FreeNativeString();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	internal unsafe class marshal_context : IDisposable
	{
		public class ReservedSlotOne
		{
			public ReservedSlotOne(){}

		}

		public class ReservedSlotTwo
		{
			public ReservedSlotTwo(){}

		}

		public class ReservedSlotThree
		{
			public ReservedSlotThree(){}

		}
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		public marshal_context(){}

		/// <summary>
		/// Entries are disposed in the order they were added, and entries that are not IDisposable
		/// are skipped.
		/// </summary>
		private void CleanUp()
		{
			IDisposable disposable;
			LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				disposable = enumerator.Current as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}

		protected virtual void Dispose(bool A_0)
		{
			if (A_0)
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
	}
}
