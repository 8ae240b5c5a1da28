using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Database;
using Kernel.dotnet.Utils;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.ParametricBlocks;
using Ccs;


public partial class HN_LocalSourcing : HN_EditedObject
{
	/// <summary>
	/// Initialization in the constructor
	/// </summary>
	protected virtual unsafe void InitData()
	{
		// The byte count given to new is fixed here. If allocation returns null, m_sRemarkMFC
		// stays null. This method is virtual and called from the constructor, so an override runs
		// before the derived constructor body.
		SelectionValue* remark;
		SelectionValue* memory = NativeMethods.@new(32ul);
		if (memory != null)
		{
			remark = NativeMethods.ConstructSelectionValue(memory);
		}
		else
		{
			remark = null;
		}
		m_sRemarkMFC = remark;
		
		m_sRemarks = "";
	}


	protected override void InitLocalForm()
	{
		base.InitLocalForm();
	}


	/// <summary>
	/// Constructor of the mfc Ccs object from its attributes
	/// </summary>
	/// <param name="aCode"></param>
	/// <param name="aDescription"></param>
	/// <param name="AType"></param>
	/// <param name="aManager"></param>
	public HN_LocalSourcing(string aCode, string aDescription, CCS_pt_type AType, HN_Manager aManager)
	: base(aCode, null, aDescription, AType, aManager) {
		// If InitData throws, the base object is disposed before the exception leaves the
		// constructor.
		bool success = false;
		try
		{
			InitData();
			success = true;
		}
		finally
		{
			if (!success)
			{
				base.Dispose(true);
			}
		}
	}


