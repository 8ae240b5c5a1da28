using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using H3DReadModel;
using Kernel;
using HEXAGON;
using st;
using Ccs;
using Path=HEXAGON.Path;

public partial class HN_Group : HN_EditedObject
{
	protected string m_sRemarks;
	protected HN_DbId m_rConstructionIdCode;
	protected unsafe HP_Group* m_pPGroup;
	protected unsafe H_GroupElementList* m_pGroup;
	protected string m_sConstructionDescription;
	/// <summary>
	/// Replaces the placeholder type pt_type_size with the manager's current data type, so a list
	/// created before the type was known gets a real element type.
	/// </summary>
	protected unsafe void fixGroupType(H_GroupElementList * rGroupElementList)
	{
		if (rGroupElementList->getType () == CCS_pt_type.pt_type_size)
			rGroupElementList->setType (m_pManager.DataTypeObjectComboIndex);
		GC.KeepAlive(this);
	}

	unsafe protected H_String* m_sRemarkMFC;

	/// <summary>
	/// Allocates a native empty string for m_sRemarkMFC; if the native allocation returns null, the
	/// field stays null instead of throwing.
	/// </summary>
	public unsafe HN_Group(string aCode,string aDescription, string aRemarks, HN_Manager aManager)
		: base(aCode, null,aDescription, CCS_pt_type.pt_type_group, aManager)
	{
		H_String* pRemark = ( H_String* )operatorIndirect.@new( 32u );
		m_sRemarkMFC = ( pRemark != null ) ? build.String_constructor1_wchar_t_new_((char*)null, pRemark) : null;
		
		m_sRemarks=aRemarks;
		m_sConstructionDescription="";
		m_rConstructionIdCode = new HN_DbId();
		// No native group is open yet; m_pPGroup is only set through SetHPObject and is reset to
		// null by CloseCCSObject.
		m_pPGroup = null;
		isVisibleForUser = true;
	}

	
		
	//  <Entry> Destructor: Free memory allocated for CCS object </Entry>
	private void ReleaseManaged()
	{
		// Unlocks and closes the native group first, then disposes the id code, and frees native
		// memory last.
		CloseCCSObject();
		if ( m_rConstructionIdCode != null ) ((IDisposable)m_rConstructionIdCode).Dispose();
		ReleaseUnmanaged();
	}

	/// <summary>Frees the native remark string that the constructor allocated (32 bytes).</summary>
	private unsafe void ReleaseUnmanaged()
	{
		if (m_sRemarkMFC != null)
			operatorIndirect.deleteGlobal(m_sRemarkMFC, 32u);
		m_sRemarkMFC = null;
	}

	/// <summary>
	/// Stores the group without going through its form: its properties are written to the native
	/// group, which the kernel keeps, and the tree is not refreshed.
	/// </summary>
	public void InternalSave()
	{
		SaveCCSObjectToDB(false);
	}

	public override E_DB_ACCESS LockDB(int mode, HN_PtObjectList locked) // virtual
	{
		return base.LockDB(mode, locked);
	}

	public string Remarks
	{
		get
		{
			// The stored remark text goes through ConvertOldRtf on every read, so callers may get
			// different text than was set.
			return this.ConvertOldRtf(this.m_sRemarks);
		}
		set
		{
			this.m_sRemarks = value;
		}
	}

	public override IDlg_WU_ManagedAncestor LocalForm // virtual
	{
		get
		{
			// The form is built once on first access and reused afterwards.
			if (this.m_LocalForm == null)
			{
				this.m_LocalForm = new Dlg_WU_Group(this, this.m_pManager);
			}
			return this.m_LocalForm;
		}
	}



	//Group Part

	public HN_DbId ConstructionDbIdCode
	{
		get
		{
			return this.m_rConstructionIdCode;
		}
		set
		{
			this.m_rConstructionIdCode = value;
		}
	}

