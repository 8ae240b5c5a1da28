/*
 * Builds the autocomplete choices for one object type. One list holds stored record ids and texts
 * read through Module1, a dictionary indexes those same entries by id, and a second list holds
 * variables with their values. InitializeDataList rebuilds the record list and dictionary and then
 * appends the variables. Search looks a variable up by name, and FindAndCheck marks a record entry
 * as used. Both lists own their entries, which ClearList disposes before emptying.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

public partial class HN_CompletionList : IDisposable
{
    protected CCS_pt_type eCurrentObjectType;

    protected CCS_pt_type eGroupObjectType;

    protected List<HN_CompletionItem> m_pCompletionList;

    protected List<HN_CompletionItem> m_pVariableList;

    protected HN_Manager m_pManager;

    protected Dictionary<string, HN_CompletionItem> m_ContentDictionary;

    protected unsafe H_DbId* pDbIdMain;

    protected unsafe H_DbId* pDbIdPriv;

	/// <summary>
	/// Linear scan that returns the first entry whose id compares equal to sId under
	/// string.Compare, or null when none does, including on an empty list.
	/// </summary>
	protected virtual HN_CompletionItem SearchId(string sId)
    {
        int itemIndex = 0;
        while (itemIndex < this.m_pCompletionList.Count)
        {
            if (string.Compare(sId, this.m_pCompletionList[itemIndex].Id) == 0)
            {
                HN_CompletionItem result = this.m_pCompletionList[itemIndex];
                GC.KeepAlive(this);
                return result;
            }
            itemIndex++;
        }
        GC.KeepAlive(this);
        return null;
    }

	/// <summary>
	/// Disposes each non-null entry and then empties the list, so the caller can refill the same
	/// list object; a null list is skipped without error.
	/// </summary>
	protected virtual void ClearList(List<HN_CompletionItem> aList)
	{
		if (aList != null)
		{
			int itemIndex = 0;
			if (itemIndex < aList.Count)
			{
				do
				{
					if (aList[itemIndex] != null)
					{
						HN_CompletionItem hn_CompletionItem = aList[itemIndex];
						if (hn_CompletionItem != null)
						{
							((IDisposable)hn_CompletionItem).Dispose();
						}
					}
					itemIndex++;
				}
				while (itemIndex < aList.Count);
			}
			aList.Clear();
			IDisposable disposable = aList as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		GC.KeepAlive(this);
	}

	protected virtual void CheckKeepId(string sId)
	{
		this.FindAndCheck(sId);
	}

	/// <summary>
	/// Only ids present in the dictionary get flagged, and an unknown id changes nothing. A null id
	/// makes TryGetValue throw.
	/// </summary>
	protected virtual void FindAndCheck(string sId)
	{
		HN_CompletionItem hn_CompletionItem = null;
		m_ContentDictionary.TryGetValue(sId, out hn_CompletionItem);
		if (hn_CompletionItem != null)
		{
			hn_CompletionItem.Use = true;
		}
		GC.KeepAlive(this);
	}

	public HN_CompletionList(CCS_pt_type aCurrentObjectType, HN_Manager aManager)
	{
		m_pCompletionList = new List<HN_CompletionItem>();
		m_pVariableList = new List<HN_CompletionItem>();
		eCurrentObjectType = aCurrentObjectType;
		eGroupObjectType = aCurrentObjectType;
		m_pManager = aManager;
		m_ContentDictionary = new Dictionary<string, HN_CompletionItem>();
	}

	/// <summary>
	/// The ids and texts of the stored records of the list's type, from the kernel's index, then the
	/// variables of the default settings.
	/// </summary>
	public unsafe void InitializeDataList(H_VariableExpressionList* defaultSettings)
	{
		// Old entries are disposed and the dictionary is emptied before the rebuild, so neither
		// keeps entries from an earlier call.
		this.ClearList(this.m_pCompletionList);
		this.m_ContentDictionary.Clear();
		int count = Module1.DbIndex_Count(this.eCurrentObjectType);
		for (int i = 0; i < count; i++)
		{
			HN_CompletionItem item = new HN_CompletionItem();
			item.Id = Module1.DbIndex_GetId(this.eCurrentObjectType, i);
			item.Description = Module1.DbIndex_GetText(this.eCurrentObjectType, i);
			this.m_pCompletionList.Add(item);
			// The indexer overwrites instead of throwing on a repeated id, so the dictionary keeps
			// the last entry with that id while the list keeps both.
			this.m_ContentDictionary[item.Id] = item;
		}
		// The variable list is not cleared here, so a second call appends the default variables
		// again unless ClearRessourcesVariableDataList runs in between.
		this.InitRessourcesVariableData(defaultSettings);
	}

	/// <summary>The variables of the default settings (name and value), that Search looks up.</summary>
	public unsafe void InitRessourcesVariableData(H_VariableExpressionList* defaultSettings)
	{
		// A null pointer leaves the variable list as it was.
		if (defaultSettings == null)
		{
			return;
		}
		int count = Module1.VariableExpressionList_Count(defaultSettings);
		for (int i = 0; i < count; i++)
		{
			HN_CompletionItem item = new HN_CompletionItem();
			item.Id = Module1.VariableExpressionList_GetName(defaultSettings, i);
			item.Description = Module1.VariableExpressionList_GetValue(defaultSettings, i);
			this.m_pVariableList.Add(item);
		}
	}

	private void ReleaseManagedResources()
	{
		this.ClearList(this.m_pCompletionList);
		this.ClearList(this.m_pVariableList);
		this.m_ContentDictionary.Clear();
		IDisposable disposable = this.m_ContentDictionary as IDisposable;
		if (disposable != null)
		{
			disposable.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void ReleaseUnmanagedResources()
	{
	}

	public virtual string Search(string sVar)
	{
		// The result stays "???" when no variable has that name. On a match it is the entry's
		// ToString, name and value joined by " - ", so a variable W with value 10 gives "W - 10".
		string result = "???";
		for (int itemIndex = 0; itemIndex < this.m_pVariableList.Count; itemIndex++)
		{
            HN_CompletionItem hn_CompletionItem = m_pVariableList[itemIndex];
            if (hn_CompletionItem != null && hn_CompletionItem.Id == sVar)
            {
                result = hn_CompletionItem.ToString();
                break;
            }
		}
		GC.KeepAlive(this);
		return result;
	}

	public void ClearRessourcesVariableDataList()
	{
		if (this.m_pVariableList.Count > 0)
		{
			this.ClearList(this.m_pVariableList);
		}
	}

	public List<HN_CompletionItem> CompletionList
	{
		get
		{
			return this.m_pCompletionList;
		}
	}

	public List<HN_CompletionItem> VariableList
	{
		get
		{
			return this.m_pVariableList;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			this.ReleaseManagedResources();
		}
		else
		{
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
