/*
 * Wraps a native job record named by a job id. JobP opens the stored job under a lock spec on
 * first use, or creates one when the store has none, then copies a working job out of it. Saving
 * writes the working job back into the stored job and saves that. Teardown frees the working job
 * first, then unlocks and closes the stored job, then frees the lock spec. The exception builds a
 * translated message from an error code and an id, the job list clears itself on dispose, and the
 * length article only holds a pointer that it never frees.
 */
using System;
using System.Runtime.InteropServices;

using Kernel.dotnet.Translation;

namespace Ccs
{
public partial class HN_JobHandler:IDisposable
{
	/// <summary>
	/// Set only when the stored job was created rather than opened; DeletePoetJob then skips the
	/// unlock step.
	/// </summary>
	bool m_bNewJob;
	string m_sJobId;

	/// <summary>
	/// Created in the constructor and used both to open and to unlock the stored job, so
	/// DeletePtLockSpec runs after DeletePoetJob.
	/// </summary>
	unsafe PtLockSpec* m_pPtLockSpec;
	unsafe HP_Job* m_pPoetJob;
	unsafe H_Job* m_pJob;
	
	public unsafe HN_JobHandler(String sJobId)
	{
		m_bNewJob=false;
		m_sJobId=sJobId;
		m_pPtLockSpec=
		 Module1.Create__Pf_PtLockSpec__S_8();
		// Nothing is opened here; the first call to JobP opens it.
		m_pPoetJob=null;
		m_pJob=null;
	}



	private unsafe void DestroyHandler()
	{	
		DeleteJob();
		DeletePoetJob();
		DeletePtLockSpec();
	}



	private unsafe void FinalizeHandler()
	{		
		DeleteJob();
		DeletePoetJob();
		DeletePtLockSpec();
	}
	


	public unsafe void SaveIntoDb()
	{
		// Goes through JobP, so a handler whose job was never touched still opens or creates it
		// before saving.
		Save(JobP());
	}
	
	/// <summary>
	/// Each read builds a new item list from the working job, and the caller gets the pointer;
	/// KeepAlive keeps the handler reachable until the native call returns.
	/// </summary>
	public unsafe H_JobItemList* JobItems{get{H_JobItemList* _retval_=Module1.Create__Pf_H_JobItemList__Ot_HP_Job(JobP());GC.KeepAlive(this);return _retval_;}}
	
	/// <summary>
	/// Caches the job. For example, if the store holds no job for the id, the first call creates
	/// one, sets m_bNewJob, and copies the working job; later calls return the cached m_pJob.
	/// </summary>
	private unsafe H_Job* JobP()
	{
		if (m_pJob==null)
		{
			HP_Job* pPoetJob=OpenPoetJob();
			if (pPoetJob==null)
			    pPoetJob=OpenNewCreatedPoetJob();
			m_pPoetJob=pPoetJob;
			m_pJob=OpenJob(pPoetJob);
		}
		
		return m_pJob;
	}
	/// <summary>
	/// Opens or creates the job each time, but stores the result neither in m_pPoetJob nor as a
	/// working job.
	/// </summary>
	private unsafe HP_Job* PoetJobP()
	{
		HP_Job* pPoetJob=OpenPoetJob();
		if (pPoetJob==null)
		    pPoetJob=OpenNewCreatedPoetJob();
		return pPoetJob;
	}
	
	private unsafe void Save(H_Job* pJob)
	{
		// Copies the working job into the stored one before it is saved. m_pPoetJob is set here
		// because callers reach this through JobP.
		Module1.Set__S_00020HP_Job__Refa_H_Job(m_pPoetJob,pJob);
		Save(m_pPoetJob);
	}
	// The stored job of m_sJobId, opened through the kernel and locked with the handler's lock spec;
	// null when the store holds none.
	private unsafe HP_Job* OpenPoetJob()
	{
		return Module1.Open__Pf_HP_Job__S_PtLockSpec(m_sJobId, m_pPtLockSpec);
	}
	// A new stored job under m_sJobId, for a job that the store does not hold yet.
	private unsafe HP_Job* OpenNewCreatedPoetJob()
	{
		m_bNewJob=true;
		return Module1.Create__Pf_HP_Job__S(m_sJobId);
	}
	// The working job copied out of the stored one.
	private unsafe H_Job* OpenJob(HP_Job* pPoetJob)
	{
		return Module1.Get__Pf_H_Job__Ot_HP_Job(pPoetJob);
	}
	private unsafe void Save(HP_Job* pPoetJob)
	{
		// A null stored job is skipped without saving.
		if (pPoetJob!=null)
			Module1.Save__S_00020_Hpt_object((PtObject*)pPoetJob);
	}
	private unsafe void DeleteJob()
	{
		if (m_pJob!=null)
		{
			Module1.delete((void*)m_pJob, sizeof(H_Job));
			m_pJob=null;
		}
	}
	private void Cleanup()
	{
		DeleteJob();
		DeletePoetJob();
		DeletePtLockSpec();
	}
	private void CleanupPoetJob()
	{
		DeleteJob();
		DeletePoetJob();
	}
	