	public string ConstructionCode
	{
		get
		{
			string result;
			// With no id code, the getter returns null and the setter discards the value.
			if (this.m_rConstructionIdCode != null)
			{
				result = this.m_rConstructionIdCode.Code;
				GC.KeepAlive(this);
				return result;
			}
			result = null;
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			if (this.m_rConstructionIdCode != null)
			{
				this.m_rConstructionIdCode.Code = value;
			}
			GC.KeepAlive(this);
		}
	}

	public string ConstructionPrefix
	{
		get
		{
			string result;
			if (this.m_rConstructionIdCode != null)
			{
				result = this.m_rConstructionIdCode.Prefix;
				GC.KeepAlive(this);
				return result;
			}
			result = null;
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			if (this.m_rConstructionIdCode != null)
			{
				this.m_rConstructionIdCode.Prefix = value;
			}
			GC.KeepAlive(this);
		}
	}

	public string ConstructionSubCode
	{
		get
		{
			string result;
			if (this.m_rConstructionIdCode != null)
			{
				result = this.m_rConstructionIdCode.SubCode;
				GC.KeepAlive(this);
				return result;
			}
			result = null;
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			if (this.m_rConstructionIdCode != null)
			{
				this.m_rConstructionIdCode.SubCode = value;
			}
			GC.KeepAlive(this);
		}
	}

	public string ConstructionDescription
	{
		// The description is stored in this object, but it is only readable and writable while an
		// id code exists.
		get
		{
			if (this.m_rConstructionIdCode != null)
			{
				return this.m_sConstructionDescription;
			}
			return null;
		}
		set
		{
			if (this.m_rConstructionIdCode != null)
			{
				this.m_sConstructionDescription = value;
			}
		}
	}

	public unsafe H_GroupElementList* Group
	{
		get
		{
			H_GroupElementList* result;
			// Returns the element list of the open native group, or null when no group is open.
			if (this.m_pPGroup != null)
			{
				result = this.m_pPGroup->get();
				return result;
			}
			result = null;
			GC.KeepAlive(this);
			return result;
		}
	}


	/// <summary>
	/// Sets the element type and saves only when the lock succeeds; the native object is closed in
	/// both cases, so nothing stays locked.
	/// </summary>
	public override unsafe void InitDataAfterCreate()
	{
		if (this.LockDataInDatabase() == true)
		{
			this.m_pPGroup->setType(this.Manager.DataTypeObjectComboIndex);
			this.InternalSave();
		}
		this.CloseCCSObject();
	}

	/// <summary>
	/// Returns 0 when no group is open, so an empty group and a closed group give the same count.
	/// </summary>
	public unsafe int Count()
	{
		int result;
		if (this.Group != null)
		{
			result = this.Group->size();
			GC.KeepAlive(this);
			return result;
		}
		result = 0;
		GC.KeepAlive(this);
		return result;
	}

	public override unsafe PermanentData* GetHPObject() // virtual
	{
		return (PermanentData*)this.m_pPGroup;
	}

	public override unsafe void SetHPObject(PermanentData* ccs) // virtual
	{
		this.m_pPGroup = (HP_Group*)ccs;
	}
	
	public override void InitAndEnableLocalForm(bool enable) // virtual
	{
		this.InitLocalForm();
		Dlg_WU_Group dlg = (Dlg_WU_Group)this.LocalForm;
		if (dlg.Enabled != enable)
		{
			dlg.Enabled = enable;
		}
		dlg.EnabledDisabledControls(enable);
		GC.KeepAlive(this);
	}

	public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer(bool useCompare) // virtual
	{
		return this.GenerateGroupMemoryBuffer(useCompare);
	}

