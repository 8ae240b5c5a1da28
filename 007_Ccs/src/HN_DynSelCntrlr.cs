/*
 * Owns three kernel handles, for a dynamic selection, its variables and their initial values,
 * created in the constructor and deleted on disposal. Collect resets the variable and
 * initial-value records. It then has the kernel read the variables of the definition record for a
 * given type, returning the kernel's result, or -1 for a null type. Selections hands out the live
 * two-level dictionary by reference. Dispose(true) clears that dictionary and then deletes the
 * handles, nulling them so a second release skips the deletes.
 */
using System;
using System.Collections.Generic;
using MelneRen;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class HN_DynSelCntrlr : IDisposable
{
    Tuple<VelranexColoredComboBox, TextBox, int, IntPtr> m_SelectionData;
    readonly Dictionary<string, Dictionary<string, Tuple<VelranexColoredComboBox, TextBox, int, IntPtr>>> m_Selections;

    public unsafe int Collect(H_DefinitionType* pDefType)
    {
	    if (pDefType!=null)
	    {
		    // Both records are reset before collecting, so values from an earlier Collect do not
		    // carry into this one.
		    Declares.I_RECORD_Init((DynVarPointer*)m_DynVar);
		    Declares.I_RECORD_Init((InitValuePointer*)m_pInitValues);
		    int iRet = CollectVariables(Declares.GetDefinitionRecord(pDefType));
            // Keeps this instance reachable until the kernel calls have returned, so collection
            // cannot reclaim it while its handles are in use.
            GC.KeepAlive(this);
            return iRet;
	    }
        GC.KeepAlive(this);
        return -1;
    }

    /// <summary>The kernel's dynamic selection, its variables and their initial values; no selection yet.</summary>
    public unsafe HN_DynSelCntrlr()
    {
        m_Selections = new Dictionary<string, Dictionary<string, Tuple<VelranexColoredComboBox, TextBox, int, IntPtr>>>();
        m_DynSel = Module1.DynSel_Create();
        m_DynVar = Module1.DynVar_Create();
        m_pInitValues = Module1.InitValue_Create();
        m_bAllSelectionsValid = true;
    }

    /// <summary>The kernel reads the variables of the definition record into the dynamic variables; their count, or -1.</summary>
    private unsafe int CollectVariables(DefinitionRecord* pRecord)
    {
        return Module1.DynSel_CollectVariables(m_DynSel, (DynVarPointer*)m_DynVar, (InitValuePointer*)m_pInitValues, pRecord);
    }

    private void ReleaseManaged()
    {
        m_Selections.Clear();
        ReleaseUnmanaged();
    }

    private unsafe void ReleaseUnmanaged()
    {
        if (m_DynSel != null) Module1.DynSel_Delete(m_DynSel);
        if (m_DynVar != null) Module1.DynVar_Delete(m_DynVar);
        if (m_pInitValues != null) Module1.InitValue_Delete(m_pInitValues);
        m_DynSel = null;
        m_DynVar = null;
        m_pInitValues = null;
    }

    public int ValidateAll()
    {
        return 1;
    }

    /// <summary>
    /// The bool is marshalled as a single byte for native callers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AreSelectionsValid()
    {
        return m_bAllSelectionsValid;
    }

    public unsafe int SetSelectedValue(SelectionValue* pOwner, int iValue)
    {
	    return 1;    
    }

    public Dictionary<string, Dictionary<string, Tuple<VelranexColoredComboBox, TextBox, int, IntPtr>>> Selections()
    {
        return m_Selections;
    }

    private unsafe DynSelHandle* m_DynSel;
    private unsafe DynVarHandle* m_DynVar;
    private unsafe InitValueHandle* m_pInitValues;
    private bool m_bAllSelectionsValid;
    private bool m_bTestMode;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
        }
        else
        {
            // Without disposing, only the kernel handles are freed; the dictionary is left to the
            // garbage collector.
            ReleaseUnmanaged();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // The handles are already released, so finalization is suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
