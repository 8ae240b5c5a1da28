/*
 * Wraps one address record for the manager. The constructor allocates a native type-id buffer, and
 * DbTypeId copies values into and out of it. GetAddressFromDb builds a native address from that
 * buffer. Name and NameFirstName are plain managed fields that RefreshName and Reload update
 * through a write-then-read round trip on the base class. Dispose frees the buffer and then always
 * disposes the base class.
 */
using System;
using Velranex;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Runtime.ExceptionServices;

using H3d;

// Step 7 - class that correspond to the edited object
public class HN_Address : HN_EditedObject
{
	/// <summary>
	/// Owned native buffer. It is allocated in the constructor and freed by both release paths, so
	/// it must not be touched after Dispose.
	/// </summary>
	private unsafe H_DbTypeId* m_pAddressDbTypeIdReference;

	private string m_sName;

	private string m_sNameFirstName;

	/// <summary>
	/// An address record of the manager: its reference in the address table is a new native
	/// type id (72 bytes, freed with the same size), set through DbTypeId or Code.
	/// </summary>
	public unsafe HN_Address(HN_Manager aManager)
		: base("", null, "", CCS_pt_type.PT_ADRESS, aManager)
	{
		m_pAddressDbTypeIdReference = (H_DbTypeId*)global::Module1.@new(72UL);
		m_sName = "";
		m_sNameFirstName = "";
	}

	private unsafe void ReleaseOnFinalize()
	{
		global::Module1.delete(m_pAddressDbTypeIdReference, 72UL);
        GC.KeepAlive(this);
	}

	private unsafe void ReleaseOnDispose()
	{
		global::Module1.delete(m_pAddressDbTypeIdReference, 72UL);
        GC.KeepAlive(this);
	}

	public unsafe H_Address* GetAddressFromDb()
	{
		H_Address* result;
		// This 1152-byte block is freed here only if the call that fills it throws; on success it
		// is not freed by this method.
		H_Address* ptr = (H_Address*)global::Module1.@new(1152UL);
		try
		{
			// A failed allocation gives a null result instead of making the call.
			result = ptr != null ? global::Module1.nce(ptr, (H_DbId*)this.m_pAddressDbTypeIdReference) : null;
		}
		catch
		{
			global::Module1.delete((void*)ptr, 1152UL);
			throw;
		}
		global::Module1.ncd(result);
        // KeepAlive holds this object until the native calls have finished, so the finalizer
        // cannot free the type-id buffer while it is still being read.
        GC.KeepAlive(this);
		return result;
	}

	/// <summary>
    /// name of the contact
    /// </summary>
    public string Name
    {
        get
        {
            return this.m_sName;
        }
        set
        {
            this.m_sName = value;
        }
    }

	[SpecialName]
	public unsafe H_DbTypeId* get_DbTypeId(H_DbTypeId* dbtid)
	{
		// Copies into storage the caller supplies and returns that same pointer.
		global::Module1.ncg(dbtid, this.m_pAddressDbTypeIdReference);
		return dbtid;
	}

	[SpecialName]
	public unsafe void set_DbTypeId(H_DbTypeId* dbtid)
	{
		global::Module1.ncf(this.m_pAddressDbTypeIdReference, dbtid);
		GC.KeepAlive(this);
	}

    public string NameFirstName
    {
        get
        {
            return this.m_sNameFirstName;
        }
        set
        {
            this.m_sNameFirstName = value;
        }
    }

	public unsafe void Reload()
	{
		this.WritePropertyToCCSObject();
		this.ReadPropertyFromCCSObject();
	}

	public unsafe void RefreshName(string aCode, [MarshalAs(UnmanagedType.U1)] bool bRefreshJobRootList)
	{
		// The old name is kept so the manager is told only when the reload changes it. For
		// example, "Smith" becoming "Smyth" passes aCode and "Smyth" to the job list, while an
		// unchanged name skips the call. A null old name always counts as changed.
		string name = this.m_sName;
		this.Code = aCode;
		this.WritePropertyToCCSObject();
		this.ReadPropertyFromCCSObject();
		if (this.m_pManager != null && bRefreshJobRootList && (name == null || name != this.m_sName))
		{
			this.m_pManager.RefreshCustomerNameInJobList(aCode, this.m_sName);
		}
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				this.ReleaseOnDispose();
			}
			finally
			{
				// The base Dispose sits in finally, so the base object is disposed even if freeing
				// the native buffer throws.
				base.Dispose(true);
			}
			return;
		}
		try
		{
			this.ReleaseOnFinalize();
		}
		finally
		{
			base.Dispose(false);
		}
	}
}
