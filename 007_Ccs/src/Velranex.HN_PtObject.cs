using System;
using System.Runtime.ExceptionServices;
using H3DReadModel;
using Kernel;
using HEXAGON;
using st;
using Ccs;
using Path=HEXAGON.Path;

//! \brief	Class permettent de locker une liste de groupe
// 
//! 	Class contennat un pointeur sur un groupe et un pointeur contenant les information du lock. Cela permet de closer ces pointeurs à la destruction de la classe
//! 	pour ne pas avoir de groupe toujours lock, ce qui peut être une source d'erreur
public class HN_PtObject : IDisposable
{
	/// <summary>
	/// Holds a native lock spec for one object. The spec is released on Dispose or by the
	/// finalizer, so the object is not left locked.
	/// </summary>
	protected string m_sCode;
	protected CCS_pt_type m_eType;

	protected unsafe PermanentData* m_ptObj;
	protected unsafe PtLockSpec* m_pPLS;
	public unsafe HN_PtObject(string code, CCS_pt_type type)
	{
		this.m_sCode = code;
		this.m_eType = type;
		this.m_ptObj = null;
		PtLockSpec* pLockSpec = (PtLockSpec*)operatorIndirect.@new( 8u );
		try
		{
			// Lock-spec arguments 1015 and DEPTH_OWN_ELEMENTS are passed as given. If lockcreate
			// throws, the raw 8-byte block is freed before the exception is passed on.
			this.m_pPLS = ( pLockSpec != null ) ? HEXAGON.Path.lockcreate(pLockSpec, 1015, PtDepthMode.DEPTH_OWN_ELEMENTS) : null;
		}
		catch
		{
#pragma warning disable 618
			operatorIndirect.deleteGlobal( pLockSpec, 8u );
#pragma warning restore 618
			throw;
		}
		GC.KeepAlive(this);
	}

	~HN_PtObject()
	{
		this.Dispose(false);
	}

	//! \brief	Destroy a HN_PtObject and unlock the group if it is locked
	//  <Entry> Destructor: Free memory allocated for CCS object </Entry>
	private void ReleaseManaged()
	{
		this.ReleaseUnmanaged();
	}

	private unsafe void ReleaseUnmanaged()
	{
		// Unlocks before closing; the lock spec is freed even when no object is open.
		if (this.m_ptObj != null)
		{
			Module1.ptObject_ReleaseWithLock((PtObject*)this.m_ptObj, *this.m_pPLS);
			Module1.ptObject_DecrementLockLevel((PtObject*)this.m_ptObj, null);
			this.m_ptObj = null;
		}
#pragma warning disable 618
		operatorIndirect.deleteGlobal( this.m_pPLS, 8u );
		this.m_pPLS = null;
#pragma warning restore 618
		GC.KeepAlive(this);
	}

	//! \brief	Opens the record in the store under a lock of the given mode, with this object's
	//! 	lock spec
	//! \return	DB_AC_READ_WRITE when the record is now locked for this object, READ_ONLY when it
	//! 	could not be
	public unsafe E_DB_ACCESS Lock(int mode)
	{
		this.m_ptObj = Module1.ptObject_OpenWithLock(this.m_sCode, this.m_eType, mode, this.m_pPLS);
		GC.KeepAlive(this);
		return (this.m_ptObj != null) ? E_DB_ACCESS.DB_AC_READ_WRITE : E_DB_ACCESS.READ_ONLY;
	}

	//! \brief	Unlock a HN_PtObject
	//! \return	It return if the group has been unlocked or not
	public unsafe bool Unlock()
	{
		if (this.m_ptObj != null)
		{
			// Unlock and close leave the lock spec allocated, so the lock can be used again until
			// Dispose.
			Module1.ptObject_ReleaseWithLock((PtObject*)this.m_ptObj, *this.m_pPLS);
			Module1.ptObject_DecrementLockLevel((PtObject*)this.m_ptObj, null);
			this.m_ptObj = null;
			return true;
		}
		return false;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose( bool disposing )
	{
		if (disposing)
		{
			this.ReleaseManaged();
			return;
		}
		this.ReleaseUnmanaged();
	}
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

}