	/// <summary>
	/// Only the disposing path closes the native CCS object. The finalizer path runs
	/// Managed_Finalize alone. Base disposal always follows in finally.
	/// </summary>
	[HandleProcessCorruptedStateExceptions()]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				Managed_Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		else
		{
			try
			{
				Managed_Finalize();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}


	/// <summary>
	/// Close CCs object, opened via H_Manager
	/// </summary>
	private void Managed_Dispose()
	{
		// To Close CCS object
		CloseCCSObject();
		// To clean HN_LocalSourcing
		Managed_Finalize();
	}

	/// <summary>
	/// Edit material data
	/// </summary>
	public override E_DB_ACCESS Edit()
	{
		// The same order as for materials applies. Without a local form, base.Edit is skipped and
		// DB_OK is still returned.
		E_DB_ACCESS dbResult = OpenCCSObjectFromDB(true);
		if (dbResult == E_DB_ACCESS.DB_OK)
		{
			//
			// Read data from CCS objet
			//
			ReadPropertyFromCCSObject();
			
			//
			// Initialize local form
			//
			InitLocalForm();
			if (m_LocalForm != null)
			{
				((System.Windows.Forms.UserControl)LocalForm).Enabled = true;
				((Dlg_WU_LocalSourcing)LocalForm).EnabledDisabledControls(true);
				//
				// Call default edit process, that will update database and lock objects.
				//
				base.Edit();
			}
		}
		return dbResult;
	}


	/// <summary>
	/// Called by H_Manager object when destructing
	/// </summary>
	public override void Close()
	{
		CloseCCSObject();
		base.Close();
	}

	/// <summary>
	/// Open (with view or edit mode), read hp object and keep memory
	/// </summary>
	/// <param name="viewMode"> If true, view mode, else edit mode </param>
	/// <returns>Database error code</returns>
	public override E_DB_ACCESS OpenAndReadObjectForEdit([MarshalAs(UnmanagedType.U1)] bool viewMode)
	{
		E_DB_ACCESS dbResult;
		byte dbEdit = (byte)(viewMode ? 0 : 1);
		
		//
		// Open object
		//
		dbResult = OpenCCSObjectFromDB(dbEdit != 0);
		// Edit mode keeps the object open and adds it to change history, while view mode closes it
		// after reading. An open error is returned without reading anything.
		if (dbResult == E_DB_ACCESS.DB_OK)
		{
			//
			// Initialize dialog if not already done
			//
			ReadPropertyFromCCSObject();
			
			//
			// if we are in edit mode, the object will be added to change history
			// else it is closed
			//
			if (viewMode == false)
			{
				AddMfcObjectInHistory();
			} // if (viewMode == false)
			else
			{
				CloseCCSObject();
			} // if (viewMode == true)
		} // if (dbResult == DB_OK)
		else
		{
			//
			// Error during opening: we do not need to catalog this object
			//
		}
		return dbResult;
	}


	/// <summary>
	/// Define read frame access mode
	/// </summary>
	/// <param name="enable"> if true, open frame in read mode </param>
	public override void InitAndEnableLocalForm([MarshalAs(UnmanagedType.U1)] bool enable)
	{
		//
		// Initialize frame
		//
		InitLocalForm();
		
		//
		// Set frame modification access mode
		//
		Dlg_WU_LocalSourcing theForm = (Dlg_WU_LocalSourcing)LocalForm;
		if (theForm.Enabled != enable)
		{
			theForm.Enabled = enable;
		} // if (theForm.Enabled != enable)
		theForm.EnabledDisabledControls(enable);
		
		GC.KeepAlive(this);
	} // InitAndEnableLocalForm


	/// <summary>
	/// Get a pointer to the basic CCS object
	/// </summary>
	/// <returns>the pointer</returns>
	public override unsafe PermanentData* GetHPObject()
	{
		return (PermanentData*)m_pPLocalSourcing; // HP_LocalSourcing* -> PermanentData*
	}


	/// <summary>
	/// Initialize the class pointer with a basic CCS object
	/// </summary>
	/// <param name="ccs">the pointer</param>
	public override unsafe void SetHPObject(PermanentData* ccs)
	{
		m_pPLocalSourcing = (HP_LocalSourcing*)ccs; // PermanentData* -> HP_LocalSourcing*
	}


	/// <summary>
	/// Create a memory buffer which containts local datas
	/// </summary>
	/// <returns>the memory buffer (to delete after)</returns>
	public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer([MarshalAs(UnmanagedType.U1)] bool useCompare)
	{
		return  GenerateLocalSourcingMemoryBuffer( useCompare);
	}


	/// <summary>
	/// Open a CCS object in memory only
	/// </summary>
	/// <param name="A_Error"> To receive error code </param>
	/// <returns> Database error code </returns>
	public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
	{
		return  OpenLocalSourcingFromMemory( A_Error);
	}


	/// <summary>
	/// Function to display all objects in tree
	/// </summary>
	/// <returns></returns>
	public override E_DB_ACCESS View()
	{
		// Reading LocalForm creates the form if it is missing, so it exists and is disabled before
		// InitLocalForm. The native object is closed last, and the open result is returned
		// unchanged.
		E_DB_ACCESS result = OpenCCSObjectFromDB(false);
		if (result == E_DB_ACCESS.DB_OK)
		{
			ReadPropertyFromCCSObject();
			((System.Windows.Forms.UserControl)LocalForm).Enabled = false;
			InitLocalForm();
			CloseCCSObject();
		}
		return result;
	}


	/// <summary>
	/// Define local form to edit material data
	/// </summary>
	public override IDlg_WU_ManagedAncestor LocalForm
	{
		get
		{
			if (m_LocalForm == null)
			{
				m_LocalForm = new Dlg_WU_LocalSourcing(this, m_pManager);
			}
			return m_LocalForm;
		}
	}


	public unsafe H_LocalSourcing* LocalSourcing
	{
		get
		{
			return NativeMethods.GetLocalSourcing(m_pPLocalSourcing);
		}
	}


	public unsafe HP_LocalSourcing* PLocalSourcing
	{
		get
		{
			return m_pPLocalSourcing;
		}
	}


	/// <summary>
	/// The getter runs ConvertOldRtf on every read while the setter stores the value raw, so a read
	/// after a write can differ from what was written.
	/// </summary>
	public string Remarks
	{
		get
		{
			return ConvertOldRtf(m_sRemarks);
		}
		set
		{
			m_sRemarks = value;
		}
	}

	/// <summary>
	/// Frees the native remark that InitData made.
	/// </summary>
	private unsafe void Managed_Finalize()
	{
		if (m_sRemarkMFC != null)
			NativeHeap.Free(m_sRemarkMFC);
		m_sRemarkMFC = null;
	}

	/// <summary>
	/// The memory image of the permanent local sourcing, made by the kernel; opening from it reads
	/// the properties as after any open.
	/// </summary>
	private unsafe H_MemoryBufferWriter* GenerateLocalSourcingMemoryBuffer(bool useCompare)
	{
		return (H_MemoryBufferWriter*)Module1.GeneratePermanentDataMemoryBuffer((PermanentData*)m_pPLocalSourcing, useCompare);
	}

	private unsafe E_DB_ACCESS OpenLocalSourcingFromMemory(H_Error* A_Error)
	{
		return base.OpenCCSObjectFromMemory(A_Error);
	}

	protected unsafe HP_LocalSourcing* m_pPLocalSourcing;

	// Remarks from Text control editor
	protected string m_sRemarks;

	// Remarks from Text control editor
	protected unsafe SelectionValue* m_sRemarkMFC;
}
