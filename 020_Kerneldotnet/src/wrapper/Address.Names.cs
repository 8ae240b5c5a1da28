/*
 * Exposes the four name fields of the native address record as labelled report properties. Each
 * getter passes the char pointer from its Module1 call to name, which copies it into a managed
 * string and keeps the wrapper reachable until that copy is done.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
	/// <summary>The names of the address and of its partner, read from the native record.</summary>
	public partial class Address
	{
		[ContextProperty(DefaultLabel = "Firstname")]
		public unsafe string Firstname { get { return name(Module1.Address_GetFirstname(pointer)); } }

		[ContextProperty(DefaultLabel = "Lastname")]
		public unsafe string Lastname { get { return name(Module1.Address_GetLastname(pointer)); } }

		[ContextProperty(DefaultLabel = "Firstname (partner)")]
		public unsafe string FirstnamePartner { get { return name(Module1.Address_GetFirstnamePartner(pointer)); } }

		[ContextProperty(DefaultLabel = "Lastname (partner)")]
		public unsafe string LastnamePartner { get { return name(Module1.Address_GetLastnamePartner(pointer)); } }

		private unsafe string name(sbyte* text)
		{
			// Reads up to the first zero byte; a null pointer gives null, not an empty string.
			string result = Marshal.PtrToStringAnsi((IntPtr)text);
			GC.KeepAlive(this);
			return result;
		}
	}
}
