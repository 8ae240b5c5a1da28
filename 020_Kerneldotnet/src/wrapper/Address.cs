/*
 * Exposes a native address record to the context layer through labelled read-only properties, and
 * builds such a wrapper from a database ID. Type and Discount are read through Module1 accessors
 * on the held pointer each time they are accessed. Fullname and FullnamePartner combine the
 * first-name and last-name properties. GetAddressByID looks the record up, allocates a new
 * 1152-byte native object, initialises it through Module1.uzf and passes it to Module1.uze
 * together with the looked-up record. It then calls Module1.uzd on that record and wraps the new
 * object.
 */
using Kernel.dotnet;
using System;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 1, DefaultLabel = "Address")]
	public partial class Address : NativeAddress
	{
		public unsafe Address(H_Address* t) : base(t) { }
		[ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
		public unsafe AddressType Type
		{
			get
			{
				// Dereferences the byte returned by Module1.uyi and casts it to AddressType, so
				// any byte value comes through, even one with no named member.
				byte result = *Module1.uyi(pointer);
				// GC.KeepAlive keeps this wrapper reachable until the native read has returned.
				GC.KeepAlive(this);
				return (AddressType)result;
			}
		}

		[ContextProperty(TranslateID = 6, DefaultLabel = "Fullname")]
		public unsafe string Fullname
		{
			get
			{
				// If both names are present the result is "First Last", so "X" and "Y" give "X Y".
				// If only the last name is present, it is returned alone. Otherwise Firstname is
				// returned, which may itself be null or empty.
				if (!string.IsNullOrEmpty(Firstname) && !string.IsNullOrEmpty(Lastname))
				{
					string result = string.Format("{0} {1}", Firstname, Lastname);
					GC.KeepAlive(this);
					return result;
				}
				if (!string.IsNullOrEmpty(Lastname))
				{
					GC.KeepAlive(this);
					return Lastname;
				}
				GC.KeepAlive(this);
				return Firstname;
			}
		}

		[ContextProperty(TranslateID = 968, DefaultLabel = "Fullname (partner)")]
		public unsafe string FullnamePartner
		{
			get
			{
				// Same rule, applied to the partner's first and last names.
				if (!string.IsNullOrEmpty(FirstnamePartner) && !string.IsNullOrEmpty(LastnamePartner))
				{
					string result = string.Format("{0} {1}", FirstnamePartner, LastnamePartner);
					GC.KeepAlive(this);
					return result;
				}
				if (!string.IsNullOrEmpty(LastnamePartner))
				{
					GC.KeepAlive(this);
					return LastnamePartner;
				}
				GC.KeepAlive(this);
				return FirstnamePartner;
			}
		}

		[ContextProperty(TranslateID = 113, DefaultLabel = "Discount")]
		public unsafe double Discount
		{
			get
			{
				double result = Module1.uxt(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe static Address GetAddressByID(DbIdHandle* addressId)
		{
			HP_Address* ptr = Module1.uzg(Module1.uza(), addressId, Module1.NoError());
			H_Address* address;
			H_Address* memory;
			// When the lookup returns null, the method returns null and allocates nothing.
			if (ptr != null)
			{
				memory = (H_Address*)Module1.@new(1152uL);
				bool constructed = false;
				// If Module1.uzf throws, constructed stays false and the finally block passes the
				// 1152 bytes back to Module1.delete. A null allocation instead sets address to
				// null, and that null is passed on.
				try
				{
					if (memory != null)
					{
						address = Module1.uzf(memory);
						constructed = true;
					}
					else
					{
						address = (H_Address*)null;
						constructed = true;
					}
				}
				finally
				{
					if (!constructed)
					{
						Module1.delete(memory, 1152uL);
					}
				}
				// Module1.uze receives the new object and the looked-up record. Module1.uzd is
				// then called on the record, cast to PtObject, with 0. Release on the returned
				// Address runs Module1.uzb and Module1.delete on the new object.
				Module1.uze(address, ptr, Module1.NoError());
				Module1.uzd((PtObject*)ptr, 0L);
				return new Address(address);
			}
			return null;
		}
	}
}
