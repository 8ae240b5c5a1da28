/*
 * Wraps a native address with two pointer fields that normally hold the same address:
 * hAddressPointer, as kept by the managed side, and pointer, as used by every accessor. The
 * parameterless constructor builds a fresh native address, the pointer constructor adopts an
 * existing one, and Init copies hAddressPointer back into pointer. Duplicate deep-copies another
 * wrapper's address and returns a new wrapper. The properties read and write native fields through
 * accessor calls, and SaveToDB hands the address to the native save.
 */
using System;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet
{

public partial class H_AddressPtr
	{
	public unsafe void * hAddressPointer; // This is the pointer maintained by c#
	public unsafe H_Address* pointer; // This is the original pointer for corresponding kernel element

		/* public constructors */
		public unsafe H_AddressPtr()
		{
			this.pointer = null;
			// Raw memory comes from @new and the native constructor hin runs on it; if the
			// allocation returns null, both fields stay null.
			H_Address* pTheCopy1 = (H_Address*)Module1.@new(1152);
			H_Address* pTheCopy0;
			try
				{
					pTheCopy0 = (pTheCopy1 != null) ? Module1.hin(pTheCopy1) : null;
				}
			catch
				{
					// If the constructor throws, the block is returned with the same size used to
					// allocate it, and then the exception continues.
					Module1.delete((void *)(pTheCopy1), 1152);
					throw;
				}

			this.hAddressPointer = pTheCopy0;
			this.pointer = pTheCopy0;
		}
		public unsafe H_AddressPtr(void * c)
		{
			this.pointer = null;
			this.hAddressPointer = c;
			this.pointer = (H_Address*)c;
		}

		/* public members */
		public unsafe void Init()
		{
			// Only needed when hAddressPointer was changed directly, since both constructors
			// already set pointer.
			this.pointer = (H_Address*)hAddressPointer;
		}
		public unsafe H_AddressPtr Duplicate(H_AddressPtr c)
		{
			H_Address* pTheCopy1 = (H_Address*)Module1.@new(1152);
			H_Address* pTheCopy0;
			try
				{
					// Copies from c.hAddressPointer, not from this, so the wrapper the method is
					// called on plays no part in the result.
					pTheCopy0 = (pTheCopy1 != null) ? Module1.hin(pTheCopy1, (H_Address*)c.hAddressPointer) : null;
				}
			catch
				{
					Module1.delete((void *)(pTheCopy1), 1152);
					throw;
				}

			// The database id is then set explicitly from the source, using the same jaldenor and
			// hhw pair that the DbId property uses.
			Module1.hhw(pTheCopy0, Module1.jaldenor((H_Address*)c.hAddressPointer));
			GC.KeepAlive(this);

			return new H_AddressPtr(pTheCopy0);
		}
		public unsafe byte CountryIndex
		{
			get
			{
				// The accessor returns the address of the native byte, so reads here and writes in
				// the setter go straight to native memory.
				byte Return_0 =  * Module1.hha(this.pointer);
			GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				* Module1.hha(this.pointer) = value;
				GC.KeepAlive(this);

			}
		}
		public unsafe byte Type0
		{
			get
			{
				byte Return_0 =  * Module1.hhe(this.pointer);
			GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				* Module1.hhe(this.pointer) = value;
				GC.KeepAlive(this);

			}
		}
		public unsafe bool IsAlvetecAddress
		{
			get
			{
				bool Return_0 = Module1.hhx(this.pointer);
				 GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				Module1.hhy(this.pointer, value);
				 GC.KeepAlive(this);

			}
		}
		public unsafe double Discount
		{
			get
			{
				double Return_0 = Module1.hgk(this.pointer);
			GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				Module1.hgl(this.pointer, value);
				GC.KeepAlive(this);

			}
		}
		public unsafe byte SalutationIndex1
		{
			get
			{
				byte Return_0 =  * Module1.hgu(this.pointer);
			GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				* Module1.hgu(this.pointer) = value;
				GC.KeepAlive(this);

			}
		}
		public unsafe byte SalutationIndex2
		{
			get
			{
				byte Return_0 =  * Module1.hgv(this.pointer);
			GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				* Module1.hgv(this.pointer) = value;
				GC.KeepAlive(this);

			}
		}
		public unsafe H_DbIdPtr DbId
		{
			get
			{
				// Each read builds a new H_DbIdPtr over the native id's address.
				H_DbIdPtr Return_0 = new H_DbIdPtr(Module1.jaldenor(this.pointer));
			GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				Module1.hhw(this.pointer, value.ToPointer());
				GC.KeepAlive(this);
			}
		}
		public unsafe int BrandID
		{
			get
			{
				int Return_0 = Module1.hhz(this.pointer);
				 GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				Module1.hia(this.pointer, value);
				 GC.KeepAlive(this);

			}
		}
		public unsafe bool IsCustomerInstaller
		{
			get
			{
				bool Return_0 = Module1.hib(this.pointer);
						GC.KeepAlive(this);

				return Return_0;
			}
			set
			{
				Module1.hic(this.pointer, value);
				 GC.KeepAlive(this);

			}
		}
		public unsafe bool SaveToDB()
		{
			bool Return_0 = Module1.hil(this.pointer);
				 GC.KeepAlive(this);

			return Return_0;
		}
	}

}
