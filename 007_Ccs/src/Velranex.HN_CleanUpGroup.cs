using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.IO;
using HEXAGON;
using Path=HEXAGON.Path;
using H3DReadModel;
using Kernel;
using HDialogs;
using ANToEvKernel;

//! \brief	Class CleanUpGroup
// 
//! This class allows to clean CCS object in Group data. To optimize/speed up the cleaning It
//! proceeds like it :<br>
//! - Lock all groups
//! - Clean up all CCS object
//! - Save all CCS object
//! - Unlock all groups
public partial class HN_CleanUpGroup : IDisposable
{
	private CCS_pt_type m_iDataTypeObjectComboIndex;
	private HashSet<string> m_pCurrentGroupSet;
	private HN_GroupList m_pCurrentGroupList;
	private HN_Manager m_Manager;
	private HashSet<string> m_PermanentDataSet;
	private readonly HN_PtObjectList locked;
	private int m_iCleanedGroup;
	private int m_iCleanedData;
	private int m_iErrorNumber;
	unsafe private void CleanUp()
	{
		// Cleanup and saving run only if every group opened; whatever the result, all groups are
		// then closed.
		if (this.m_pCurrentGroupList.OpenAllGroup() == E_DB_ACCESS.OK)
		{
			this.DeleteDuplicationAndWrongItemTypes();
			this.SaveAllGroups();
		}
		else
		{
			// A failed open is counted as one error, without saying which group failed.
			this.m_iErrorNumber = 1;
		}
		this.m_pCurrentGroupList.CloseAllGroup();
		if (this.m_iDataTypeObjectComboIndex == CCS_pt_type.pt_type_permanentdata)
		{
			// For permanent data, the global set is emptied after the run so it does not carry
			// over to the next cleanup.
			PermanentData.globalSet()->clear();
		}
		GC.KeepAlive(this);
	}

	//! \brief	Return the type if data CCS to clean
	private CCS_pt_type DataTypeObjectComboIndex
	{
		get
		{
			return this.m_iDataTypeObjectComboIndex;
		}
		set
		{
			// Setting the same type again does not rebuild the group list.
			if (this.m_iDataTypeObjectComboIndex != value)
			{
				this.m_iDataTypeObjectComboIndex = value;
				this.UpdateCurrentGroupList();
			}
		}
	}
	//! \brief	Return the number of cleaned group
	private int CleanedGroup
	{
		get
		{
			return this.m_iCleanedGroup;
		}
	}
	//! \brief	Return the number of cleaned data
	private int CleanedData
	{
		get
		{
			return this.m_iCleanedData;
		}
	}
	//! \brief	Return the number of error
	private int ErrorNumber
	{
		get
		{
			return this.m_iErrorNumber;
		}
	}

	//! \brief	Destroy a HN_CleanUpGroup and delete the group list
	//  <Entry> Destructor: Free memory allocated for CCS object </Entry>
	private void ReleaseManaged()
	{
		if (this.m_pCurrentGroupList != null)
		{
			this.m_pCurrentGroupList.Dispose();
			this.m_pCurrentGroupList = null;
		}
	}

	private void ReleaseUnmanaged()
	{
	}
	
	
	//! \brief	The public function to clean only one type of group
	//! \param	aManager	he manager of all group
	public static void CleanUpt(HN_Manager aManager, CCS_pt_type aType)
	{
		// All the work happens in the constructor; the empty using block just disposes the object
		// at once.
		using (HN_CleanUpGroup hN_CleanUpGroup = new HN_CleanUpGroup(aManager, aType))
		{
		}
	}
	//! \brief	The public function to clean all the groups
	//! \param	aManager	he manager of all group
	public static void CleanUpAllt(HN_Manager aManager)
	{
		using (HN_CleanUpGroup hN_CleanUpGroup = new HN_CleanUpGroup(aManager))
		{
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose( bool disposing )
	{
		if (disposing)
		{
			try
			{
				this.ReleaseManaged();
			}
			finally
			{
				((IDisposable)this.locked).Dispose();
			}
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
