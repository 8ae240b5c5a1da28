/*
 * Holds the groups of the store for one kind of grouped record and runs bulk steps over them.
 * GetContent sets that kind before InitList fills the list, and Rename and ContainsDataInGroups
 * then use it. HN_CleanUpGroup opens all groups, changes and saves them, and then closes all of
 * them, even after a failed open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using H3DReadModel;
using HDialogs;
using Kernel;
using HEXAGON;
using st;
using Path=HEXAGON.Path;


public class HN_GroupList : HN_List
{
	protected CCS_pt_type fGroupElementType;//eGroupElementType
	public HN_GroupList(HN_Manager aManager)
		: base(CCS_pt_type.pt_type_group, aManager)
	{
		// pt_type_size means no kind is chosen yet; GetContent overwrites it before filling.
		this.fGroupElementType = CCS_pt_type.pt_type_size;
	}
	
	//! \brief	Destroy a HN_GroupList object and call demolition of his parent ( HN_List)
	//! \return	It doesn't return anything
	private void ReleaseManaged()
	{
		base.Clear(true);
	}


	private void ReleaseUnmanaged()
	{
	}

	//! \brief	Return the group with the given code
	public new HN_Group op_Subscript(string value)
	{
		return (HN_Group)base.op_Subscript(value);
	}

	
	public void SaveAllGroup()
	{
		IEnumerator enumerator = base.GetEnumerator();
		{
			while (enumerator.MoveNext())
			{
				((HN_Group)enumerator.Current).InternalSave();
			}
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Opens each group for writing and stops at the first failure, returning that status. Groups
	/// before it stay open and later ones are never opened, so CloseAllGroup is still needed.
	/// </summary>
	public unsafe E_DB_ACCESS OpenAllGroup()
	{
		E_DB_ACCESS eReturnValue = E_DB_ACCESS.OK;
		IEnumerator enumerator = base.GetEnumerator();
		{
			while (enumerator.MoveNext())
			{
				HN_Group arg = (HN_Group)enumerator.Current;
				eReturnValue = arg.OpenCCSObjectFromDB(true, default(H_Error));
				if (eReturnValue != E_DB_ACCESS.OK)
				{
					break;
				}
				arg.ReadPropertyFromCCSObject();
			}
		}
		GC.KeepAlive(this);
		return eReturnValue;
	}

	public void CloseAllGroup()
	{
		IEnumerator enumerator = base.GetEnumerator();
		{
			while (enumerator.MoveNext())
			{
				((HN_Group)enumerator.Current).Close();
			}
		}
		GC.KeepAlive(this);
	}
	
	// Rename
	public void Rename(string source, string target)
	{
		base.Rename(source, target, this.fGroupElementType);
	}

	new public static HN_GroupList GetContent(HN_Manager aManager, CCS_pt_type groupElementType)
	{
		HN_GroupList hN_GroupList = new HN_GroupList(aManager);
		hN_GroupList.fGroupElementType = groupElementType;
		hN_GroupList.InitList();
		return hN_GroupList;
	}

	public bool ContainsDataInGroups(string sCode)
	{
			IEnumerator enumerator = base.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					// Looks only at each group's own links, not nested groups, and only for the
					// list's kind; an empty list gives false.
					if (((HN_Group)enumerator.Current).ContainsObject(sCode, this.fGroupElementType))
					{
						return true;
					}
				}
			}
			GC.KeepAlive(this);
			return false;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose( bool disposing )
	{
		if (disposing)
		{
			try
			{
				this.ReleaseManaged();
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		try
		{
			this.ReleaseUnmanaged();
		}
		finally
		{
			base.Dispose(false);
		}
	}

}
