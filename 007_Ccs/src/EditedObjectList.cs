/*
 * Wraps a List of HN_EditedObject behind C++ vector-style members (push_back, pop_back, erase,
 * clear, Count, index). Dispose has no effect on the items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Ccs;
public class EditedObjectList : IDisposable
{
	private readonly List<HN_EditedObject> m_lList = new List<HN_EditedObject>();

	public HN_EditedObject this[int i]
	{
		get
		{
			HN_EditedObject result = this.m_lList[i];
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			this.m_lList[i] = value;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	public EditedObjectList()
	{
	}

	public void push_back(HN_EditedObject v)
	{
		this.m_lList.Add(v);
	}

	public void pop_back()
	{
		// On an empty list the Count - 1 index is -1, so the indexer throws
		// ArgumentOutOfRangeException.
		this.m_lList.Remove(this.m_lList[this.m_lList.Count - 1]);
	}

	public int index(HN_EditedObject v)
	{
		// Returns -1 when v is not in the list.
		int result = this.m_lList.IndexOf(v);
		GC.KeepAlive(this);
		return result;
	}

	public void erase(int i)
	{
		this.m_lList.RemoveAt(i);
	}

	public void clear()
	{
		this.m_lList.Clear();
	}

	public int Count()
	{
		int result = this.m_lList.Count;
		GC.KeepAlive(this);
		return result;
	}
}
