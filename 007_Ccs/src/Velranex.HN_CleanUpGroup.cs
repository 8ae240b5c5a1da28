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
			Module1.PermanentData_ClearGlobalSet();
		}
		GC.KeepAlive(this);
	}

	//! \brief	Cleans the groups of one type of data
	//! \param	aManager	the manager of all group
	public HN_CleanUpGroup(HN_Manager aManager, CCS_pt_type aType)
	{
		this.m_Manager = aManager;
		this.locked = new HN_PtObjectList();
		this.m_pCurrentGroupSet = new HashSet<string>();
		this.m_PermanentDataSet = new HashSet<string>();
		this.m_iDataTypeObjectComboIndex = CCS_pt_type.pt_type_size;
		this.DataTypeObjectComboIndex = aType;
		this.CleanUp();
	}

	//! \brief	Cleans the groups of every type of data, one type after the other
	//! \param	aManager	the manager of all group
	public HN_CleanUpGroup(HN_Manager aManager)
	{
		this.m_Manager = aManager;
		this.locked = new HN_PtObjectList();
		this.m_pCurrentGroupSet = new HashSet<string>();
		this.m_PermanentDataSet = new HashSet<string>();
		this.m_iDataTypeObjectComboIndex = CCS_pt_type.pt_type_size;
		foreach (CCS_pt_type type in new HashSet<CCS_pt_type>((CCS_pt_type[])Enum.GetValues(typeof(CCS_pt_type))))
		{
			if (type == CCS_pt_type.pt_type_size)
				continue;
			this.DataTypeObjectComboIndex = type;
			this.CleanUp();
		}
	}

	//! \brief	Removes from each group the links that repeat an earlier one and the links to
	//! 	records of another kind than the group's (links to groups stay)
	unsafe private void DeleteDuplicationAndWrongItemTypes()
	{
		foreach (HN_Group group in this.m_pCurrentGroupList)
		{
			H_GroupElementList* elements = group.Group;
			if (elements == null)
				continue;
			CCS_pt_type groupType = elements->getType();
			HashSet<string> seen = new HashSet<string>();
			int removed = 0;
			for (int i = 0; i < elements->size();)
			{
				CCS_pt_type type = elements->getElementType(i);
				bool wrongType = type != groupType && type != CCS_pt_type.E_GRP && type != CCS_pt_type.pt_type_group;
				if (!seen.Add((int)type + "|" + elements->getCode(i)) || wrongType)
				{
					elements->removeAt(i);
					removed++;
				}
				else
				{
					i++;
				}
			}
			if (removed > 0)
			{
				this.m_iCleanedGroup++;
				this.m_iCleanedData += removed;
				this.m_pCurrentGroupSet.Add(group.Code);
			}
		}
		GC.KeepAlive(this);
	}

	//! \brief	Saves the groups that were cleaned
	private void SaveAllGroups()
	{
		foreach (HN_Group group in this.m_pCurrentGroupList)
		{
			if (this.m_pCurrentGroupSet.Contains(group.Code))
				group.InternalSave();
		}
	}

	//! \brief	Reads the list of the groups of the type of data to clean
	private void UpdateCurrentGroupList()
	{
		if (this.m_pCurrentGroupList != null)
			this.m_pCurrentGroupList.Dispose();
		this.m_pCurrentGroupList = HN_GroupList.GetContent(this.m_Manager, this.m_iDataTypeObjectComboIndex);
		this.m_pCurrentGroupSet.Clear();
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
