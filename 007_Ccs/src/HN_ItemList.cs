/*
 * Keeps the phases and items of a job in one ordered list and mirrors that list into the kernel's
 * job item and phase item lists of the parent job. Add, Append and Remove with a parent set, and
 * AddSorted always, call WriteListToCCSObject. That method clears both kernel lists, renumbers the
 * phases from 1 in list order and adds every entry back by type. RefreshJobItemListStructure
 * rebuilds the list from a node tree. The GetMax methods propose the next free number as text, and
 * the IsValid methods check a number against the other entries of the same type.
 */
using System;
using Ccs;
using System.Runtime.ExceptionServices;
using DevComponents.AdvTree;
using Kernel.dotnet.cli;
using Dotnet;

public class HN_ItemList : HN_List
{
	private HN_Job m_pJobParent;

	private unsafe H_PhaseItemList* m_pPhaseItemList;

    public unsafe HN_Job JobParent
	{
		get
		{
			return this.m_pJobParent;
		}
		set
		{
			this.m_pJobParent = value;
		}
	}

	/// <summary>
	/// Returns the first item whose number equals itemNumber, skipping phases, or null when none
	/// matches.
	/// </summary>
	public unsafe HN_Item this[string itemNumber]
	{
		get
		{
			HN_Item result;
			foreach (HN_EditedObject hn_EditedObject in this)
			{
				HN_Item hn_Item = hn_EditedObject as HN_Item;
				if (hn_Item != null && hn_Item.ItemNumber == itemNumber)
				{
					result = hn_Item;
					return result;
				}
			}
			result = null;
			return result;
		}
	}

