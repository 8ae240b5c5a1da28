/*
 * Wraps a List of HN_Order behind C++ vector-style members. Dispose does nothing to the orders it
 * holds, and Count and the indexer read the underlying list directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Ccs;
public class OrderList : IDisposable
{
	private readonly List<HN_Order> m_lList = new List<HN_Order>();

	public HN_Order this[int i]
	{
		get
		{
			HN_Order result = this.m_lList[i];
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

	public OrderList()
	{
	}

	public void push_back(HN_Order v)
	{
		this.m_lList.Add(v);
	}

	public void erase(int i)
	{
		// The index must be between 0 and Count() - 1, or RemoveAt throws
		// ArgumentOutOfRangeException.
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
