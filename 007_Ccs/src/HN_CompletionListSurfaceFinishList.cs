/*
 * Extends the completion list with four pairs of settings, each a show flag and an order value,
 * plus a five-element string array that the static constructor sets up once and all instances
 * share. Its Dispose override calls the base list's Dispose inside finally, so the base entries
 * are released even if this class's own step throws.
 */
using System.Runtime.ExceptionServices;

public partial class HN_CompletionListSurfaceFinishList : HN_CompletionList
{
    private bool m_bShow_Code;

	private bool m_bShow_Description;

	private bool m_bShow_Output_Text;

	private bool m_bShow_Code_Cde;

	private int m_iOrder_Code;

	private int m_iOrder_Description;

	private int m_iOrder_Output_Text;

	private int m_iOrder_Code_Cde;

	private static string[] m_StrArray;

	static HN_CompletionListSurfaceFinishList()
	{
		m_StrArray = new string[5];
		m_StrArray[0] = "";
		m_StrArray[1] = "";
		m_StrArray[2] = "";
		m_StrArray[3] = "";
		m_StrArray[4] = "";
	}

	private void ReleaseManagedResources()
	{
	}

	private void ReleaseUnmanagedResources()
	{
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
