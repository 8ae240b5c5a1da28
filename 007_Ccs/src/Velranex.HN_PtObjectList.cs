/*
 * A growable list of HN_PtObject lock holders with index access and a count. Its Dispose neither
 * disposes nor unlocks the items; each HN_PtObject frees its own lock through its Dispose or
 * finalizer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using HEXAGON;
using Path=HEXAGON.Path;

public class HN_PtObjectList : IDisposable
{
	private readonly List<HN_PtObject> m_lList = new List<HN_PtObject>();

	public HN_PtObjectList()
	{
	}

	private void ReleaseManaged()
	{
	}

	private void ReleaseUnmanaged()
	{
	}

	public void push_back(HN_PtObject v)
	{
		m_lList.Add(v);
	}

	public HN_PtObject this[int i]
	{
		get
		{
			HN_PtObject result = m_lList[i];
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			m_lList[i] = value;
		}
	}

	public void clear()
	{
		m_lList.Clear();
	}

	public int size()
	{
		int count = m_lList.Count;
		GC.KeepAlive(this);
		return count;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose( bool disposing )
	{
		if (!disposing)
		{
			this.ReleaseUnmanaged();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

}
