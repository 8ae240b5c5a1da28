/*
 * Holds calculation items together with a pointer to a native item list that Init stores. Nothing
 * in this class frees that pointer. Disposing with true disposes each non-null item, empties the
 * list and then runs the unmanaged release step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using cscc;

public class HN_CalculationItemList : List<HN_CalculationItem>, IDisposable
{
    private unsafe H_CalculationItemList* m_pCalcItemList;

    public unsafe HN_CalculationItemList()
	{
		this.m_pCalcItemList = null;
	}

    private void ReleaseManagedResources()
    {
        List<HN_CalculationItem>.Enumerator enumerator = base.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                HN_CalculationItem current = enumerator.Current;
                if (current != null)
                {
                    ((IDisposable)current).Dispose();
                }
            }
        }
        finally
        {
            enumerator.Dispose();
        }
        // Clearing after the loop drops the references to items that are already disposed, so a
        // second Dispose finds an empty list and disposes nothing twice.
        this.Clear();
        this.ReleaseUnmanagedResources();
    }

    private void ReleaseUnmanagedResources()
    {
    }

	public unsafe void Init(H_CalculationItemList* ACalcItemList)
	{
		this.m_pCalcItemList = ACalcItemList;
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
