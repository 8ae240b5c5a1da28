/*
 * A completion entry that displays its long text, empty from construction, instead of the base id
 * and description. Its Dispose override releases its own part and then always passes the flag on
 * to the base entry.
 */
using System.Runtime.ExceptionServices;

public class HN_CompletionItemSurfaceFinish : HN_CompletionItem
{
    private string m_sLongText;

    public string LongText
	{
		get
		{
			return this.m_sLongText;
		}
		set
		{
			this.m_sLongText = value;
		}
	}

	public HN_CompletionItemSurfaceFinish()
	{
		bool constructed = false;
		try
		{
			this.m_sLongText = "";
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
		this.ReleaseUnmanagedResources();
	}

	private void ReleaseUnmanagedResources()
	{
	}

	/// <summary>
	/// The long text is returned unchanged, so setting LongText to null makes the displayed text
	/// null as well.
	/// </summary>
	public override string ToString()
	{
		return this.m_sLongText;
	}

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
