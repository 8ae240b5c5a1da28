/*
 * A list bound to CCS_pt_type.LOCALSOURCING_CCS and the given manager. When disposed explicitly,
 * it clears its items before the base list is disposed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Ccs;

public class HN_LocalSourcingList : HN_List
{
	public HN_LocalSourcingList(HN_Manager aManager) : base(CCS_pt_type.LOCALSOURCING_CCS, aManager)
	{
	}

	private void ClearItems()
	{
		// Calls Clear(true), the same clear that Dispose runs before base disposal.
		base.Clear(true);
	}

	private void ReleaseUnmanagedResources()
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// The finally block makes sure base.Dispose(true) runs even if clearing throws.
				this.ClearItems();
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
