/*
 * A completion entry tagged with the MENU kind that carries a menu id and an optional callback
 * supplying extra description text. Its Dispose override releases its own part and then, inside
 * finally, passes the same flag on to the base entry.
 */
using System;
using System.Runtime.ExceptionServices;

public class HN_CompletionItemMenu : HN_CompletionItem
{
    public int MenuId;

    public Presentation.Winforms.CustomControls.functionGetStringPtr getDescription;

	public HN_CompletionItemMenu()
	{
		bool constructed = false;
		try
		{
			this.type = evtype.MENU;
			this.getDescription = null;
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

	public override string ToString()
	{
		Presentation.Winforms.CustomControls.functionGetStringPtr handler;
		string text = "";
		// The delegate is read into a local once, so the null check and the call use the same
		// instance. With no callback the result is the description followed by a single space.
		if ((handler = this.getDescription) != null)
		{
			text = handler();
		}
		string result = base.Description + " " + text;
		GC.KeepAlive(this);
		return result;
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
