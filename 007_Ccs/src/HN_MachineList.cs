/*
 * A list bound to CCS_pt_type.MACHINE_CCS and the given manager. Explicit disposal clears its
 * items before the base disposes, and a finalizer call goes straight to the base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Ccs;

public class HN_MachineList : HN_List
{
	public HN_MachineList(HN_Manager aManager) : base(CCS_pt_type.MACHINE_CCS, aManager)
	{
	}

	private void ClearItems()
	{
		base.Clear(true);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// The finally block below makes sure base.Dispose(true) runs even if clearing
				// throws.
				this.ClearItems();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