	private unsafe void DeletePtLockSpec()
	{
		PtLockSpec* pPtLockSpec=m_pPtLockSpec;
		if (pPtLockSpec!=null)
		{
			Module1.delete((void*)pPtLockSpec, 8);
			m_pPtLockSpec=null;
		}
	}
	private unsafe void DeletePoetJob()
	{
		PtLockSpec* pPtLockSpec;
		HP_Job* pPoetJob=m_pPoetJob;
		if (pPoetJob!=null)
		{
		    // Only an opened job is unlocked, and only while the lock spec still exists; a created
		    // job is closed without an unlock.
		    if (!m_bNewJob)
		    {
			    pPtLockSpec=m_pPtLockSpec;
			    if (pPtLockSpec!=null)
				    Module1.Unlock__S_00020_Hpt_object__Refpf_PtLockSpec((PtObject*)pPoetJob,pPtLockSpec);
		    }
		    Module1.Close__S_00020_Hpt_object__Refba((PtObject*)m_pPoetJob,false);
		    m_pPoetJob=null;
		}
	}
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
	{
		// Both branches release the same resources. Each Delete clears its field, so calling them
		// again does nothing.
		if (bDisposing)
		{
			DeleteJob();
			DeletePoetJob();
			DeletePtLockSpec();
			return;
		}
		DeleteJob();
		DeletePoetJob();
		DeletePtLockSpec();
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

}

public class HN_JobHandlerException:Exception
{
	E_ErrorJobHandler m_ErrorCode;
	string m_sDbId;
	public HN_JobHandlerException(E_ErrorJobHandler ErrorCode,string sJobItemId)
	{
		m_ErrorCode=ErrorCode;
		m_sDbId=sJobItemId;
	}
	
	public string ErrorMessage()
	{
		// Looks up text by index in the "JOBHANDLER" translation set and passes the id as the one
		// variable; an unknown code uses index 6 without the id.
		HN_Translation Translation=new HN_Translation("JOBHANDLER");
		switch (m_ErrorCode)
		{
			case E_ErrorJobHandler.OPEN_ERROR:
			{string[] sAskForErrorVariables=new string[1];
			sAskForErrorVariables[0]=m_sDbId;
			string __return=Translation.Get(0,"__Opening of object @(1) failed!",sAskForErrorVariables);
			GC.KeepAlive(this);
			return __return;
			}
			case E_ErrorJobHandler.NEW_ERROR:
			{string[] sAskForErrorVariables=new string[1];
			sAskForErrorVariables[0]=m_sDbId;
			string __return=Translation.Get(1,"__Creation of object @(1) failed!",sAskForErrorVariables);
			GC.KeepAlive(this);
			return __return;
			}
			case E_ErrorJobHandler.COPY_ERROR:
			{string[] sAskForErrorVariables=new string[1];
			sAskForErrorVariables[0]=m_sDbId;
			string __return=Translation.Get(2,"__Copying of object @(1) failed!",sAskForErrorVariables);
			GC.KeepAlive(this);
			return __return;
			}
			case E_ErrorJobHandler.SAVE_ERROR:
			{string[] sAskForErrorVariables=new string[1];
			sAskForErrorVariables[0]=m_sDbId;
			string __return=Translation.Get(3,"__Saving of object @(1) failed!",sAskForErrorVariables);
			GC.KeepAlive(this);
			return __return;
			}
			case E_ErrorJobHandler.CREATE_CSTR_ERROR:
			{string[] sAskForErrorVariables=new string[1];
			sAskForErrorVariables[0]=m_sDbId;
			string __return=Translation.Get(4,"__Creation of construction @(1) failed!",sAskForErrorVariables);
			GC.KeepAlive(this);
			return __return;
			}
			case E_ErrorJobHandler.CSTR_EXISTS:
			{string[] sAskForErrorVariables=new string[1];
			sAskForErrorVariables[0]=m_sDbId;
			string __return=Translation.Get(5,"__Construction @(1) exists already!",sAskForErrorVariables);
			GC.KeepAlive(this);
			return __return;
			}
			default:
			{
			string __return=Translation.Get(6,"__Class HN_JobHandler has caused an error!");
			GC.KeepAlive(this);
			return __return;
			}
		}
	}
}

public class HN_JobList:HN_List
{
	/// <summary>
	/// The base list is created with the job type and the given manager.
	/// </summary>
	public HN_JobList(HN_Manager aManager):base(CCS_pt_type.CCS_pt_job,aManager)
	{
	}

	private void DestroyList()
	{	
		Clear(true);
	}

	private void FinalizeList()
	{
	}
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
	{
		if (bDisposing)
		{
			// The finally makes base.Dispose run even if clearing throws; the finalizer path only
			// calls base.Dispose(false).
			try
			{
				DestroyList();
			}
			finally
			{
				base.Dispose(true);
			}
			return;
		}
		try
		{
		}
		finally
		{
			base.Dispose(false);
		}
	}

}

public class HN_LengthArticle1:IDisposable
{
	unsafe H_LengthArticle1* m_pLengthArticle1;

	/// <summary>
	/// Stores the pointer as given; Init can replace it later, and the parameterless constructor
	/// leaves it null.
	/// </summary>
	public unsafe HN_LengthArticle1(H_LengthArticle1* ALengthArticle1)
	{
		m_pLengthArticle1=ALengthArticle1;
	}
	public HN_LengthArticle1()
	{

	}

	private void DestroyArticle()
	{
	}


	private void FinalizeArticle()
	{
	}


	public unsafe void Init(H_LengthArticle1* ALengthArticle1)
	{
		m_pLengthArticle1=ALengthArticle1;
	}

	public unsafe H_LengthArticle1* GetLengthArticle1()
	{
		return m_pLengthArticle1;
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
	{
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

}

}
