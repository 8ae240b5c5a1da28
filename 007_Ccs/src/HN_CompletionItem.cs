/*
 * Adds a kind tag and a use flag to an autocomplete combobox entry; the constructor sets them to
 * DB_ID and false. The entry displays as its id and description joined by " - ". Dispose releases
 * this class's part first and then, inside finally, always calls the base entry's Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using Presentation.Winforms.CustomControls;

public class HN_CompletionItem : CcsAutoCompleteComboboxItem, IDisposable
{
    protected evtype m_etype;

    protected bool m_bUse;

    public bool Use
	{
		get
		{
			return this.m_bUse;
		}
		set
		{
			this.m_bUse = value;
		}
	}

	public evtype type
	{
		get
		{
			return this.m_etype;
		}
		set
		{
			this.m_etype = value;
		}
	}

	public HN_CompletionItem()
	{
		// The flag stays false only if an assignment throws; the finally block then disposes the
		// half-built entry before the exception leaves.
		bool constructed = false;
		try
		{
			this.m_etype = evtype.DB_ID;
			this.m_bUse = false;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				this.Dispose();
			}
		}
	}

	private void ReleaseManagedResources()
	{
		this.ReleaseUnmanagedResources();
	}

	private void ReleaseUnmanagedResources()
	{
	}

	public override string ToString()
	{
		string result = base.Id + " - " + base.Description;
		GC.KeepAlive(this);
		return result;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				this.ReleaseManagedResources();
			}
			finally
			{
                base.Dispose();
			}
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