	/// <summary>
	/// Fetched from the parent job on every read. m_pJobParent must be set, because a null parent
	/// throws before the job pointer is ever checked.
	/// </summary>
	public unsafe H_JobItemList* JobItemList
	{
		get
		{
			H_Job* job = this.m_pJobParent.GetJob();
			H_JobItemList* result;
			if (job != null)
			{
				result = H_JobItemList.FromJob(job);
			}
			else
			{
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe H_PhaseItemList* PhaseItemList
	{
		get
		{
			H_Job* job = this.m_pJobParent.GetJob();
			H_PhaseItemList* result;
			if (job != null)
			{
				result = H_PhaseItemList.FromJob(job);
			}
			else
			{
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Returns the first phase whose kernel number equals aPhaseNumber, or null.
	/// </summary>
	private unsafe HN_Phase SearchPhase(int aPhaseNumber)
	{
		foreach (HN_EditedObject hn_EditedObject in this)
		{
			if (hn_EditedObject.TypeObject == CCS_pt_type.PT_PHASE)
			{
				HN_Phase hn_Phase = (HN_Phase)hn_EditedObject;
				if (H_PhaseItem.GetNumber(hn_Phase.GetPhaseItem()) == aPhaseNumber)
				{
					return hn_Phase;
				}
			}
		}
		GC.KeepAlive(this);
		return null;
	}

	/// <summary>
	/// Walks the tree depth first, so the list follows the tree order and each phase comes before
	/// the items beneath it. An item directly under a phase gets that phase as its Phase.
	/// </summary>
	private void InsertJobItemListStructure(NodeCollection aCurrentCollection)
	{
		foreach (HN_TreeNode hn_TreeNode in aCurrentCollection)
		{
			if (hn_TreeNode.TypeObject == CCS_pt_type.PT_ITEM)
			{
				HN_TreeNode parent = hn_TreeNode.Parent;
				if (parent != null && parent.TypeObject == CCS_pt_type.PT_PHASE)
				{
					HN_Item itemData = (HN_Item)hn_TreeNode.ItemData;
					if (itemData != null)
					{
						itemData.Phase = (HN_Phase)parent.ItemData;
					}
				}
				// Items are added only when their ItemData is set; only phases and other
				// containers are descended into.
				if (hn_TreeNode.ItemData != null)
				{
					this.Add(hn_TreeNode.ItemData);
				}
			}
			else if (hn_TreeNode.TypeObject == CCS_pt_type.PT_PHASE)
			{
				this.Add(hn_TreeNode.ItemData);
				if (hn_TreeNode.Nodes.Count > 0)
				{
					this.InsertJobItemListStructure(hn_TreeNode.Nodes);
				}
			}
			else if (hn_TreeNode.Nodes.Count > 0)
			{
				this.InsertJobItemListStructure(hn_TreeNode.Nodes);
			}
		}
		GC.KeepAlive(this);
	}

	public unsafe void Remove(HN_Phase APhaseItem)
	{
		this.Remove(APhaseItem, true);
	}

	public unsafe void Remove(HN_Item AJobItem)
	{
		this.Remove(AJobItem, true);
	}

	/// <summary>
	/// Takes the phase out of the list; with bWriteList the kernel's lists of the job are
	/// written again at once (a removal), without it they are left to the insertion that follows
	/// (an extraction). The items of the phase stay where they are.
	/// </summary>
	public unsafe void Remove(HN_Phase APhaseItem, bool bWriteList)
	{
		base.Remove(APhaseItem);
		if (bWriteList && this.m_pJobParent != null)
			this.WriteListToCCSObject();
		// Renumbering runs even without a write, so the remaining phases keep ids 1, 2, 3 in list
		// order.
		this.ReNumberPhase();
	}

	public unsafe void Remove(HN_Item AJobItem, bool bWriteList)
	{
		base.Remove(AJobItem);
		if (bWriteList && this.m_pJobParent != null)
			this.WriteListToCCSObject();
	}

	public unsafe HN_ItemList(HN_Manager aManager) : base(CCS_pt_type.PT_ITEM, aManager)
	{
		bool constructed = false;
		try
		{
			this.m_pJobParent = null;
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

    private void ReleaseManagedResources()
    {
    }

    private void ReleaseUnmanagedResources()
    {
    }

	public unsafe void Init(H_PhaseItemList* APhaseItemList, HN_Job aJobParent)
	{
		this.m_pJobParent = aJobParent;
	}

	public unsafe bool WriteListToCCSObject()
	{
		// Both kernel lists are cleared and then refilled, so their order follows this list. Phase
		// ids are renumbered before the phase items are added.
		H_JobItemList.Clear(this.JobItemList);
		H_PhaseItemList.Clear(this.PhaseItemList);
		this.ReNumberPhase();
		bool result;
		// If either pointer is null nothing is added back, yet the method still returns true.
		if (JobItemList != null && PhaseItemList != null)
		{
			foreach (HN_EditedObject hn_EditedObject in this)
			{
				if (hn_EditedObject.TypeObject == CCS_pt_type.PT_ITEM)
				{
					// Any entry that is not an item is cast to a phase, so the list must hold only
					// these two types.
					HN_Item hn_Item = (HN_Item)hn_EditedObject;
					H_JobItemList.Add(this.JobItemList, hn_Item.Construction);
				}
				else
				{
					HN_Phase hn_Phase = (HN_Phase)hn_EditedObject;
					H_PhaseItemList.Add(this.PhaseItemList, hn_Phase.GetPhaseItem());
				}
			}
		}
		result = true;
		GC.KeepAlive(this);
		return result;
	}

    /// <summary>
    /// Numbers only the phases, counting from 1 in list order, and items in between take no number.
    /// For item, phase, item, phase the two phases get 1 and 2.
    /// </summary>
    public unsafe void ReNumberPhase()
    {
        int nextPhaseId = 1;
        foreach (HN_EditedObject hn_EditedObject in this)
        {
            if (hn_EditedObject.TypeObject == CCS_pt_type.PT_PHASE)
            {
                ((HN_Phase)hn_EditedObject).PhaseId = nextPhaseId;
                nextPhaseId++;
            }
        }
        GC.KeepAlive(this);
    }

	/// <summary>
	/// Appends at the end whatever the order, then writes the kernel lists straight away, with or
	/// without a parent job.
	/// </summary>
	public override void AddSorted(HN_EditedObject aItem)
	{
		this.Add(aItem);
		this.WriteListToCCSObject();
	}

	/// <summary>
	/// Inserts at the index of APrevJobItem, so the phase lands before that entry; if that entry is
	/// absent the phase goes to the end. Without a parent job nothing is inserted, but the phases
	/// are still renumbered.
	/// </summary>
	public unsafe void Add(HN_Phase APhaseItem, HN_EditedObject APrevJobItem)
	{
		int prevIndex = this.IndexOf(APrevJobItem);
		if (this.m_pJobParent != null)
		{
			if (prevIndex != -1)
			{
				this.Insert(prevIndex, APhaseItem);
			}
			else
			{
				this.Add(APhaseItem);
			}
			this.WriteListToCCSObject();
		}
		this.ReNumberPhase();
	}

	public unsafe void Add(HN_Item AJobItem, HN_EditedObject APrevJobItem)
	{
		int prevIndex = this.IndexOf(APrevJobItem);
		if (this.m_pJobParent != null)
		{
			if (prevIndex != -1)
			{
				this.Insert(prevIndex, AJobItem);
			}
			else
			{
				this.Add(AJobItem);
			}
			this.WriteListToCCSObject();
		}
	}

	/// <summary>
	/// Like Add but one place later, after APrevJobItem: with entries A and B and APrevJobItem A,
	/// the phase lands between A and B.
	/// </summary>
	public unsafe void Append(HN_Phase APhaseItem, HN_EditedObject APrevJobItem)
	{
		int prevIndex = this.IndexOf(APrevJobItem);
		if (this.m_pJobParent != null)
		{
			if (prevIndex != -1)
			{
				this.Insert(prevIndex + 1, APhaseItem);
			}
			else
			{
				this.Add(APhaseItem);
			}
			this.WriteListToCCSObject();
		}
		this.ReNumberPhase();
	}

	public unsafe void Append(HN_Item AJobItem, HN_EditedObject APrevJobItem)
	{
		int prevIndex = this.IndexOf(APrevJobItem);
		if (this.m_pJobParent != null)
		{
			if (prevIndex != -1)
			{
				this.Insert(prevIndex + 1, AJobItem);
			}
			else
			{
				this.Add(AJobItem);
			}
			this.WriteListToCCSObject();
		}
	}

	public unsafe void Extract(HN_Phase APhaseItem)
	{
		this.Remove(APhaseItem, false);
	}

	public unsafe void Extract(HN_Item AJobItem)
	{
		this.Remove(AJobItem, false);
	}

	/// <summary>
	/// Returns false when another item, compared by reference, already uses number i. AItem itself
	/// may keep its own number, so saving an item without changing its number stays valid.
	/// </summary>
	public unsafe bool IsValidItemNumber(string i, HN_Item AItem)
	{
		foreach (HN_EditedObject hn_EditedObject in this)
		{
			if (hn_EditedObject.TypeObject == CCS_pt_type.PT_ITEM)
			{
				HN_Item hn_Item = (HN_Item)hn_EditedObject;
				if (!object.ReferenceEquals(hn_Item, AItem) && hn_Item.ItemNumber == i)
				{
					return false;
				}
			}
		}
		bool result = true;
		GC.KeepAlive(this);
		return result;
	}

    /// <summary>
    /// Starts from the item count plus one and raises it while some item already has that number,
    /// comparing the double's ToString text. With four entries, one of them a phase, the start is
    /// 4; if the items are numbered 1, 2 and 4, it moves to 5 and returns "5".
    /// </summary>
    public unsafe string GetMaxJobItemNumber()
    {
        double nextNumber = Count + 1.0;
        foreach (HN_EditedObject hn_EditedObject in this)
        {
            if (hn_EditedObject.TypeObject != CCS_pt_type.PT_ITEM)
            {
                nextNumber -= 1.0;
            }
        }
        // Setting i to -1 restarts the scan at 0, so a raised number is checked against every item
        // again; the loop ends only after a full pass with no match.
        for (int i = 0; i < this.Count; i++)
        {
            HN_EditedObject hn_EditedObject = this[i];
            if (hn_EditedObject.TypeObject == CCS_pt_type.PT_ITEM)
            {
                double num2 = nextNumber;
                if (num2.ToString() == ((HN_Item)hn_EditedObject).ItemNumber)
                {
                    nextNumber += 1.0;
                    i = -1;
                }
            }
        }
        // Beyond the upper bound, or at zero, the search falls back to the lowest number from 1
        // upward that no item uses.
        if (nextNumber > 9999999999.0 || nextNumber == 0.0)
        {
            for (double freeNumber = 1.0; freeNumber <= 9999999999.0; freeNumber += 1.0)
            {
                bool isFree = true;
                foreach (HN_EditedObject hn_EditedObject2 in this)
                {
                    if (hn_EditedObject2.TypeObject == CCS_pt_type.PT_ITEM)
                    {
                        double num2 = freeNumber;
                        if (num2.ToString() == ((HN_Item)hn_EditedObject2).ItemNumber)
                        {
                            isFree = false;
                            break;
                        }
                    }
                }
                if (isFree)
                {
                    nextNumber = freeNumber;
                    break;
                }
            }
        }
        double num4 = nextNumber;
        string result = num4.ToString();
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Returns the highest PhaseId among the phases, or 0 when there are none.
    /// </summary>
    public unsafe int GetMaxPhaseItemID()
    {
        int maxPhaseId = 0;
        foreach (HN_EditedObject hn_EditedObject in this)
        {
            if (hn_EditedObject.TypeObject == CCS_pt_type.PT_PHASE)
            {
                int phaseId = ((HN_Phase)hn_EditedObject).PhaseId;
                int higherId;
                if (phaseId > maxPhaseId)
                {
                    higherId = phaseId;
                }
                else
                {
                    higherId = maxPhaseId;
                }
                maxPhaseId = higherId;
            }
        }
        GC.KeepAlive(this);
        return maxPhaseId;
    }

    /// <summary>
    /// Runs the same search as GetMaxJobItemNumber, but over the phases and their PhaseNumber text.
    /// </summary>
    public unsafe string GetMaxPhaseItemNumber()
    {
        double nextNumber = Count + 1.0;
        foreach (HN_EditedObject hn_EditedObject in this)
        {
            if (hn_EditedObject.TypeObject != CCS_pt_type.PT_PHASE)
            {
                nextNumber -= 1.0;
            }
        }
        for (int i = 0; i < this.Count; i++)
        {
            HN_EditedObject hn_EditedObject = this[i];
            if (hn_EditedObject.TypeObject == CCS_pt_type.PT_PHASE)
            {
                double num2 = nextNumber;
                if (num2.ToString() == ((HN_Phase)hn_EditedObject).PhaseNumber)
                {
                    nextNumber += 1.0;
                    i = -1;
                }
            }
        }
        if (nextNumber > 9999999999.0 || nextNumber == 0.0)
        {
            for (double freeNumber = 1.0; freeNumber <= 9999999999.0; freeNumber += 1.0)
            {
                bool isFree = true;
                foreach (HN_EditedObject hn_EditedObject2 in this)
                {
                    if (hn_EditedObject2.TypeObject == CCS_pt_type.PT_PHASE)
                    {
                        double num2 = freeNumber;
                        if (num2.ToString() == ((HN_Phase)hn_EditedObject2).PhaseNumber)
                        {
                            isFree = false;
                            break;
                        }
                    }
                }
                if (isFree)
                {
                    nextNumber = freeNumber;
                    break;
                }
            }
        }
        double num4 = nextNumber;
        string result = num4.ToString();
        GC.KeepAlive(this);
        return result;
    }

	/// <summary>
	/// Order matters here: the tree walk sets each item's phase and fills the list, and only after
	/// that are the kernel lists written in the tree's order.
	/// </summary>
	public unsafe void RefreshJobItemListStructure(NodeCollection aCurrentCollection)
	{
		this.Clear(false);
		this.InsertJobItemListStructure(aCurrentCollection);
		this.WriteListToCCSObject();
	}

	/// <summary>
	/// Returns false when another phase, compared by reference, already has PhaseNumber i.
	/// </summary>
	public unsafe bool IsValidPhaseNumber(string i, HN_Phase aPhase)
	{
		foreach (HN_EditedObject hn_EditedObject in this)
		{
			if (hn_EditedObject.TypeObject == CCS_pt_type.PT_PHASE)
			{
				HN_Phase hn_Phase = (HN_Phase)hn_EditedObject;
				if (!object.ReferenceEquals(hn_Phase, aPhase) && hn_Phase.PhaseNumber == i)
				{
					return false;
				}
			}
		}
		bool result = true;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Releases this class's part first and then, inside finally, always passes the same flag on to
	/// the base list's Dispose.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				this.ReleaseManagedResources();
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
				this.ReleaseUnmanagedResources();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