	public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error) // virtual
	{
		return this.OpenGroupFromMemory(A_Error);
	}

	protected unsafe bool isVisibleForUser;
	/// <summary>
	/// Sets Code before opening, because the database open works on Code. In read-only mode a
	/// READ_ONLY result still counts as success; any other failure closes the object and returns
	/// false.
	/// </summary>
	public unsafe virtual bool OpenGroup(sbyte* sId, bool bOpenModeReadOnly)
	{
		string szId = new string(sId);
		Code = szId;
		E_DB_ACCESS eReturnValue = OpenCCSObjectFromDB(bOpenModeReadOnly == false, default(H_Error));
		if (eReturnValue != E_DB_ACCESS.OK )
		{
			if ( bOpenModeReadOnly == false ||
					 eReturnValue != E_DB_ACCESS.READ_ONLY  )
			{
				CloseCCSObject();
				return false;
			}
		}
		ReadPropertyFromCCSObject();
		 return true;
	}

	public override E_DB_ACCESS Edit()
	{
		// Opens for writing; on failure the result is returned and the form is left unchanged.
		E_DB_ACCESS eReturnValue = OpenCCSObjectFromDB(true);
		if (eReturnValue == E_DB_ACCESS.OK)
		{
			this.ReadPropertyFromCCSObject();
			this.InitLocalForm();

			((UserControl)this.LocalForm).Enabled = true;
			((Dlg_WU_Group)this.LocalForm).EnabledDisabledControls(true);

			base.Edit();
			return E_DB_ACCESS.OK;
		}
		return eReturnValue;
	}

	public virtual void InitEntries()
	{
		base.InitControls();
		this.InternalSave();
	}

	public override void Close()
	{
		this.CloseCCSObject();
		base.Close();
	}

	public override bool Delete()
	{
		this.CloseCCSObject();
		return base.Delete();
	}

	/// <summary>
	/// Unlocks before closing and then clears the pointer, so a second call does nothing.
	/// </summary>
	public virtual unsafe void CloseCCSObject()
	{
		if (this.m_pPGroup != null)
		{
			Module1.ptObject_ReleaseWithLock((PtObject*)this.m_pPGroup, this.m_pLockSpec);
			Module1.ptObject_DecrementLockLevel((PtObject*)this.m_pPGroup, null);
			this.m_pPGroup = null;
		}
	}

	public unsafe H_Flags32* GetHP_GroupCountryFlags( H_Flags32* a )
	{
		if ( this.m_pPGroup != null )
		{
			this.m_pPGroup->getCountryFlags( a );
			GC.KeepAlive(this);
			return a;
		}
		// With no open group, the caller's flags are cleared to 0 instead of left unchanged.
		a->set(0u);
		GC.KeepAlive(this);
		return a;
	}

	//! \brief	Sets the countries the open group is meant for.
	public unsafe void SetHP_GroupCountryFlags(H_Flags32* a)
	{
		if (this.m_pPGroup != null)
			this.m_pPGroup->setCountryFlags(a);
		GC.KeepAlive(this);
	}

	public virtual bool Contains(HN_EditedObject @object, bool recursive, string sIgnoreThisGroup)
	{
		bool result = this.Contains(@object.Code, @object.TypeObject, recursive, sIgnoreThisGroup);
		GC.KeepAlive(this);
		return result;
	}

	public override bool Contains(HN_EditedObject @object, bool recursive)
	{
		// An empty ignore name means no group is skipped.
		bool result = this.Contains(@object.Code, @object.TypeObject, recursive, "");
		GC.KeepAlive(this);
		return result;
	}

	public override bool Contains(HN_EditedObject @object)
	{
		bool result = this.Contains(@object.Code, @object.TypeObject, false, "");
		GC.KeepAlive(this);
		return result;
	}

	//! \brief	The kind of the records that the group holds; pt_type_size while no group is open.
	public unsafe CCS_pt_type GetHP_GroupType0()
	{
		CCS_pt_type type = (this.Group != null) ? this.Group->getType() : CCS_pt_type.pt_type_size;
		GC.KeepAlive(this);
		return type;
	}

	//! \brief	True when the group links the record of that code and kind; recursive also looks
	//! 	in the groups it links, except the one named sIgnoreThisGroup.
	public virtual unsafe bool Contains(string aCode, CCS_pt_type aType, bool recursive, string sIgnoreThisGroup)
	{
		H_GroupElementList* group = this.Group;
		if (group == null)
			return false;
		int count = group->size();
		for (int i = 0; i < count; i++)
		{
			string code = group->getCode(i);
			CCS_pt_type type = group->getElementType(i);
			if (code == aCode && type == aType)
				return true;
			if (recursive && (type == CCS_pt_type.E_GRP || type == CCS_pt_type.pt_type_group) && code != sIgnoreThisGroup && code != this.Code)
			{
				using (HN_Group subGroup = new HN_Group(code, "", "", this.m_pManager))
				{
					bool found = subGroup.OpenCCSObjectFromDB(false, default(H_Error)) == E_DB_ACCESS.OK
						&& subGroup.ReadPropertyFromCCSObject()
						&& subGroup.Contains(aCode, aType, true, sIgnoreThisGroup);
					subGroup.CloseCCSObject();
					if (found)
						return true;
				}
			}
		}
		GC.KeepAlive(this);
		return false;
	}

	//! \brief	True when the group itself links the record of that code and kind.
	public bool ContainsObject(string sCode, CCS_pt_type aType)
	{
		return this.Contains(sCode, aType, false, "");
	}

	//! \brief	Links the record at the index (the end when out of range); false when the group
	//! 	is not open or already links it.
	public unsafe bool InsertAt(HN_EditedObject aItem, int index, string sIgnoreThisGroup)
	{
		H_GroupElementList* group = this.Group;
		if (group == null || this.Contains(aItem.Code, aItem.TypeObject, false, sIgnoreThisGroup))
			return false;
		if (index < 0 || index > group->size())
			index = group->size();
		group->insert(index, aItem.Code, aItem.TypeObject);
		GC.KeepAlive(this);
		return true;
	}

	//! \brief	Removes the group's link to the record.
	public unsafe void DeleteLinkInGroup(HN_EditedObject aItem)
	{
		H_GroupElementList* group = this.Group;
		if (group == null)
			return;
		for (int i = group->size() - 1; i >= 0; i--)
		{
			if (group->getCode(i) == aItem.Code && group->getElementType(i) == aItem.TypeObject)
				group->removeAt(i);
		}
		GC.KeepAlive(this);
	}

	// The memory image of the permanent group, made by the kernel; opening from it reads the
	// group's properties as after any open.
	private unsafe H_MemoryBufferWriter* GenerateGroupMemoryBuffer(bool useCompare)
	{
		return (H_MemoryBufferWriter*)Module1.GeneratePermanentDataMemoryBuffer((PermanentData*)this.m_pPGroup, useCompare);
	}

	private unsafe E_DB_ACCESS OpenGroupFromMemory(H_Error* A_Error)
	{
		return base.OpenCCSObjectFromMemory(A_Error);
	}

	//! \brief	Sets the group type.
	//! \param	nType	The enumeration CCS_pt_type that describe a group type
	//! \return	It doesn't return anything
	public virtual unsafe void SetHP_GroupType(CCS_pt_type nType)
	{
		if (Group != null)
			Group->setType(nType);
		GC.KeepAlive(this);
	}

	//! \brief	Return the string that will be shown on a tree list
	//! 
	//! 	Calulate the string that will be shown on a tree list
	//! \return	The string that describe a group
	public override string NodeText()
	{
		string result;
		// An empty description shows only the code. With codes shown, the code is padded to 15
		// characters, so "G1" becomes "G1" plus 13 spaces, then "-  " and the description.
		if (this.Description.Length > 0)
		{
			if ( ((Dlg_WF_Main)this.m_pManager.DlgMain).ShowGroupCode==true )
			{
				result = string.Format("{0, -15}-  {1}", this.Code, this.Description);
				GC.KeepAlive(this);
				return result;
			}
			result = this.Description;
			GC.KeepAlive(this);
			return result;
		}
		result = this.Code;
		GC.KeepAlive(this);
		return result;
	}

	
	/// <summary>
	/// The finally block runs base.Dispose even if releasing the native group throws, including on
	/// a corrupted-state exception.
	/// </summary>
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
