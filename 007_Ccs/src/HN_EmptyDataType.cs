/*
 * The edited-object wrapper for an empty data type. It owns a native HP_EmptyDataType pointer that
 * is opened from the database, read into properties and then either kept open with a write lock or
 * released. Edit, View and OpenAndReadObjectForEdit open the object and read it, Save validates
 * and writes it back, and Close releases the native object and disposes the lazily created
 * Dlg_WU_EmptyDataType form. The pointer stays null whenever no object is open.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ccs;
using Kernel.dotnet.Error;
using Presentation.Model.Velranex;

public partial class HN_EmptyDataType : HN_EditedObject
{
	/// <summary>
	/// Both CloseCCSObject and ReleaseDatabaseObject set this back to null, so a second release
	/// finds null and does nothing.
	/// </summary>
	private unsafe HP_EmptyDataType* m_DatabaseObject;

	protected override void InitLocalForm()
	{
		base.InitLocalForm();
	}

	/// <summary>
	/// The dialog is created on first access and reused until Close disposes it and clears
	/// m_LocalForm.
	/// </summary>
	public override Ccs.IDlg_WU_ManagedAncestor LocalForm
	{
		get
		{
			if (m_LocalForm == null)
			{
				m_LocalForm = new Dlg_WU_EmptyDataType(this, m_pManager);
			}
			return m_LocalForm;
		}
	}

	public bool Editing
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// An empty string is passed as the base class's second argument. The constructed flag makes
	/// the finally block call base.Dispose(true) only when the body throws.
	/// </summary>
	public unsafe HN_EmptyDataType(string aCode, string aDescription, HN_Manager aManager) : base(aCode, "", aDescription, CCS_pt_type.CCS_PT_EMPTY_DATA_TYPE, aManager)
	{
		bool constructed = false;
		try
		{
			m_DatabaseObject = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	/// <summary>
	/// Unlike CloseCCSObject, this releases the object without first calling ReleaseLocalFlags.
	/// </summary>
	private unsafe void ReleaseDatabaseObject()
	{
		HP_EmptyDataType* databaseObject = m_DatabaseObject;
		if (databaseObject != null)
		{
			Module1.ReleasePtObject((PtObject*)databaseObject, 0L);
			m_DatabaseObject = null;
		}
	}

	private void ReleaseOnFinalize()
	{
	}

	/// <summary>
	/// Opens with a write lock, and only when the status is E_DBA_OPEN does it read properties and
	/// set up the form. base.Edit runs only if m_LocalForm exists afterwards. The open status is
	/// returned either way.
	/// </summary>
	public override E_DB_ACCESS Edit()
	{
		E_DB_ACCESS eDB_ACCESS = OpenCCSObjectFromDB(true);
		if (eDB_ACCESS == E_DB_ACCESS.E_DBA_OPEN)
		{
			ReadPropertyFromCCSObject();
			InitLocalForm();
			if (m_LocalForm != null)
			{
				((Control)LocalForm).Enabled = true;
				base.Edit();
			}
		}
		return eDB_ACCESS;
	}

	public override E_DB_ACCESS OpenAndReadObjectForEdit([MarshalAs(UnmanagedType.U1)] bool viewMode)
	{
		// Edit mode (viewMode false) locks for writing, records the object in history and keeps it
		// open. View mode reads the object and closes it at once.
		byte lockWrite = (byte)((!viewMode) ? 1 : 0);
		E_DB_ACCESS eDB_ACCESS = OpenCCSObjectFromDB(lockWrite != 0);
		if (eDB_ACCESS == E_DB_ACCESS.E_DBA_OPEN)
		{
			ReadPropertyFromCCSObject();
			if (!viewMode)
			{
				AddMfcObjectInHistory();
			}
			else
			{
				CloseCCSObject();
			}
		}
		return eDB_ACCESS;
	}

	public override void InitAndEnableLocalForm([MarshalAs(UnmanagedType.U1)] bool enable)
	{
		InitLocalForm();
		Dlg_WU_EmptyDataType dlg_WU_EmptyDataType = (Dlg_WU_EmptyDataType)LocalForm;
		// Enabled is written only when it differs, but EnabledDisabledControls is always called.
		if (dlg_WU_EmptyDataType.Enabled != enable)
		{
			dlg_WU_EmptyDataType.Enabled = enable;
		}
		dlg_WU_EmptyDataType.EnabledDisabledControls(enable);
		GC.KeepAlive(this);
	}

	public override unsafe PermanentData* GetHPObject()
	{
		return (PermanentData*)m_DatabaseObject;
	}

	public override unsafe void SetHPObject(PermanentData* ccs)
	{
		// The previous pointer is overwritten without being released, so an open object should be
		// closed before calling this.
		m_DatabaseObject = (HP_EmptyDataType*)ccs;
	}

	public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer([MarshalAs(UnmanagedType.U1)] bool useCompare)
	{
		return GenerateTypedMemoryBuffer(useCompare);
	}

	public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
	{
		return OpenTypedCCSObjectFromMemory(A_Error);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool MustUseOriginalHPObject()
	{
		return true;
	}

	public override void Save()
	{
		// If validation fails, neither base.Save nor the database save runs.
		if (CheckValidityOfDialogInputData())
		{
			base.Save();
			SaveCCSObjectToDB();
		}
	}

	public override void Close()
	{
		// The native object is released before base.Close, and the form is disposed last and
		// cleared so that LocalForm creates a new one.
		CloseCCSObject();
		base.Close();
		if (m_LocalForm != null)
		{
			Ccs.IDlg_WU_ManagedAncestor localForm = m_LocalForm;
			IDisposable disposable = localForm as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			m_LocalForm = null;
		}
	}

	public override E_DB_ACCESS View()
	{
		E_DB_ACCESS eDB_ACCESS = OpenCCSObjectFromDB(false);
		if (eDB_ACCESS == E_DB_ACCESS.E_DBA_OPEN)
		{
			ReadPropertyFromCCSObject();
			(LocalForm as UserControl).Enabled = false;
			InitLocalForm();
			CloseCCSObject();
			return E_DB_ACCESS.E_DBA_OPEN;
		}
		return eDB_ACCESS;
	}

	public unsafe void CloseCCSObject()
	{
		HP_EmptyDataType* databaseObject = m_DatabaseObject;
		if (databaseObject != null)
		{
			// Local flags are released with m_pLockSpec before the object itself.
			Module1.ReleaseLocalFlags((PtObject*)databaseObject, m_pLockSpec);
			Module1.ReleasePtObject((PtObject*)m_DatabaseObject, 0L);
			m_DatabaseObject = null;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				ReleaseDatabaseObject();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				ReleaseOnFinalize();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
